namespace ixsaFen
{
    partial class frmCommodity
    {
        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabComm = new System.Windows.Forms.TabControl();
            this.tab0 = new System.Windows.Forms.TabPage();
            this.tab1 = new System.Windows.Forms.TabPage();
            this.tab2 = new System.Windows.Forms.TabPage();
            this.tab3 = new System.Windows.Forms.TabPage();
            this.tab4 = new System.Windows.Forms.TabPage();
            this.tab5 = new System.Windows.Forms.TabPage();
            this.gv0 = new System.Windows.Forms.DataGridView();
            this.gv0List = new System.Windows.Forms.DataGridView();
            this.gv1 = new System.Windows.Forms.DataGridView();
            this.gv2 = new System.Windows.Forms.DataGridView();
            this.gv3 = new System.Windows.Forms.DataGridView();
            this.gv4 = new System.Windows.Forms.DataGridView();
            this.gv5 = new System.Windows.Forms.DataGridView();
            this.gv1List = new System.Windows.Forms.DataGridView();
            this.gv2List = new System.Windows.Forms.DataGridView();
            this.gv3List = new System.Windows.Forms.DataGridView();
            this.gv4List = new System.Windows.Forms.DataGridView();
            this.gv5List = new System.Windows.Forms.DataGridView();
            this.tab6 = new System.Windows.Forms.TabPage();
            this.dataGridViewButtonColumn1 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn2 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn3 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn4 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewButtonColumn5 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewButtonColumn6 = new System.Windows.Forms.DataGridViewButtonColumn();
            this.gv6List_F = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer0 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.tbStockNo = new System.Windows.Forms.TextBox();
            this.tabArea = new System.Windows.Forms.TabControl();
            this.tabTimex = new System.Windows.Forms.TabPage();
            this.tabForeign = new System.Windows.Forms.TabPage();
            this.tabCommF = new System.Windows.Forms.TabControl();
            this.tabSGX = new System.Windows.Forms.TabPage();
            this.tabHKFE = new System.Windows.Forms.TabPage();
            this.tabCME = new System.Windows.Forms.TabPage();
            this.tabCBOT = new System.Windows.Forms.TabPage();
            this.tabEUREX = new System.Windows.Forms.TabPage();
            this.splitContainerSGX = new System.Windows.Forms.SplitContainer();
            this.gvSGX = new System.Windows.Forms.DataGridView();
            this.gvSGXList = new System.Windows.Forms.DataGridView();
            this.splitContainerHKFE = new System.Windows.Forms.SplitContainer();
            this.gvHKFE = new System.Windows.Forms.DataGridView();
            this.gvHKFEList = new System.Windows.Forms.DataGridView();
            this.splitContainerCME = new System.Windows.Forms.SplitContainer();
            this.gvCME = new System.Windows.Forms.DataGridView();
            this.gvCMEList = new System.Windows.Forms.DataGridView();
            this.splitContainerCBOT = new System.Windows.Forms.SplitContainer();
            this.gvCBOT = new System.Windows.Forms.DataGridView();
            this.gvCBOTList = new System.Windows.Forms.DataGridView();
            this.splitContainerEUREX = new System.Windows.Forms.SplitContainer();
            this.gvEUREX = new System.Windows.Forms.DataGridView();
            this.gvEUREXList = new System.Windows.Forms.DataGridView();
            this.txtStockNo_gv4 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtStockNo_gv5 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabForeignOPT = new System.Windows.Forms.TabPage();
            this.tabCommO = new System.Windows.Forms.TabControl();
            this.tabSGXOpt = new System.Windows.Forms.TabPage();
            this.tabHKFEOpt = new System.Windows.Forms.TabPage();
            this.tabCMEOpt = new System.Windows.Forms.TabPage();
            this.tabCBOTOpt = new System.Windows.Forms.TabPage();
            this.tabEUREXOpt = new System.Windows.Forms.TabPage();
            this.gvCMEOPTlist = new System.Windows.Forms.DataGridView();
            this.gvCMEOPT = new System.Windows.Forms.DataGridView();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.gvSGXOPT = new System.Windows.Forms.DataGridView();
            this.gvHKFEOPTList = new System.Windows.Forms.DataGridView();
            this.gvHKFEOPT = new System.Windows.Forms.DataGridView();
            this.gvCBOTOPTlist = new System.Windows.Forms.DataGridView();
            this.gvCBOTOPT = new System.Windows.Forms.DataGridView();
            this.gvEUREXOPTlist = new System.Windows.Forms.DataGridView();
            this.gvEUREXOPT = new System.Windows.Forms.DataGridView();
            this.tabICE = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gvICEList = new System.Windows.Forms.DataGridView();
            this.gvICE = new System.Windows.Forms.DataGridView();
            this.tabICEEU = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.gvICE_EUList = new System.Windows.Forms.DataGridView();
            this.gvICE_EU = new System.Windows.Forms.DataGridView();
            this.tabTOCOM = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gvTOCOMList = new System.Windows.Forms.DataGridView();
            this.gvTOCOM = new System.Windows.Forms.DataGridView();
            this.tabJPX = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.gvJPXList = new System.Windows.Forms.DataGridView();
            this.gvJPX = new System.Windows.Forms.DataGridView();
            this.tabENXT = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.gvENTXList = new System.Windows.Forms.DataGridView();
            this.gvENTX = new System.Windows.Forms.DataGridView();
            this.tlpStkFut = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkStkFutListShown = new System.Windows.Forms.CheckBox();
            this.tabCFE = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.gvCFEList = new System.Windows.Forms.DataGridView();
            this.gvCFE = new System.Windows.Forms.DataGridView();
            this.tab7 = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gv7 = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gv8 = new System.Windows.Forms.DataGridView();
            this.label8 = new System.Windows.Forms.Label();
            this.gv7Feet = new System.Windows.Forms.DataGridView();
            this.cbComid2 = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.gv7List = new System.Windows.Forms.DataGridView();
            this.lbCom2Note = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lbsymbol = new System.Windows.Forms.Label();
            this.lbBS = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.rbStrangles = new System.Windows.Forms.RadioButton();
            this.rbReversals = new System.Windows.Forms.RadioButton();
            this.rbStraddles = new System.Windows.Forms.RadioButton();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbPrice = new System.Windows.Forms.RadioButton();
            this.tbBS2 = new System.Windows.Forms.TextBox();
            this.lbStrategyNote = new System.Windows.Forms.Label();
            this.tbCP2 = new System.Windows.Forms.TextBox();
            this.tbYM2 = new System.Windows.Forms.TextBox();
            this.tbStkPrice2 = new System.Windows.Forms.TextBox();
            this.tbComid2 = new System.Windows.Forms.TextBox();
            this.rbSell = new System.Windows.Forms.RadioButton();
            this.rbBuy = new System.Windows.Forms.RadioButton();
            this.tbCP = new System.Windows.Forms.TextBox();
            this.lbCom1 = new System.Windows.Forms.Label();
            this.tbYM = new System.Windows.Forms.TextBox();
            this.lbCom2 = new System.Windows.Forms.Label();
            this.tbStkPrice = new System.Windows.Forms.TextBox();
            this.tbComid = new System.Windows.Forms.TextBox();
            this.tabICESG = new System.Windows.Forms.TabPage();
            this.splitContainerICESG = new System.Windows.Forms.SplitContainer();
            this.gvICE_SG = new System.Windows.Forms.DataGridView();
            this.gvICE_SGList = new System.Windows.Forms.DataGridView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabLME = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.gvLME = new System.Windows.Forms.DataGridView();
            this.gvLMEList = new System.Windows.Forms.DataGridView();
            this.tabKRX = new System.Windows.Forms.TabPage();
            this.splitContainerKRX = new System.Windows.Forms.SplitContainer();
            this.gvKRX = new System.Windows.Forms.DataGridView();
            this.gvKRXList = new System.Windows.Forms.DataGridView();
            this.cbstockName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbstockName_gv4 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbstockName_gv5 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tabTFEX = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.gvTFEXList = new System.Windows.Forms.DataGridView();
            this.gvTFEX = new System.Windows.Forms.DataGridView();
            this.tabArea.SuspendLayout();
            this.tabTimex.SuspendLayout();
            this.tabComm.SuspendLayout();
            this.tab6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv6List_F)).BeginInit();
            this.tab0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer0)).BeginInit();
            this.splitContainer0.Panel1.SuspendLayout();
            this.splitContainer0.Panel2.SuspendLayout();
            this.splitContainer0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv0List)).BeginInit();
            this.tab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv1List)).BeginInit();
            this.tab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2List)).BeginInit();
            this.tab3.SuspendLayout();
            this.tlpStkFut.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv3List)).BeginInit();
            this.tab4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv4List)).BeginInit();
            this.tab5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv5List)).BeginInit();
            this.tab7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv7List)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv7Feet)).BeginInit();
            this.panel2.SuspendLayout();
            this.tabForeign.SuspendLayout();
            this.tabCommF.SuspendLayout();
            this.tabSGX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSGX)).BeginInit();
            this.splitContainerSGX.Panel1.SuspendLayout();
            this.splitContainerSGX.Panel2.SuspendLayout();
            this.splitContainerSGX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSGX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSGXList)).BeginInit();
            this.tabHKFE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHKFE)).BeginInit();
            this.splitContainerHKFE.Panel1.SuspendLayout();
            this.splitContainerHKFE.Panel2.SuspendLayout();
            this.splitContainerHKFE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEList)).BeginInit();
            this.tabCME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCME)).BeginInit();
            this.splitContainerCME.Panel1.SuspendLayout();
            this.splitContainerCME.Panel2.SuspendLayout();
            this.splitContainerCME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEList)).BeginInit();
            this.tabCBOT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCBOT)).BeginInit();
            this.splitContainerCBOT.Panel1.SuspendLayout();
            this.splitContainerCBOT.Panel2.SuspendLayout();
            this.splitContainerCBOT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTList)).BeginInit();
            this.tabEUREX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEUREX)).BeginInit();
            this.splitContainerEUREX.Panel1.SuspendLayout();
            this.splitContainerEUREX.Panel2.SuspendLayout();
            this.splitContainerEUREX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXList)).BeginInit();
            this.tabICE.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICEList)).BeginInit();
            this.tabICEEU.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_EU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_EUList)).BeginInit();
            this.tabTOCOM.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTOCOM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTOCOMList)).BeginInit();
            this.tabJPX.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvJPX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJPXList)).BeginInit();
            this.tabENXT.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvENTX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvENTXList)).BeginInit();
            this.tabCFE.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCFE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCFEList)).BeginInit();
            this.tabICESG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerICESG)).BeginInit();
            this.splitContainerICESG.Panel1.SuspendLayout();
            this.splitContainerICESG.Panel2.SuspendLayout();
            this.splitContainerICESG.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_SG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_SGList)).BeginInit();
            this.tabKRX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerKRX)).BeginInit();
            this.splitContainerKRX.Panel1.SuspendLayout();
            this.splitContainerKRX.Panel2.SuspendLayout();
            this.splitContainerKRX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvKRX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKRXList)).BeginInit();
            this.tabTFEX.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvTFEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTFEXList)).BeginInit();
            this.tabLME.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvLME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLMEList)).BeginInit();
            this.tabForeignOPT.SuspendLayout();
            this.tabCommO.SuspendLayout();
            this.tabSGXOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvSGXOPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.tabHKFEOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEOPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEOPTList)).BeginInit();
            this.tabCMEOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEOPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEOPTlist)).BeginInit();
            this.tabCBOTOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTOPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTOPTlist)).BeginInit();
            this.tabEUREXOpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXOPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXOPTlist)).BeginInit();
            this.SuspendLayout();
            // 
            // tabArea
            // 
            this.tabArea.Controls.Add(this.tabTimex);
            this.tabArea.Controls.Add(this.tabForeign);
            this.tabArea.Controls.Add(this.tabForeignOPT);
            this.tabArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabArea.Location = new System.Drawing.Point(0, 0);
            this.tabArea.Name = "tabArea";
            this.tabArea.SelectedIndex = 0;
            this.tabArea.Size = new System.Drawing.Size(784, 561);
            this.tabArea.TabIndex = 0;
            this.tabArea.SelectedIndexChanged += new System.EventHandler(this.tabArea_SelectedIndexChanged);
            this.tabArea.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabArea_KeyUp);
            // 
            // tabTimex
            // 
            this.tabTimex.Controls.Add(this.tabComm);
            this.tabTimex.Location = new System.Drawing.Point(4, 22);
            this.tabTimex.Name = "tabTimex";
            this.tabTimex.Padding = new System.Windows.Forms.Padding(3);
            this.tabTimex.Size = new System.Drawing.Size(776, 535);
            this.tabTimex.TabIndex = 0;
            this.tabTimex.Text = "國內";
            this.tabTimex.UseVisualStyleBackColor = true;
            // 
            // tabComm
            // 
            this.tabComm.Controls.Add(this.tab6);
            this.tabComm.Controls.Add(this.tab0);
            this.tabComm.Controls.Add(this.tab1);
            this.tabComm.Controls.Add(this.tab2);
            this.tabComm.Controls.Add(this.tab3);
            this.tabComm.Controls.Add(this.tab4);
            this.tabComm.Controls.Add(this.tab5);
            this.tabComm.Controls.Add(this.tab7);
            this.tabComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabComm.Location = new System.Drawing.Point(3, 3);
            this.tabComm.Name = "tabComm";
            this.tabComm.SelectedIndex = 0;
            this.tabComm.Size = new System.Drawing.Size(770, 529);
            this.tabComm.TabIndex = 0;
            this.tabComm.SelectedIndexChanged += new System.EventHandler(this.tabComm_SelectedIndexChanged);
            this.tabComm.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabComm_KeyUp);
            // 
            // tab6
            // 
            this.tab6.Controls.Add(this.gv6List_F);
            this.tab6.Location = new System.Drawing.Point(4, 22);
            this.tab6.Name = "tab6";
            this.tab6.Padding = new System.Windows.Forms.Padding(3);
            this.tab6.Size = new System.Drawing.Size(762, 503);
            this.tab6.TabIndex = 0;
            this.tab6.Text = "近月期貨";
            this.tab6.UseVisualStyleBackColor = true;
            // 
            // gv6List_F
            // 
            this.gv6List_F.AllowUserToAddRows = false;
            this.gv6List_F.AllowUserToDeleteRows = false;
            this.gv6List_F.AllowUserToResizeColumns = false;
            this.gv6List_F.AllowUserToResizeRows = false;
            this.gv6List_F.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv6List_F.BackgroundColor = System.Drawing.Color.White;
            this.gv6List_F.ColumnHeadersVisible = false;
            this.gv6List_F.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewButtonColumn1,
            this.dataGridViewButtonColumn2,
            this.dataGridViewButtonColumn3,
            this.dataGridViewButtonColumn4,
            this.dataGridViewButtonColumn5});
            this.gv6List_F.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv6List_F.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gv6List_F.Location = new System.Drawing.Point(3, 3);
            this.gv6List_F.MultiSelect = false;
            this.gv6List_F.Name = "gv6List_F";
            this.gv6List_F.ReadOnly = true;
            this.gv6List_F.RowHeadersVisible = false;
            this.gv6List_F.RowTemplate.Height = 30;
            this.gv6List_F.Size = new System.Drawing.Size(756, 497);
            this.gv6List_F.TabIndex = 0;
            this.gv6List_F.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // dataGridViewButtonColumn1
            // 
            this.dataGridViewButtonColumn1.HeaderText = "";
            this.dataGridViewButtonColumn1.Name = "dataGridViewButtonColumn1";
            this.dataGridViewButtonColumn1.ReadOnly = true;
            this.dataGridViewButtonColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewButtonColumn2
            // 
            this.dataGridViewButtonColumn2.HeaderText = "";
            this.dataGridViewButtonColumn2.Name = "dataGridViewButtonColumn2";
            this.dataGridViewButtonColumn2.ReadOnly = true;
            this.dataGridViewButtonColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewButtonColumn3
            // 
            this.dataGridViewButtonColumn3.HeaderText = "";
            this.dataGridViewButtonColumn3.Name = "dataGridViewButtonColumn3";
            this.dataGridViewButtonColumn3.ReadOnly = true;
            this.dataGridViewButtonColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewButtonColumn4
            // 
            this.dataGridViewButtonColumn4.HeaderText = "";
            this.dataGridViewButtonColumn4.Name = "dataGridViewButtonColumn4";
            this.dataGridViewButtonColumn4.ReadOnly = true;
            this.dataGridViewButtonColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewButtonColumn5
            // 
            this.dataGridViewButtonColumn5.HeaderText = "";
            this.dataGridViewButtonColumn5.Name = "dataGridViewButtonColumn5";
            this.dataGridViewButtonColumn5.ReadOnly = true;
            this.dataGridViewButtonColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tab0
            // 
            this.tab0.Controls.Add(this.splitContainer0);
            this.tab0.Location = new System.Drawing.Point(4, 22);
            this.tab0.Name = "tab0";
            this.tab0.Padding = new System.Windows.Forms.Padding(3);
            this.tab0.Size = new System.Drawing.Size(762, 503);
            this.tab0.TabIndex = 1;
            this.tab0.Text = "期貨";
            this.tab0.UseVisualStyleBackColor = true;
            // 
            // splitContainer0
            // 
            this.splitContainer0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer0.Location = new System.Drawing.Point(3, 3);
            this.splitContainer0.Name = "splitContainer0";
            this.splitContainer0.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer0.Panel1
            // 
            this.splitContainer0.Panel1.Controls.Add(this.gv0);
            // 
            // splitContainer0.Panel2
            // 
            this.splitContainer0.Panel2.Controls.Add(this.gv0List);
            this.splitContainer0.Size = new System.Drawing.Size(756, 497);
            this.splitContainer0.SplitterDistance = 160;
            this.splitContainer0.TabIndex = 0;
            // 
            // gv0
            // 
            this.gv0.AllowUserToAddRows = false;
            this.gv0.AllowUserToDeleteRows = false;
            this.gv0.AllowUserToResizeColumns = false;
            this.gv0.AllowUserToResizeRows = false;
            this.gv0.BackgroundColor = System.Drawing.Color.White;
            this.gv0.ColumnHeadersVisible = false;
            this.gv0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv0.Location = new System.Drawing.Point(0, 0);
            this.gv0.MultiSelect = false;
            this.gv0.Name = "gv0";
            this.gv0.ReadOnly = true;
            this.gv0.RowHeadersVisible = false;
            this.gv0.RowTemplate.Height = 24;
            this.gv0.Size = new System.Drawing.Size(756, 160);
            this.gv0.TabIndex = 0;
            this.gv0.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            // 
            // gv0List
            // 
            this.gv0List.AllowUserToAddRows = false;
            this.gv0List.AllowUserToDeleteRows = false;
            this.gv0List.AllowUserToResizeRows = false;
            this.gv0List.BackgroundColor = System.Drawing.Color.White;
            this.gv0List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv0List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv0List.Location = new System.Drawing.Point(0, 0);
            this.gv0List.MultiSelect = false;
            this.gv0List.Name = "gv0List";
            this.gv0List.ReadOnly = true;
            this.gv0List.RowHeadersVisible = false;
            this.gv0List.RowTemplate.Height = 24;
            this.gv0List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv0List.Size = new System.Drawing.Size(756, 333);
            this.gv0List.TabIndex = 0;
            this.gv0List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab1
            // 
            this.tab1.Controls.Add(this.splitContainer1);
            this.tab1.Location = new System.Drawing.Point(4, 22);
            this.tab1.Name = "tab1";
            this.tab1.Padding = new System.Windows.Forms.Padding(3);
            this.tab1.Size = new System.Drawing.Size(762, 503);
            this.tab1.TabIndex = 2;
            this.tab1.Text = "選擇權";
            this.tab1.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gv1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gv1List);
            this.splitContainer1.Size = new System.Drawing.Size(756, 497);
            this.splitContainer1.SplitterDistance = 160;
            this.splitContainer1.TabIndex = 0;
            // 
            // gv1
            // 
            this.gv1.AllowUserToAddRows = false;
            this.gv1.AllowUserToDeleteRows = false;
            this.gv1.AllowUserToResizeColumns = false;
            this.gv1.AllowUserToResizeRows = false;
            this.gv1.BackgroundColor = System.Drawing.Color.White;
            this.gv1.ColumnHeadersVisible = false;
            this.gv1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1.Location = new System.Drawing.Point(0, 0);
            this.gv1.MultiSelect = false;
            this.gv1.Name = "gv1";
            this.gv1.ReadOnly = true;
            this.gv1.RowHeadersVisible = false;
            this.gv1.RowTemplate.Height = 24;
            this.gv1.Size = new System.Drawing.Size(756, 160);
            this.gv1.TabIndex = 0;
            this.gv1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            // 
            // gv1List
            // 
            this.gv1List.AllowUserToAddRows = false;
            this.gv1List.AllowUserToDeleteRows = false;
            this.gv1List.AllowUserToResizeRows = false;
            this.gv1List.BackgroundColor = System.Drawing.Color.White;
            this.gv1List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv1List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv1List.Location = new System.Drawing.Point(0, 0);
            this.gv1List.MultiSelect = false;
            this.gv1List.Name = "gv1List";
            this.gv1List.ReadOnly = true;
            this.gv1List.RowHeadersVisible = false;
            this.gv1List.RowTemplate.Height = 24;
            this.gv1List.Size = new System.Drawing.Size(756, 333);
            this.gv1List.TabIndex = 0;
            this.gv1List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab2
            // 
            this.tab2.Controls.Add(this.splitContainer2);
            this.tab2.Location = new System.Drawing.Point(4, 22);
            this.tab2.Name = "tab2";
            this.tab2.Padding = new System.Windows.Forms.Padding(3);
            this.tab2.Size = new System.Drawing.Size(762, 503);
            this.tab2.TabIndex = 3;
            this.tab2.Text = "期貨複式";
            this.tab2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.gv2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gv2List);
            this.splitContainer2.Size = new System.Drawing.Size(756, 497);
            this.splitContainer2.SplitterDistance = 160;
            this.splitContainer2.TabIndex = 0;
            // 
            // gv2
            // 
            this.gv2.AllowUserToAddRows = false;
            this.gv2.AllowUserToDeleteRows = false;
            this.gv2.AllowUserToResizeColumns = false;
            this.gv2.AllowUserToResizeRows = false;
            this.gv2.BackgroundColor = System.Drawing.Color.White;
            this.gv2.ColumnHeadersVisible = false;
            this.gv2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv2.Location = new System.Drawing.Point(0, 0);
            this.gv2.MultiSelect = false;
            this.gv2.Name = "gv2";
            this.gv2.ReadOnly = true;
            this.gv2.RowHeadersVisible = false;
            this.gv2.RowTemplate.Height = 24;
            this.gv2.Size = new System.Drawing.Size(756, 160);
            this.gv2.TabIndex = 0;
            this.gv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            // 
            // gv2List
            // 
            this.gv2List.AllowUserToAddRows = false;
            this.gv2List.AllowUserToDeleteRows = false;
            this.gv2List.AllowUserToResizeRows = false;
            this.gv2List.BackgroundColor = System.Drawing.Color.White;
            this.gv2List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv2List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv2List.Location = new System.Drawing.Point(0, 0);
            this.gv2List.MultiSelect = false;
            this.gv2List.Name = "gv2List";
            this.gv2List.ReadOnly = true;
            this.gv2List.RowHeadersVisible = false;
            this.gv2List.RowTemplate.Height = 24;
            this.gv2List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv2List.Size = new System.Drawing.Size(756, 333);
            this.gv2List.TabIndex = 0;
            this.gv2List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab3
            // 
            this.tab3.Controls.Add(this.tlpStkFut);
            this.tab3.Location = new System.Drawing.Point(4, 22);
            this.tab3.Name = "tab3";
            this.tab3.Padding = new System.Windows.Forms.Padding(3);
            this.tab3.Size = new System.Drawing.Size(762, 503);
            this.tab3.TabIndex = 4;
            this.tab3.Text = "股票期貨";
            this.tab3.UseVisualStyleBackColor = true;
            // 
            // tlpStkFut
            // 
            this.tlpStkFut.ColumnCount = 1;
            this.tlpStkFut.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStkFut.Controls.Add(this.panel1, 0, 0);
            this.tlpStkFut.Controls.Add(this.gv3, 0, 1);
            this.tlpStkFut.Controls.Add(this.gv3List, 0, 2);
            this.tlpStkFut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStkFut.Location = new System.Drawing.Point(3, 3);
            this.tlpStkFut.Name = "tlpStkFut";
            this.tlpStkFut.RowCount = 3;
            this.tlpStkFut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tlpStkFut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tlpStkFut.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tlpStkFut.Size = new System.Drawing.Size(756, 497);
            this.tlpStkFut.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkStkFutListShown);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbstockName);
            this.panel1.Controls.Add(this.tbStockNo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(756, 32);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "股票代號";
            // 
            // tbStockNo
            // 
            this.tbStockNo.Location = new System.Drawing.Point(70, 5);
            this.tbStockNo.Name = "tbStockNo";
            this.tbStockNo.Size = new System.Drawing.Size(90, 22);
            this.tbStockNo.TabIndex = 1;
            this.tbStockNo.TextChanged += new System.EventHandler(this.tbStockNo_TextChanged);
            this.tbStockNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbStockNo_KeyDown);
            // 
            // cbstockName
            // 
            this.cbstockName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbstockName.FormattingEnabled = true;
            this.cbstockName.Location = new System.Drawing.Point(166, 5);
            this.cbstockName.Name = "cbstockName";
            this.cbstockName.Size = new System.Drawing.Size(160, 20);
            this.cbstockName.TabIndex = 2;
            this.cbstockName.Visible = false;
            this.cbstockName.SelectedIndexChanged += new System.EventHandler(this.cbstockName_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(332, 9);
            this.label4.Name = "label4";
            this.label4.TabIndex = 3;
            this.label4.Text = "(輸入代號，或輸入名稱後按Enter)";
            // 
            // chkStkFutListShown
            // 
            this.chkStkFutListShown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkStkFutListShown.AutoSize = true;
            this.chkStkFutListShown.Checked = true;
            this.chkStkFutListShown.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkStkFutListShown.Location = new System.Drawing.Point(644, 7);
            this.chkStkFutListShown.Name = "chkStkFutListShown";
            this.chkStkFutListShown.Size = new System.Drawing.Size(108, 16);
            this.chkStkFutListShown.TabIndex = 4;
            this.chkStkFutListShown.Text = "顯示商品清單";
            this.chkStkFutListShown.UseVisualStyleBackColor = true;
            this.chkStkFutListShown.CheckedChanged += new System.EventHandler(this.chkStkFutListShown_CheckedChanged);
            // 
            // gv3
            // 
            this.gv3.AllowUserToAddRows = false;
            this.gv3.AllowUserToDeleteRows = false;
            this.gv3.AllowUserToResizeColumns = false;
            this.gv3.AllowUserToResizeRows = false;
            this.gv3.BackgroundColor = System.Drawing.Color.White;
            this.gv3.ColumnHeadersVisible = false;
            this.gv3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv3.Location = new System.Drawing.Point(3, 35);
            this.gv3.MultiSelect = false;
            this.gv3.Name = "gv3";
            this.gv3.ReadOnly = true;
            this.gv3.RowHeadersVisible = false;
            this.gv3.RowTemplate.Height = 24;
            this.gv3.Size = new System.Drawing.Size(750, 320);
            this.gv3.TabIndex = 1;
            this.gv3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            this.gv3.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gv3_CellPainting);
            // 
            // gv3List
            // 
            this.gv3List.AllowUserToAddRows = false;
            this.gv3List.AllowUserToDeleteRows = false;
            this.gv3List.AllowUserToResizeRows = false;
            this.gv3List.BackgroundColor = System.Drawing.Color.White;
            this.gv3List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv3List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv3List.Location = new System.Drawing.Point(3, 361);
            this.gv3List.MultiSelect = false;
            this.gv3List.Name = "gv3List";
            this.gv3List.ReadOnly = true;
            this.gv3List.RowHeadersVisible = false;
            this.gv3List.RowTemplate.Height = 24;
            this.gv3List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv3List.Size = new System.Drawing.Size(750, 133);
            this.gv3List.TabIndex = 2;
            this.gv3List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab4
            // 
            this.tab4.Controls.Add(this.splitContainer4);
            this.tab4.Location = new System.Drawing.Point(4, 22);
            this.tab4.Name = "tab4";
            this.tab4.Padding = new System.Windows.Forms.Padding(3);
            this.tab4.Size = new System.Drawing.Size(762, 503);
            this.tab4.TabIndex = 5;
            this.tab4.Text = "股期複式";
            this.tab4.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.gv4);
            this.splitContainer4.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.gv4List);
            this.splitContainer4.Size = new System.Drawing.Size(756, 497);
            this.splitContainer4.SplitterDistance = 190;
            this.splitContainer4.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.cbstockName_gv4);
            this.panel3.Controls.Add(this.txtStockNo_gv4);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(756, 32);
            this.panel3.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 9);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            this.label2.Text = "股票代號";
            // 
            // txtStockNo_gv4
            // 
            this.txtStockNo_gv4.Location = new System.Drawing.Point(70, 5);
            this.txtStockNo_gv4.Name = "txtStockNo_gv4";
            this.txtStockNo_gv4.Size = new System.Drawing.Size(90, 22);
            this.txtStockNo_gv4.TabIndex = 1;
            this.txtStockNo_gv4.TextChanged += new System.EventHandler(this.txtStockNo_gv4_TextChanged);
            this.txtStockNo_gv4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStockNo_gv4_KeyDown);
            // 
            // cbstockName_gv4
            // 
            this.cbstockName_gv4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbstockName_gv4.FormattingEnabled = true;
            this.cbstockName_gv4.Location = new System.Drawing.Point(166, 5);
            this.cbstockName_gv4.Name = "cbstockName_gv4";
            this.cbstockName_gv4.Size = new System.Drawing.Size(160, 20);
            this.cbstockName_gv4.TabIndex = 2;
            this.cbstockName_gv4.Visible = false;
            this.cbstockName_gv4.SelectedIndexChanged += new System.EventHandler(this.cbstockName_gv4_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(332, 9);
            this.label5.Name = "label5";
            this.label5.TabIndex = 3;
            this.label5.Text = "(輸入代號，或輸入名稱後按Enter)";
            // 
            // gv4
            // 
            this.gv4.AllowUserToAddRows = false;
            this.gv4.AllowUserToDeleteRows = false;
            this.gv4.AllowUserToResizeColumns = false;
            this.gv4.AllowUserToResizeRows = false;
            this.gv4.BackgroundColor = System.Drawing.Color.White;
            this.gv4.ColumnHeadersVisible = false;
            this.gv4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv4.Location = new System.Drawing.Point(0, 32);
            this.gv4.MultiSelect = false;
            this.gv4.Name = "gv4";
            this.gv4.ReadOnly = true;
            this.gv4.RowHeadersVisible = false;
            this.gv4.RowTemplate.Height = 24;
            this.gv4.Size = new System.Drawing.Size(756, 158);
            this.gv4.TabIndex = 0;
            this.gv4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            // 
            // gv4List
            // 
            this.gv4List.AllowUserToAddRows = false;
            this.gv4List.AllowUserToDeleteRows = false;
            this.gv4List.AllowUserToResizeRows = false;
            this.gv4List.BackgroundColor = System.Drawing.Color.White;
            this.gv4List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv4List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv4List.Location = new System.Drawing.Point(0, 0);
            this.gv4List.MultiSelect = false;
            this.gv4List.Name = "gv4List";
            this.gv4List.ReadOnly = true;
            this.gv4List.RowHeadersVisible = false;
            this.gv4List.RowTemplate.Height = 24;
            this.gv4List.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv4List.Size = new System.Drawing.Size(756, 303);
            this.gv4List.TabIndex = 0;
            this.gv4List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab5
            // 
            this.tab5.Controls.Add(this.splitContainer5);
            this.tab5.Location = new System.Drawing.Point(4, 22);
            this.tab5.Name = "tab5";
            this.tab5.Padding = new System.Windows.Forms.Padding(3);
            this.tab5.Size = new System.Drawing.Size(762, 503);
            this.tab5.TabIndex = 6;
            this.tab5.Text = "股票選擇權";
            this.tab5.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.gv5);
            this.splitContainer5.Panel1.Controls.Add(this.panel6);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.gv5List);
            this.splitContainer5.Size = new System.Drawing.Size(756, 497);
            this.splitContainer5.SplitterDistance = 190;
            this.splitContainer5.TabIndex = 0;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label10);
            this.panel6.Controls.Add(this.cbstockName_gv5);
            this.panel6.Controls.Add(this.txtStockNo_gv5);
            this.panel6.Controls.Add(this.label3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(756, 32);
            this.panel6.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.TabIndex = 0;
            this.label3.Text = "股票代號";
            // 
            // txtStockNo_gv5
            // 
            this.txtStockNo_gv5.Location = new System.Drawing.Point(70, 5);
            this.txtStockNo_gv5.Name = "txtStockNo_gv5";
            this.txtStockNo_gv5.Size = new System.Drawing.Size(90, 22);
            this.txtStockNo_gv5.TabIndex = 1;
            this.txtStockNo_gv5.TextChanged += new System.EventHandler(this.txtStockNo_gv5_TextChanged);
            this.txtStockNo_gv5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStockNo_gv5_KeyDown);
            // 
            // cbstockName_gv5
            // 
            this.cbstockName_gv5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbstockName_gv5.FormattingEnabled = true;
            this.cbstockName_gv5.Location = new System.Drawing.Point(166, 5);
            this.cbstockName_gv5.Name = "cbstockName_gv5";
            this.cbstockName_gv5.Size = new System.Drawing.Size(160, 20);
            this.cbstockName_gv5.TabIndex = 2;
            this.cbstockName_gv5.Visible = false;
            this.cbstockName_gv5.SelectedIndexChanged += new System.EventHandler(this.cbstockName_gv5_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(332, 9);
            this.label10.Name = "label10";
            this.label10.TabIndex = 3;
            this.label10.Text = "(輸入代號，或輸入名稱後按Enter)";
            // 
            // gv5
            // 
            this.gv5.AllowUserToAddRows = false;
            this.gv5.AllowUserToDeleteRows = false;
            this.gv5.AllowUserToResizeColumns = false;
            this.gv5.AllowUserToResizeRows = false;
            this.gv5.BackgroundColor = System.Drawing.Color.White;
            this.gv5.ColumnHeadersVisible = false;
            this.gv5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv5.Location = new System.Drawing.Point(0, 32);
            this.gv5.MultiSelect = false;
            this.gv5.Name = "gv5";
            this.gv5.ReadOnly = true;
            this.gv5.RowHeadersVisible = false;
            this.gv5.RowTemplate.Height = 24;
            this.gv5.Size = new System.Drawing.Size(756, 158);
            this.gv5.TabIndex = 0;
            this.gv5.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProductBase_CellContentClick);
            // 
            // gv5List
            // 
            this.gv5List.AllowUserToAddRows = false;
            this.gv5List.AllowUserToDeleteRows = false;
            this.gv5List.AllowUserToResizeRows = false;
            this.gv5List.BackgroundColor = System.Drawing.Color.White;
            this.gv5List.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv5List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv5List.Location = new System.Drawing.Point(0, 0);
            this.gv5List.MultiSelect = false;
            this.gv5List.Name = "gv5List";
            this.gv5List.ReadOnly = true;
            this.gv5List.RowHeadersVisible = false;
            this.gv5List.RowTemplate.Height = 24;
            this.gv5List.Size = new System.Drawing.Size(756, 303);
            this.gv5List.TabIndex = 0;
            this.gv5List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DetailList_CellMouseClick);
            // 
            // tab7
            // 
            this.tab7.Controls.Add(this.splitContainer6);
            this.tab7.Location = new System.Drawing.Point(4, 22);
            this.tab7.Name = "tab7";
            this.tab7.Padding = new System.Windows.Forms.Padding(3);
            this.tab7.Size = new System.Drawing.Size(762, 503);
            this.tab7.TabIndex = 7;
            this.tab7.Text = "選擇權複式";
            this.tab7.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer6.Location = new System.Drawing.Point(3, 3);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.gv7List);
            this.splitContainer6.Panel1.Controls.Add(this.label8);
            this.splitContainer6.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.gv7Feet);
            this.splitContainer6.Panel2.Controls.Add(this.panel2);
            this.splitContainer6.Panel2.Controls.Add(this.label9);
            this.splitContainer6.Panel2.Controls.Add(this.panel4);
            this.splitContainer6.Panel2.Controls.Add(this.panel5);
            this.splitContainer6.Size = new System.Drawing.Size(756, 497);
            this.splitContainer6.SplitterDistance = 462;
            this.splitContainer6.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(462, 112);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gv7);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(454, 86);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "指數選擇權";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.gv8);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(454, 86);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "股票選擇權";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // gv7
            // 
            this.gv7.AllowUserToAddRows = false;
            this.gv7.AllowUserToDeleteRows = false;
            this.gv7.AllowUserToResizeColumns = false;
            this.gv7.AllowUserToResizeRows = false;
            this.gv7.BackgroundColor = System.Drawing.Color.White;
            this.gv7.ColumnHeadersVisible = false;
            this.gv7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv7.Location = new System.Drawing.Point(3, 3);
            this.gv7.MultiSelect = false;
            this.gv7.Name = "gv7";
            this.gv7.ReadOnly = true;
            this.gv7.RowHeadersVisible = false;
            this.gv7.RowTemplate.Height = 24;
            this.gv7.RowTemplate.MinimumHeight = 20;
            this.gv7.Size = new System.Drawing.Size(448, 80);
            this.gv7.TabIndex = 0;
            this.gv7.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv7_CellContentClick);
            // 
            // gv8
            // 
            this.gv8.AllowUserToAddRows = false;
            this.gv8.AllowUserToDeleteRows = false;
            this.gv8.AllowUserToResizeColumns = false;
            this.gv8.AllowUserToResizeRows = false;
            this.gv8.BackgroundColor = System.Drawing.Color.White;
            this.gv8.ColumnHeadersVisible = false;
            this.gv8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv8.Location = new System.Drawing.Point(3, 3);
            this.gv8.MultiSelect = false;
            this.gv8.Name = "gv8";
            this.gv8.ReadOnly = true;
            this.gv8.RowHeadersVisible = false;
            this.gv8.RowTemplate.Height = 24;
            this.gv8.RowTemplate.MinimumHeight = 20;
            this.gv8.Size = new System.Drawing.Size(448, 80);
            this.gv8.TabIndex = 0;
            this.gv8.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv7_CellContentClick);
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Location = new System.Drawing.Point(0, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(462, 22);
            this.label8.TabIndex = 1;
            this.label8.Text = "第一腳：左側為Call，右側為Put，中間為履約價";
            // 
            // gv7List
            // 
            this.gv7List.AllowUserToAddRows = false;
            this.gv7List.AllowUserToDeleteRows = false;
            this.gv7List.AllowUserToResizeRows = false;
            this.gv7List.BackgroundColor = System.Drawing.Color.White;
            this.gv7List.ColumnHeadersVisible = false;
            this.gv7List.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv7List.Location = new System.Drawing.Point(0, 134);
            this.gv7List.MultiSelect = false;
            this.gv7List.Name = "gv7List";
            this.gv7List.ReadOnly = true;
            this.gv7List.RowHeadersVisible = false;
            this.gv7List.RowTemplate.Height = 24;
            this.gv7List.Size = new System.Drawing.Size(462, 363);
            this.gv7List.TabIndex = 2;
            this.gv7List.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv7List_CellMouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lbStrategyNote);
            this.panel5.Controls.Add(this.rbReversals);
            this.panel5.Controls.Add(this.rbStrangles);
            this.panel5.Controls.Add(this.rbStraddles);
            this.panel5.Controls.Add(this.rbTime);
            this.panel5.Controls.Add(this.rbPrice);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(290, 112);
            this.panel5.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 8);
            this.label7.Name = "label7";
            this.label7.TabIndex = 0;
            this.label7.Text = "策略";
            // 
            // rbPrice
            // 
            this.rbPrice.AutoSize = true;
            this.rbPrice.Checked = true;
            this.rbPrice.Location = new System.Drawing.Point(44, 6);
            this.rbPrice.Name = "rbPrice";
            this.rbPrice.TabStop = true;
            this.rbPrice.TabIndex = 1;
            this.rbPrice.Text = "價差";
            this.rbPrice.UseVisualStyleBackColor = true;
            this.rbPrice.CheckedChanged += new System.EventHandler(this.Strategy_CheckedChanged);
            // 
            // rbTime
            // 
            this.rbTime.AutoSize = true;
            this.rbTime.Location = new System.Drawing.Point(100, 6);
            this.rbTime.Name = "rbTime";
            this.rbTime.TabIndex = 2;
            this.rbTime.Text = "時間價差";
            this.rbTime.UseVisualStyleBackColor = true;
            this.rbTime.CheckedChanged += new System.EventHandler(this.Strategy_CheckedChanged);
            // 
            // rbStraddles
            // 
            this.rbStraddles.AutoSize = true;
            this.rbStraddles.Location = new System.Drawing.Point(44, 28);
            this.rbStraddles.Name = "rbStraddles";
            this.rbStraddles.TabIndex = 3;
            this.rbStraddles.Text = "跨式";
            this.rbStraddles.UseVisualStyleBackColor = true;
            this.rbStraddles.CheckedChanged += new System.EventHandler(this.Strategy_CheckedChanged);
            // 
            // rbStrangles
            // 
            this.rbStrangles.AutoSize = true;
            this.rbStrangles.Location = new System.Drawing.Point(100, 28);
            this.rbStrangles.Name = "rbStrangles";
            this.rbStrangles.TabIndex = 4;
            this.rbStrangles.Text = "勒式";
            this.rbStrangles.UseVisualStyleBackColor = true;
            this.rbStrangles.CheckedChanged += new System.EventHandler(this.Strategy_CheckedChanged);
            // 
            // rbReversals
            // 
            this.rbReversals.AutoSize = true;
            this.rbReversals.Location = new System.Drawing.Point(156, 28);
            this.rbReversals.Name = "rbReversals";
            this.rbReversals.TabIndex = 5;
            this.rbReversals.Text = "轉換";
            this.rbReversals.UseVisualStyleBackColor = true;
            this.rbReversals.CheckedChanged += new System.EventHandler(this.Strategy_CheckedChanged);
            // 
            // lbStrategyNote
            // 
            this.lbStrategyNote.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbStrategyNote.Location = new System.Drawing.Point(6, 52);
            this.lbStrategyNote.Name = "lbStrategyNote";
            this.lbStrategyNote.Size = new System.Drawing.Size(278, 56);
            this.lbStrategyNote.TabIndex = 6;
            this.lbStrategyNote.Text = "";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lbCom2Note);
            this.panel4.Controls.Add(this.cbComid2);
            this.panel4.Controls.Add(this.tbCP2);
            this.panel4.Controls.Add(this.tbYM2);
            this.panel4.Controls.Add(this.tbStkPrice2);
            this.panel4.Controls.Add(this.tbComid2);
            this.panel4.Controls.Add(this.tbBS2);
            this.panel4.Controls.Add(this.lbCom2);
            this.panel4.Controls.Add(this.tbCP);
            this.panel4.Controls.Add(this.tbYM);
            this.panel4.Controls.Add(this.tbStkPrice);
            this.panel4.Controls.Add(this.tbComid);
            this.panel4.Controls.Add(this.rbSell);
            this.panel4.Controls.Add(this.rbBuy);
            this.panel4.Controls.Add(this.lbCom1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 112);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(290, 140);
            this.panel4.TabIndex = 1;
            // 
            // lbCom1
            // 
            this.lbCom1.AutoSize = true;
            this.lbCom1.Location = new System.Drawing.Point(6, 9);
            this.lbCom1.Name = "lbCom1";
            this.lbCom1.TabIndex = 0;
            this.lbCom1.Text = "第一腳";
            // 
            // rbBuy
            // 
            this.rbBuy.AutoSize = true;
            this.rbBuy.Checked = true;
            this.rbBuy.Location = new System.Drawing.Point(60, 7);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.TabStop = true;
            this.rbBuy.TabIndex = 1;
            this.rbBuy.Text = "買";
            this.rbBuy.UseVisualStyleBackColor = true;
            this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBS_CheckedChanged);
            // 
            // rbSell
            // 
            this.rbSell.AutoSize = true;
            this.rbSell.Location = new System.Drawing.Point(104, 7);
            this.rbSell.Name = "rbSell";
            this.rbSell.TabIndex = 2;
            this.rbSell.Text = "賣";
            this.rbSell.UseVisualStyleBackColor = true;
            this.rbSell.CheckedChanged += new System.EventHandler(this.rbBS_CheckedChanged);
            // 
            // tbComid
            // 
            this.tbComid.Location = new System.Drawing.Point(6, 30);
            this.tbComid.Name = "tbComid";
            this.tbComid.ReadOnly = true;
            this.tbComid.Size = new System.Drawing.Size(56, 22);
            this.tbComid.TabIndex = 3;
            // 
            // tbStkPrice
            // 
            this.tbStkPrice.Location = new System.Drawing.Point(66, 30);
            this.tbStkPrice.Name = "tbStkPrice";
            this.tbStkPrice.ReadOnly = true;
            this.tbStkPrice.Size = new System.Drawing.Size(76, 22);
            this.tbStkPrice.TabIndex = 4;
            // 
            // tbYM
            // 
            this.tbYM.Location = new System.Drawing.Point(146, 30);
            this.tbYM.Name = "tbYM";
            this.tbYM.ReadOnly = true;
            this.tbYM.Size = new System.Drawing.Size(90, 22);
            this.tbYM.TabIndex = 5;
            // 
            // tbCP
            // 
            this.tbCP.Location = new System.Drawing.Point(240, 30);
            this.tbCP.Name = "tbCP";
            this.tbCP.ReadOnly = true;
            this.tbCP.Size = new System.Drawing.Size(40, 22);
            this.tbCP.TabIndex = 6;
            // 
            // lbCom2
            // 
            this.lbCom2.AutoSize = true;
            this.lbCom2.Location = new System.Drawing.Point(6, 65);
            this.lbCom2.Name = "lbCom2";
            this.lbCom2.TabIndex = 7;
            this.lbCom2.Text = "第二腳";
            // 
            // tbBS2
            // 
            this.tbBS2.Location = new System.Drawing.Point(60, 61);
            this.tbBS2.Name = "tbBS2";
            this.tbBS2.ReadOnly = true;
            this.tbBS2.Size = new System.Drawing.Size(40, 22);
            this.tbBS2.TabIndex = 8;
            // 
            // tbComid2
            // 
            this.tbComid2.Location = new System.Drawing.Point(6, 86);
            this.tbComid2.Name = "tbComid2";
            this.tbComid2.ReadOnly = true;
            this.tbComid2.Size = new System.Drawing.Size(56, 22);
            this.tbComid2.TabIndex = 9;
            // 
            // tbStkPrice2
            // 
            this.tbStkPrice2.Location = new System.Drawing.Point(66, 86);
            this.tbStkPrice2.Name = "tbStkPrice2";
            this.tbStkPrice2.ReadOnly = true;
            this.tbStkPrice2.Size = new System.Drawing.Size(76, 22);
            this.tbStkPrice2.TabIndex = 10;
            // 
            // tbYM2
            // 
            this.tbYM2.Location = new System.Drawing.Point(146, 86);
            this.tbYM2.Name = "tbYM2";
            this.tbYM2.ReadOnly = true;
            this.tbYM2.Size = new System.Drawing.Size(90, 22);
            this.tbYM2.TabIndex = 11;
            // 
            // tbCP2
            // 
            this.tbCP2.Location = new System.Drawing.Point(240, 86);
            this.tbCP2.Name = "tbCP2";
            this.tbCP2.ReadOnly = true;
            this.tbCP2.Size = new System.Drawing.Size(40, 22);
            this.tbCP2.TabIndex = 12;
            // 
            // cbComid2
            // 
            this.cbComid2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComid2.FormattingEnabled = true;
            this.cbComid2.Location = new System.Drawing.Point(106, 61);
            this.cbComid2.Name = "cbComid2";
            this.cbComid2.Size = new System.Drawing.Size(130, 20);
            this.cbComid2.TabIndex = 13;
            this.cbComid2.Visible = false;
            this.cbComid2.SelectedIndexChanged += new System.EventHandler(this.cbComid2_SelectedIndexChanged);
            // 
            // lbCom2Note
            // 
            this.lbCom2Note.AutoSize = true;
            this.lbCom2Note.ForeColor = System.Drawing.Color.Gray;
            this.lbCom2Note.Location = new System.Drawing.Point(6, 114);
            this.lbCom2Note.Name = "lbCom2Note";
            this.lbCom2Note.TabIndex = 14;
            this.lbCom2Note.Text = "第二腳由下方清單選擇";
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Location = new System.Drawing.Point(0, 252);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(290, 22);
            this.label9.TabIndex = 2;
            this.label9.Text = "第二腳";
            // 
            // gv7Feet
            // 
            this.gv7Feet.AllowUserToAddRows = false;
            this.gv7Feet.AllowUserToDeleteRows = false;
            this.gv7Feet.AllowUserToResizeColumns = false;
            this.gv7Feet.AllowUserToResizeRows = false;
            this.gv7Feet.BackgroundColor = System.Drawing.Color.White;
            this.gv7Feet.ColumnHeadersVisible = false;
            this.gv7Feet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv7Feet.Location = new System.Drawing.Point(0, 274);
            this.gv7Feet.MultiSelect = false;
            this.gv7Feet.Name = "gv7Feet";
            this.gv7Feet.ReadOnly = true;
            this.gv7Feet.RowHeadersVisible = false;
            this.gv7Feet.RowTemplate.Height = 24;
            this.gv7Feet.RowTemplate.MinimumHeight = 20;
            this.gv7Feet.Size = new System.Drawing.Size(290, 159);
            this.gv7Feet.TabIndex = 3;
            this.gv7Feet.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gv7Feet_CellMouseClick);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.lbsymbol);
            this.panel2.Controls.Add(this.lbBS);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 433);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(290, 64);
            this.panel2.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 10);
            this.label6.Name = "label6";
            this.label6.TabIndex = 0;
            this.label6.Text = "組合商品";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // lbBS
            // 
            this.lbBS.AutoSize = true;
            this.lbBS.Location = new System.Drawing.Point(64, 10);
            this.lbBS.Name = "lbBS";
            this.lbBS.TabIndex = 1;
            this.lbBS.Text = "";
            // 
            // lbsymbol
            // 
            this.lbsymbol.AutoSize = true;
            this.lbsymbol.Location = new System.Drawing.Point(96, 10);
            this.lbsymbol.Name = "lbsymbol";
            this.lbsymbol.TabIndex = 2;
            this.lbsymbol.Text = "";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(204, 33);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "確定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabForeign
            // 
            this.tabForeign.Controls.Add(this.tabCommF);
            this.tabForeign.Location = new System.Drawing.Point(4, 22);
            this.tabForeign.Name = "tabForeign";
            this.tabForeign.Padding = new System.Windows.Forms.Padding(3);
            this.tabForeign.Size = new System.Drawing.Size(776, 535);
            this.tabForeign.TabIndex = 1;
            this.tabForeign.Text = "國外期貨";
            this.tabForeign.UseVisualStyleBackColor = true;
            // 
            // tabCommF
            // 
            this.tabCommF.Controls.Add(this.tabSGX);
            this.tabCommF.Controls.Add(this.tabHKFE);
            this.tabCommF.Controls.Add(this.tabCME);
            this.tabCommF.Controls.Add(this.tabCBOT);
            this.tabCommF.Controls.Add(this.tabEUREX);
            this.tabCommF.Controls.Add(this.tabICE);
            this.tabCommF.Controls.Add(this.tabICEEU);
            this.tabCommF.Controls.Add(this.tabTOCOM);
            this.tabCommF.Controls.Add(this.tabJPX);
            this.tabCommF.Controls.Add(this.tabENXT);
            this.tabCommF.Controls.Add(this.tabCFE);
            this.tabCommF.Controls.Add(this.tabICESG);
            this.tabCommF.Controls.Add(this.tabKRX);
            this.tabCommF.Controls.Add(this.tabTFEX);
            this.tabCommF.Controls.Add(this.tabLME);
            this.tabCommF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCommF.Location = new System.Drawing.Point(3, 3);
            this.tabCommF.Name = "tabCommF";
            this.tabCommF.SelectedIndex = 0;
            this.tabCommF.Size = new System.Drawing.Size(770, 529);
            this.tabCommF.TabIndex = 0;
            this.tabCommF.SelectedIndexChanged += new System.EventHandler(this.tabCommF_SelectedIndexChanged);
            // 
            // tabSGX
            // 
            this.tabSGX.Controls.Add(this.splitContainerSGX);
            this.tabSGX.Location = new System.Drawing.Point(4, 22);
            this.tabSGX.Name = "tabSGX";
            this.tabSGX.Padding = new System.Windows.Forms.Padding(3);
            this.tabSGX.Size = new System.Drawing.Size(762, 503);
            this.tabSGX.TabIndex = 0;
            this.tabSGX.Text = "SGX";
            this.tabSGX.UseVisualStyleBackColor = true;
            // 
            // splitContainerSGX
            // 
            this.splitContainerSGX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerSGX.Location = new System.Drawing.Point(3, 3);
            this.splitContainerSGX.Name = "splitContainerSGX";
            this.splitContainerSGX.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerSGX.Panel1
            // 
            this.splitContainerSGX.Panel1.Controls.Add(this.gvSGX);
            // 
            // splitContainerSGX.Panel2
            // 
            this.splitContainerSGX.Panel2.Controls.Add(this.gvSGXList);
            this.splitContainerSGX.Size = new System.Drawing.Size(756, 497);
            this.splitContainerSGX.SplitterDistance = 160;
            this.splitContainerSGX.TabIndex = 0;
            // 
            // gvSGX
            // 
            this.gvSGX.AllowUserToAddRows = false;
            this.gvSGX.AllowUserToDeleteRows = false;
            this.gvSGX.AllowUserToResizeColumns = false;
            this.gvSGX.AllowUserToResizeRows = false;
            this.gvSGX.BackgroundColor = System.Drawing.Color.White;
            this.gvSGX.ColumnHeadersVisible = false;
            this.gvSGX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSGX.Location = new System.Drawing.Point(0, 0);
            this.gvSGX.MultiSelect = false;
            this.gvSGX.Name = "gvSGX";
            this.gvSGX.ReadOnly = true;
            this.gvSGX.RowHeadersVisible = false;
            this.gvSGX.RowTemplate.Height = 24;
            this.gvSGX.Size = new System.Drawing.Size(756, 160);
            this.gvSGX.TabIndex = 0;
            this.gvSGX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvSGX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvSGXList
            // 
            this.gvSGXList.AllowUserToAddRows = false;
            this.gvSGXList.AllowUserToDeleteRows = false;
            this.gvSGXList.AllowUserToResizeRows = false;
            this.gvSGXList.BackgroundColor = System.Drawing.Color.White;
            this.gvSGXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvSGXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvSGXList.Location = new System.Drawing.Point(0, 0);
            this.gvSGXList.MultiSelect = false;
            this.gvSGXList.Name = "gvSGXList";
            this.gvSGXList.ReadOnly = true;
            this.gvSGXList.RowHeadersVisible = false;
            this.gvSGXList.RowTemplate.Height = 24;
            this.gvSGXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvSGXList.Size = new System.Drawing.Size(756, 333);
            this.gvSGXList.TabIndex = 0;
            this.gvSGXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabHKFE
            // 
            this.tabHKFE.Controls.Add(this.splitContainerHKFE);
            this.tabHKFE.Location = new System.Drawing.Point(4, 22);
            this.tabHKFE.Name = "tabHKFE";
            this.tabHKFE.Padding = new System.Windows.Forms.Padding(3);
            this.tabHKFE.Size = new System.Drawing.Size(762, 503);
            this.tabHKFE.TabIndex = 1;
            this.tabHKFE.Text = "HKFE";
            this.tabHKFE.UseVisualStyleBackColor = true;
            // 
            // splitContainerHKFE
            // 
            this.splitContainerHKFE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerHKFE.Location = new System.Drawing.Point(3, 3);
            this.splitContainerHKFE.Name = "splitContainerHKFE";
            this.splitContainerHKFE.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerHKFE.Panel1
            // 
            this.splitContainerHKFE.Panel1.Controls.Add(this.gvHKFE);
            // 
            // splitContainerHKFE.Panel2
            // 
            this.splitContainerHKFE.Panel2.Controls.Add(this.gvHKFEList);
            this.splitContainerHKFE.Size = new System.Drawing.Size(756, 497);
            this.splitContainerHKFE.SplitterDistance = 160;
            this.splitContainerHKFE.TabIndex = 0;
            // 
            // gvHKFE
            // 
            this.gvHKFE.AllowUserToAddRows = false;
            this.gvHKFE.AllowUserToDeleteRows = false;
            this.gvHKFE.AllowUserToResizeColumns = false;
            this.gvHKFE.AllowUserToResizeRows = false;
            this.gvHKFE.BackgroundColor = System.Drawing.Color.White;
            this.gvHKFE.ColumnHeadersVisible = false;
            this.gvHKFE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvHKFE.Location = new System.Drawing.Point(0, 0);
            this.gvHKFE.MultiSelect = false;
            this.gvHKFE.Name = "gvHKFE";
            this.gvHKFE.ReadOnly = true;
            this.gvHKFE.RowHeadersVisible = false;
            this.gvHKFE.RowTemplate.Height = 24;
            this.gvHKFE.Size = new System.Drawing.Size(756, 160);
            this.gvHKFE.TabIndex = 0;
            this.gvHKFE.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvHKFE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvHKFEList
            // 
            this.gvHKFEList.AllowUserToAddRows = false;
            this.gvHKFEList.AllowUserToDeleteRows = false;
            this.gvHKFEList.AllowUserToResizeRows = false;
            this.gvHKFEList.BackgroundColor = System.Drawing.Color.White;
            this.gvHKFEList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHKFEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvHKFEList.Location = new System.Drawing.Point(0, 0);
            this.gvHKFEList.MultiSelect = false;
            this.gvHKFEList.Name = "gvHKFEList";
            this.gvHKFEList.ReadOnly = true;
            this.gvHKFEList.RowHeadersVisible = false;
            this.gvHKFEList.RowTemplate.Height = 24;
            this.gvHKFEList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvHKFEList.Size = new System.Drawing.Size(756, 333);
            this.gvHKFEList.TabIndex = 0;
            this.gvHKFEList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabCME
            // 
            this.tabCME.Controls.Add(this.splitContainerCME);
            this.tabCME.Location = new System.Drawing.Point(4, 22);
            this.tabCME.Name = "tabCME";
            this.tabCME.Padding = new System.Windows.Forms.Padding(3);
            this.tabCME.Size = new System.Drawing.Size(762, 503);
            this.tabCME.TabIndex = 2;
            this.tabCME.Text = "CME";
            this.tabCME.UseVisualStyleBackColor = true;
            // 
            // splitContainerCME
            // 
            this.splitContainerCME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCME.Location = new System.Drawing.Point(3, 3);
            this.splitContainerCME.Name = "splitContainerCME";
            this.splitContainerCME.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCME.Panel1
            // 
            this.splitContainerCME.Panel1.Controls.Add(this.gvCME);
            // 
            // splitContainerCME.Panel2
            // 
            this.splitContainerCME.Panel2.Controls.Add(this.gvCMEList);
            this.splitContainerCME.Size = new System.Drawing.Size(756, 497);
            this.splitContainerCME.SplitterDistance = 160;
            this.splitContainerCME.TabIndex = 0;
            // 
            // gvCME
            // 
            this.gvCME.AllowUserToAddRows = false;
            this.gvCME.AllowUserToDeleteRows = false;
            this.gvCME.AllowUserToResizeColumns = false;
            this.gvCME.AllowUserToResizeRows = false;
            this.gvCME.BackgroundColor = System.Drawing.Color.White;
            this.gvCME.ColumnHeadersVisible = false;
            this.gvCME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCME.Location = new System.Drawing.Point(0, 0);
            this.gvCME.MultiSelect = false;
            this.gvCME.Name = "gvCME";
            this.gvCME.ReadOnly = true;
            this.gvCME.RowHeadersVisible = false;
            this.gvCME.RowTemplate.Height = 24;
            this.gvCME.Size = new System.Drawing.Size(756, 160);
            this.gvCME.TabIndex = 0;
            this.gvCME.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvCME.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvCMEList
            // 
            this.gvCMEList.AllowUserToAddRows = false;
            this.gvCMEList.AllowUserToDeleteRows = false;
            this.gvCMEList.AllowUserToResizeRows = false;
            this.gvCMEList.BackgroundColor = System.Drawing.Color.White;
            this.gvCMEList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCMEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCMEList.Location = new System.Drawing.Point(0, 0);
            this.gvCMEList.MultiSelect = false;
            this.gvCMEList.Name = "gvCMEList";
            this.gvCMEList.ReadOnly = true;
            this.gvCMEList.RowHeadersVisible = false;
            this.gvCMEList.RowTemplate.Height = 24;
            this.gvCMEList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCMEList.Size = new System.Drawing.Size(756, 333);
            this.gvCMEList.TabIndex = 0;
            this.gvCMEList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabCBOT
            // 
            this.tabCBOT.Controls.Add(this.splitContainerCBOT);
            this.tabCBOT.Location = new System.Drawing.Point(4, 22);
            this.tabCBOT.Name = "tabCBOT";
            this.tabCBOT.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBOT.Size = new System.Drawing.Size(762, 503);
            this.tabCBOT.TabIndex = 3;
            this.tabCBOT.Text = "CBOT";
            this.tabCBOT.UseVisualStyleBackColor = true;
            // 
            // splitContainerCBOT
            // 
            this.splitContainerCBOT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCBOT.Location = new System.Drawing.Point(3, 3);
            this.splitContainerCBOT.Name = "splitContainerCBOT";
            this.splitContainerCBOT.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerCBOT.Panel1
            // 
            this.splitContainerCBOT.Panel1.Controls.Add(this.gvCBOT);
            // 
            // splitContainerCBOT.Panel2
            // 
            this.splitContainerCBOT.Panel2.Controls.Add(this.gvCBOTList);
            this.splitContainerCBOT.Size = new System.Drawing.Size(756, 497);
            this.splitContainerCBOT.SplitterDistance = 160;
            this.splitContainerCBOT.TabIndex = 0;
            // 
            // gvCBOT
            // 
            this.gvCBOT.AllowUserToAddRows = false;
            this.gvCBOT.AllowUserToDeleteRows = false;
            this.gvCBOT.AllowUserToResizeColumns = false;
            this.gvCBOT.AllowUserToResizeRows = false;
            this.gvCBOT.BackgroundColor = System.Drawing.Color.White;
            this.gvCBOT.ColumnHeadersVisible = false;
            this.gvCBOT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCBOT.Location = new System.Drawing.Point(0, 0);
            this.gvCBOT.MultiSelect = false;
            this.gvCBOT.Name = "gvCBOT";
            this.gvCBOT.ReadOnly = true;
            this.gvCBOT.RowHeadersVisible = false;
            this.gvCBOT.RowTemplate.Height = 24;
            this.gvCBOT.Size = new System.Drawing.Size(756, 160);
            this.gvCBOT.TabIndex = 0;
            this.gvCBOT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvCBOT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvCBOTList
            // 
            this.gvCBOTList.AllowUserToAddRows = false;
            this.gvCBOTList.AllowUserToDeleteRows = false;
            this.gvCBOTList.AllowUserToResizeRows = false;
            this.gvCBOTList.BackgroundColor = System.Drawing.Color.White;
            this.gvCBOTList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCBOTList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCBOTList.Location = new System.Drawing.Point(0, 0);
            this.gvCBOTList.MultiSelect = false;
            this.gvCBOTList.Name = "gvCBOTList";
            this.gvCBOTList.ReadOnly = true;
            this.gvCBOTList.RowHeadersVisible = false;
            this.gvCBOTList.RowTemplate.Height = 24;
            this.gvCBOTList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCBOTList.Size = new System.Drawing.Size(756, 333);
            this.gvCBOTList.TabIndex = 0;
            this.gvCBOTList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabEUREX
            // 
            this.tabEUREX.Controls.Add(this.splitContainerEUREX);
            this.tabEUREX.Location = new System.Drawing.Point(4, 22);
            this.tabEUREX.Name = "tabEUREX";
            this.tabEUREX.Padding = new System.Windows.Forms.Padding(3);
            this.tabEUREX.Size = new System.Drawing.Size(762, 503);
            this.tabEUREX.TabIndex = 4;
            this.tabEUREX.Text = "EUREX";
            this.tabEUREX.UseVisualStyleBackColor = true;
            // 
            // splitContainerEUREX
            // 
            this.splitContainerEUREX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerEUREX.Location = new System.Drawing.Point(3, 3);
            this.splitContainerEUREX.Name = "splitContainerEUREX";
            this.splitContainerEUREX.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerEUREX.Panel1
            // 
            this.splitContainerEUREX.Panel1.Controls.Add(this.gvEUREX);
            // 
            // splitContainerEUREX.Panel2
            // 
            this.splitContainerEUREX.Panel2.Controls.Add(this.gvEUREXList);
            this.splitContainerEUREX.Size = new System.Drawing.Size(756, 497);
            this.splitContainerEUREX.SplitterDistance = 160;
            this.splitContainerEUREX.TabIndex = 0;
            // 
            // gvEUREX
            // 
            this.gvEUREX.AllowUserToAddRows = false;
            this.gvEUREX.AllowUserToDeleteRows = false;
            this.gvEUREX.AllowUserToResizeColumns = false;
            this.gvEUREX.AllowUserToResizeRows = false;
            this.gvEUREX.BackgroundColor = System.Drawing.Color.White;
            this.gvEUREX.ColumnHeadersVisible = false;
            this.gvEUREX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvEUREX.Location = new System.Drawing.Point(0, 0);
            this.gvEUREX.MultiSelect = false;
            this.gvEUREX.Name = "gvEUREX";
            this.gvEUREX.ReadOnly = true;
            this.gvEUREX.RowHeadersVisible = false;
            this.gvEUREX.RowTemplate.Height = 24;
            this.gvEUREX.Size = new System.Drawing.Size(756, 160);
            this.gvEUREX.TabIndex = 0;
            this.gvEUREX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvEUREX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvEUREXList
            // 
            this.gvEUREXList.AllowUserToAddRows = false;
            this.gvEUREXList.AllowUserToDeleteRows = false;
            this.gvEUREXList.AllowUserToResizeRows = false;
            this.gvEUREXList.BackgroundColor = System.Drawing.Color.White;
            this.gvEUREXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEUREXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvEUREXList.Location = new System.Drawing.Point(0, 0);
            this.gvEUREXList.MultiSelect = false;
            this.gvEUREXList.Name = "gvEUREXList";
            this.gvEUREXList.ReadOnly = true;
            this.gvEUREXList.RowHeadersVisible = false;
            this.gvEUREXList.RowTemplate.Height = 24;
            this.gvEUREXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvEUREXList.Size = new System.Drawing.Size(756, 333);
            this.gvEUREXList.TabIndex = 0;
            this.gvEUREXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabICE
            // 
            this.tabICE.Controls.Add(this.tableLayoutPanel1);
            this.tabICE.Location = new System.Drawing.Point(4, 22);
            this.tabICE.Name = "tabICE";
            this.tabICE.Padding = new System.Windows.Forms.Padding(3);
            this.tabICE.Size = new System.Drawing.Size(762, 503);
            this.tabICE.TabIndex = 5;
            this.tabICE.Text = "ICE US";
            this.tabICE.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvICE, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gvICEList, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // gvICE
            // 
            this.gvICE.AllowUserToAddRows = false;
            this.gvICE.AllowUserToDeleteRows = false;
            this.gvICE.AllowUserToResizeColumns = false;
            this.gvICE.AllowUserToResizeRows = false;
            this.gvICE.BackgroundColor = System.Drawing.Color.White;
            this.gvICE.ColumnHeadersVisible = false;
            this.gvICE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICE.Location = new System.Drawing.Point(3, 3);
            this.gvICE.MultiSelect = false;
            this.gvICE.Name = "gvICE";
            this.gvICE.ReadOnly = true;
            this.gvICE.RowHeadersVisible = false;
            this.gvICE.RowTemplate.Height = 24;
            this.gvICE.Size = new System.Drawing.Size(750, 158);
            this.gvICE.TabIndex = 0;
            this.gvICE.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvICE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvICEList
            // 
            this.gvICEList.AllowUserToAddRows = false;
            this.gvICEList.AllowUserToDeleteRows = false;
            this.gvICEList.AllowUserToResizeRows = false;
            this.gvICEList.BackgroundColor = System.Drawing.Color.White;
            this.gvICEList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvICEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICEList.Location = new System.Drawing.Point(3, 167);
            this.gvICEList.MultiSelect = false;
            this.gvICEList.Name = "gvICEList";
            this.gvICEList.ReadOnly = true;
            this.gvICEList.RowHeadersVisible = false;
            this.gvICEList.RowTemplate.Height = 24;
            this.gvICEList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvICEList.Size = new System.Drawing.Size(750, 327);
            this.gvICEList.TabIndex = 1;
            this.gvICEList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabICEEU
            // 
            this.tabICEEU.Controls.Add(this.tableLayoutPanel2);
            this.tabICEEU.Location = new System.Drawing.Point(4, 22);
            this.tabICEEU.Name = "tabICEEU";
            this.tabICEEU.Padding = new System.Windows.Forms.Padding(3);
            this.tabICEEU.Size = new System.Drawing.Size(762, 503);
            this.tabICEEU.TabIndex = 6;
            this.tabICEEU.Text = "ICE EU";
            this.tabICEEU.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.gvICE_EU, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gvICE_EUList, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // gvICE_EU
            // 
            this.gvICE_EU.AllowUserToAddRows = false;
            this.gvICE_EU.AllowUserToDeleteRows = false;
            this.gvICE_EU.AllowUserToResizeColumns = false;
            this.gvICE_EU.AllowUserToResizeRows = false;
            this.gvICE_EU.BackgroundColor = System.Drawing.Color.White;
            this.gvICE_EU.ColumnHeadersVisible = false;
            this.gvICE_EU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICE_EU.Location = new System.Drawing.Point(3, 3);
            this.gvICE_EU.MultiSelect = false;
            this.gvICE_EU.Name = "gvICE_EU";
            this.gvICE_EU.ReadOnly = true;
            this.gvICE_EU.RowHeadersVisible = false;
            this.gvICE_EU.RowTemplate.Height = 24;
            this.gvICE_EU.Size = new System.Drawing.Size(750, 158);
            this.gvICE_EU.TabIndex = 0;
            this.gvICE_EU.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvICE_EU.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvICE_EUList
            // 
            this.gvICE_EUList.AllowUserToAddRows = false;
            this.gvICE_EUList.AllowUserToDeleteRows = false;
            this.gvICE_EUList.AllowUserToResizeRows = false;
            this.gvICE_EUList.BackgroundColor = System.Drawing.Color.White;
            this.gvICE_EUList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvICE_EUList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICE_EUList.Location = new System.Drawing.Point(3, 167);
            this.gvICE_EUList.MultiSelect = false;
            this.gvICE_EUList.Name = "gvICE_EUList";
            this.gvICE_EUList.ReadOnly = true;
            this.gvICE_EUList.RowHeadersVisible = false;
            this.gvICE_EUList.RowTemplate.Height = 24;
            this.gvICE_EUList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvICE_EUList.Size = new System.Drawing.Size(750, 327);
            this.gvICE_EUList.TabIndex = 1;
            this.gvICE_EUList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabTOCOM
            // 
            this.tabTOCOM.Controls.Add(this.tableLayoutPanel3);
            this.tabTOCOM.Location = new System.Drawing.Point(4, 22);
            this.tabTOCOM.Name = "tabTOCOM";
            this.tabTOCOM.Padding = new System.Windows.Forms.Padding(3);
            this.tabTOCOM.Size = new System.Drawing.Size(762, 503);
            this.tabTOCOM.TabIndex = 7;
            this.tabTOCOM.Text = "TOCOM";
            this.tabTOCOM.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gvTOCOM, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.gvTOCOMList, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // gvTOCOM
            // 
            this.gvTOCOM.AllowUserToAddRows = false;
            this.gvTOCOM.AllowUserToDeleteRows = false;
            this.gvTOCOM.AllowUserToResizeColumns = false;
            this.gvTOCOM.AllowUserToResizeRows = false;
            this.gvTOCOM.BackgroundColor = System.Drawing.Color.White;
            this.gvTOCOM.ColumnHeadersVisible = false;
            this.gvTOCOM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTOCOM.Location = new System.Drawing.Point(3, 3);
            this.gvTOCOM.MultiSelect = false;
            this.gvTOCOM.Name = "gvTOCOM";
            this.gvTOCOM.ReadOnly = true;
            this.gvTOCOM.RowHeadersVisible = false;
            this.gvTOCOM.RowTemplate.Height = 24;
            this.gvTOCOM.Size = new System.Drawing.Size(750, 158);
            this.gvTOCOM.TabIndex = 0;
            this.gvTOCOM.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvTOCOM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvTOCOMList
            // 
            this.gvTOCOMList.AllowUserToAddRows = false;
            this.gvTOCOMList.AllowUserToDeleteRows = false;
            this.gvTOCOMList.AllowUserToResizeRows = false;
            this.gvTOCOMList.BackgroundColor = System.Drawing.Color.White;
            this.gvTOCOMList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTOCOMList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTOCOMList.Location = new System.Drawing.Point(3, 167);
            this.gvTOCOMList.MultiSelect = false;
            this.gvTOCOMList.Name = "gvTOCOMList";
            this.gvTOCOMList.ReadOnly = true;
            this.gvTOCOMList.RowHeadersVisible = false;
            this.gvTOCOMList.RowTemplate.Height = 24;
            this.gvTOCOMList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvTOCOMList.Size = new System.Drawing.Size(750, 327);
            this.gvTOCOMList.TabIndex = 1;
            this.gvTOCOMList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabJPX
            // 
            this.tabJPX.Controls.Add(this.tableLayoutPanel4);
            this.tabJPX.Location = new System.Drawing.Point(4, 22);
            this.tabJPX.Name = "tabJPX";
            this.tabJPX.Padding = new System.Windows.Forms.Padding(3);
            this.tabJPX.Size = new System.Drawing.Size(762, 503);
            this.tabJPX.TabIndex = 8;
            this.tabJPX.Text = "JPX";
            this.tabJPX.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.gvJPX, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.gvJPXList, 0, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // gvJPX
            // 
            this.gvJPX.AllowUserToAddRows = false;
            this.gvJPX.AllowUserToDeleteRows = false;
            this.gvJPX.AllowUserToResizeColumns = false;
            this.gvJPX.AllowUserToResizeRows = false;
            this.gvJPX.BackgroundColor = System.Drawing.Color.White;
            this.gvJPX.ColumnHeadersVisible = false;
            this.gvJPX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvJPX.Location = new System.Drawing.Point(3, 3);
            this.gvJPX.MultiSelect = false;
            this.gvJPX.Name = "gvJPX";
            this.gvJPX.ReadOnly = true;
            this.gvJPX.RowHeadersVisible = false;
            this.gvJPX.RowTemplate.Height = 24;
            this.gvJPX.Size = new System.Drawing.Size(750, 158);
            this.gvJPX.TabIndex = 0;
            this.gvJPX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvJPX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvJPXList
            // 
            this.gvJPXList.AllowUserToAddRows = false;
            this.gvJPXList.AllowUserToDeleteRows = false;
            this.gvJPXList.AllowUserToResizeRows = false;
            this.gvJPXList.BackgroundColor = System.Drawing.Color.White;
            this.gvJPXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvJPXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvJPXList.Location = new System.Drawing.Point(3, 167);
            this.gvJPXList.MultiSelect = false;
            this.gvJPXList.Name = "gvJPXList";
            this.gvJPXList.ReadOnly = true;
            this.gvJPXList.RowHeadersVisible = false;
            this.gvJPXList.RowTemplate.Height = 24;
            this.gvJPXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvJPXList.Size = new System.Drawing.Size(750, 327);
            this.gvJPXList.TabIndex = 1;
            this.gvJPXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabENXT
            // 
            this.tabENXT.Controls.Add(this.tableLayoutPanel5);
            this.tabENXT.Location = new System.Drawing.Point(4, 22);
            this.tabENXT.Name = "tabENXT";
            this.tabENXT.Padding = new System.Windows.Forms.Padding(3);
            this.tabENXT.Size = new System.Drawing.Size(762, 503);
            this.tabENXT.TabIndex = 9;
            this.tabENXT.Text = "Euronext";
            this.tabENXT.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.gvENTX, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.gvENTXList, 0, 1);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // gvENTX
            // 
            this.gvENTX.AllowUserToAddRows = false;
            this.gvENTX.AllowUserToDeleteRows = false;
            this.gvENTX.AllowUserToResizeColumns = false;
            this.gvENTX.AllowUserToResizeRows = false;
            this.gvENTX.BackgroundColor = System.Drawing.Color.White;
            this.gvENTX.ColumnHeadersVisible = false;
            this.gvENTX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvENTX.Location = new System.Drawing.Point(3, 3);
            this.gvENTX.MultiSelect = false;
            this.gvENTX.Name = "gvENTX";
            this.gvENTX.ReadOnly = true;
            this.gvENTX.RowHeadersVisible = false;
            this.gvENTX.RowTemplate.Height = 24;
            this.gvENTX.Size = new System.Drawing.Size(750, 158);
            this.gvENTX.TabIndex = 0;
            this.gvENTX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvENTX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvENTXList
            // 
            this.gvENTXList.AllowUserToAddRows = false;
            this.gvENTXList.AllowUserToDeleteRows = false;
            this.gvENTXList.AllowUserToResizeRows = false;
            this.gvENTXList.BackgroundColor = System.Drawing.Color.White;
            this.gvENTXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvENTXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvENTXList.Location = new System.Drawing.Point(3, 167);
            this.gvENTXList.MultiSelect = false;
            this.gvENTXList.Name = "gvENTXList";
            this.gvENTXList.ReadOnly = true;
            this.gvENTXList.RowHeadersVisible = false;
            this.gvENTXList.RowTemplate.Height = 24;
            this.gvENTXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvENTXList.Size = new System.Drawing.Size(750, 327);
            this.gvENTXList.TabIndex = 1;
            this.gvENTXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabCFE
            // 
            this.tabCFE.Controls.Add(this.tableLayoutPanel6);
            this.tabCFE.Location = new System.Drawing.Point(4, 22);
            this.tabCFE.Name = "tabCFE";
            this.tabCFE.Padding = new System.Windows.Forms.Padding(3);
            this.tabCFE.Size = new System.Drawing.Size(762, 503);
            this.tabCFE.TabIndex = 10;
            this.tabCFE.Text = "CFE";
            this.tabCFE.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.gvCFE, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.gvCFEList, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel6.TabIndex = 0;
            // 
            // gvCFE
            // 
            this.gvCFE.AllowUserToAddRows = false;
            this.gvCFE.AllowUserToDeleteRows = false;
            this.gvCFE.AllowUserToResizeColumns = false;
            this.gvCFE.AllowUserToResizeRows = false;
            this.gvCFE.BackgroundColor = System.Drawing.Color.White;
            this.gvCFE.ColumnHeadersVisible = false;
            this.gvCFE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCFE.Location = new System.Drawing.Point(3, 3);
            this.gvCFE.MultiSelect = false;
            this.gvCFE.Name = "gvCFE";
            this.gvCFE.ReadOnly = true;
            this.gvCFE.RowHeadersVisible = false;
            this.gvCFE.RowTemplate.Height = 24;
            this.gvCFE.Size = new System.Drawing.Size(750, 158);
            this.gvCFE.TabIndex = 0;
            this.gvCFE.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvCFE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvCFEList
            // 
            this.gvCFEList.AllowUserToAddRows = false;
            this.gvCFEList.AllowUserToDeleteRows = false;
            this.gvCFEList.AllowUserToResizeRows = false;
            this.gvCFEList.BackgroundColor = System.Drawing.Color.White;
            this.gvCFEList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCFEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCFEList.Location = new System.Drawing.Point(3, 167);
            this.gvCFEList.MultiSelect = false;
            this.gvCFEList.Name = "gvCFEList";
            this.gvCFEList.ReadOnly = true;
            this.gvCFEList.RowHeadersVisible = false;
            this.gvCFEList.RowTemplate.Height = 24;
            this.gvCFEList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvCFEList.Size = new System.Drawing.Size(750, 327);
            this.gvCFEList.TabIndex = 1;
            this.gvCFEList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabICESG
            // 
            this.tabICESG.Controls.Add(this.splitContainerICESG);
            this.tabICESG.Location = new System.Drawing.Point(4, 22);
            this.tabICESG.Name = "tabICESG";
            this.tabICESG.Padding = new System.Windows.Forms.Padding(3);
            this.tabICESG.Size = new System.Drawing.Size(762, 503);
            this.tabICESG.TabIndex = 11;
            this.tabICESG.Text = "ICE SG";
            this.tabICESG.UseVisualStyleBackColor = true;
            // 
            // splitContainerICESG
            // 
            this.splitContainerICESG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerICESG.Location = new System.Drawing.Point(3, 3);
            this.splitContainerICESG.Name = "splitContainerICESG";
            this.splitContainerICESG.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerICESG.Panel1
            // 
            this.splitContainerICESG.Panel1.Controls.Add(this.gvICE_SG);
            // 
            // splitContainerICESG.Panel2
            // 
            this.splitContainerICESG.Panel2.Controls.Add(this.gvICE_SGList);
            this.splitContainerICESG.Size = new System.Drawing.Size(756, 497);
            this.splitContainerICESG.SplitterDistance = 160;
            this.splitContainerICESG.TabIndex = 0;
            // 
            // gvICE_SG
            // 
            this.gvICE_SG.AllowUserToAddRows = false;
            this.gvICE_SG.AllowUserToDeleteRows = false;
            this.gvICE_SG.AllowUserToResizeColumns = false;
            this.gvICE_SG.AllowUserToResizeRows = false;
            this.gvICE_SG.BackgroundColor = System.Drawing.Color.White;
            this.gvICE_SG.ColumnHeadersVisible = false;
            this.gvICE_SG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICE_SG.Location = new System.Drawing.Point(0, 0);
            this.gvICE_SG.MultiSelect = false;
            this.gvICE_SG.Name = "gvICE_SG";
            this.gvICE_SG.ReadOnly = true;
            this.gvICE_SG.RowHeadersVisible = false;
            this.gvICE_SG.RowTemplate.Height = 24;
            this.gvICE_SG.Size = new System.Drawing.Size(756, 160);
            this.gvICE_SG.TabIndex = 0;
            this.gvICE_SG.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvICE_SG.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvICE_SGList
            // 
            this.gvICE_SGList.AllowUserToAddRows = false;
            this.gvICE_SGList.AllowUserToDeleteRows = false;
            this.gvICE_SGList.AllowUserToResizeRows = false;
            this.gvICE_SGList.BackgroundColor = System.Drawing.Color.White;
            this.gvICE_SGList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvICE_SGList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvICE_SGList.Location = new System.Drawing.Point(0, 0);
            this.gvICE_SGList.MultiSelect = false;
            this.gvICE_SGList.Name = "gvICE_SGList";
            this.gvICE_SGList.ReadOnly = true;
            this.gvICE_SGList.RowHeadersVisible = false;
            this.gvICE_SGList.RowTemplate.Height = 24;
            this.gvICE_SGList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvICE_SGList.Size = new System.Drawing.Size(756, 333);
            this.gvICE_SGList.TabIndex = 0;
            this.gvICE_SGList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabKRX
            // 
            this.tabKRX.Controls.Add(this.splitContainerKRX);
            this.tabKRX.Location = new System.Drawing.Point(4, 22);
            this.tabKRX.Name = "tabKRX";
            this.tabKRX.Padding = new System.Windows.Forms.Padding(3);
            this.tabKRX.Size = new System.Drawing.Size(762, 503);
            this.tabKRX.TabIndex = 12;
            this.tabKRX.Text = "KRX";
            this.tabKRX.UseVisualStyleBackColor = true;
            // 
            // splitContainerKRX
            // 
            this.splitContainerKRX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerKRX.Location = new System.Drawing.Point(3, 3);
            this.splitContainerKRX.Name = "splitContainerKRX";
            this.splitContainerKRX.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerKRX.Panel1
            // 
            this.splitContainerKRX.Panel1.Controls.Add(this.gvKRX);
            // 
            // splitContainerKRX.Panel2
            // 
            this.splitContainerKRX.Panel2.Controls.Add(this.gvKRXList);
            this.splitContainerKRX.Size = new System.Drawing.Size(756, 497);
            this.splitContainerKRX.SplitterDistance = 160;
            this.splitContainerKRX.TabIndex = 0;
            // 
            // gvKRX
            // 
            this.gvKRX.AllowUserToAddRows = false;
            this.gvKRX.AllowUserToDeleteRows = false;
            this.gvKRX.AllowUserToResizeColumns = false;
            this.gvKRX.AllowUserToResizeRows = false;
            this.gvKRX.BackgroundColor = System.Drawing.Color.White;
            this.gvKRX.ColumnHeadersVisible = false;
            this.gvKRX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvKRX.Location = new System.Drawing.Point(0, 0);
            this.gvKRX.MultiSelect = false;
            this.gvKRX.Name = "gvKRX";
            this.gvKRX.ReadOnly = true;
            this.gvKRX.RowHeadersVisible = false;
            this.gvKRX.RowTemplate.Height = 24;
            this.gvKRX.Size = new System.Drawing.Size(756, 160);
            this.gvKRX.TabIndex = 0;
            this.gvKRX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvKRX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvKRXList
            // 
            this.gvKRXList.AllowUserToAddRows = false;
            this.gvKRXList.AllowUserToDeleteRows = false;
            this.gvKRXList.AllowUserToResizeRows = false;
            this.gvKRXList.BackgroundColor = System.Drawing.Color.White;
            this.gvKRXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvKRXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvKRXList.Location = new System.Drawing.Point(0, 0);
            this.gvKRXList.MultiSelect = false;
            this.gvKRXList.Name = "gvKRXList";
            this.gvKRXList.ReadOnly = true;
            this.gvKRXList.RowHeadersVisible = false;
            this.gvKRXList.RowTemplate.Height = 24;
            this.gvKRXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvKRXList.Size = new System.Drawing.Size(756, 333);
            this.gvKRXList.TabIndex = 0;
            this.gvKRXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabTFEX
            // 
            this.tabTFEX.Controls.Add(this.tableLayoutPanel7);
            this.tabTFEX.Location = new System.Drawing.Point(4, 22);
            this.tabTFEX.Name = "tabTFEX";
            this.tabTFEX.Padding = new System.Windows.Forms.Padding(3);
            this.tabTFEX.Size = new System.Drawing.Size(762, 503);
            this.tabTFEX.TabIndex = 13;
            this.tabTFEX.Text = "TFEX";
            this.tabTFEX.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.gvTFEX, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.gvTFEXList, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(756, 497);
            this.tableLayoutPanel7.TabIndex = 0;
            // 
            // gvTFEX
            // 
            this.gvTFEX.AllowUserToAddRows = false;
            this.gvTFEX.AllowUserToDeleteRows = false;
            this.gvTFEX.AllowUserToResizeColumns = false;
            this.gvTFEX.AllowUserToResizeRows = false;
            this.gvTFEX.BackgroundColor = System.Drawing.Color.White;
            this.gvTFEX.ColumnHeadersVisible = false;
            this.gvTFEX.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTFEX.Location = new System.Drawing.Point(3, 3);
            this.gvTFEX.MultiSelect = false;
            this.gvTFEX.Name = "gvTFEX";
            this.gvTFEX.ReadOnly = true;
            this.gvTFEX.RowHeadersVisible = false;
            this.gvTFEX.RowTemplate.Height = 24;
            this.gvTFEX.Size = new System.Drawing.Size(750, 158);
            this.gvTFEX.TabIndex = 0;
            this.gvTFEX.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvTFEX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvTFEXList
            // 
            this.gvTFEXList.AllowUserToAddRows = false;
            this.gvTFEXList.AllowUserToDeleteRows = false;
            this.gvTFEXList.AllowUserToResizeRows = false;
            this.gvTFEXList.BackgroundColor = System.Drawing.Color.White;
            this.gvTFEXList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTFEXList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvTFEXList.Location = new System.Drawing.Point(3, 167);
            this.gvTFEXList.MultiSelect = false;
            this.gvTFEXList.Name = "gvTFEXList";
            this.gvTFEXList.ReadOnly = true;
            this.gvTFEXList.RowHeadersVisible = false;
            this.gvTFEXList.RowTemplate.Height = 24;
            this.gvTFEXList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvTFEXList.Size = new System.Drawing.Size(750, 327);
            this.gvTFEXList.TabIndex = 1;
            this.gvTFEXList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabLME
            // 
            this.tabLME.Controls.Add(this.splitContainer3);
            this.tabLME.Location = new System.Drawing.Point(4, 22);
            this.tabLME.Name = "tabLME";
            this.tabLME.Padding = new System.Windows.Forms.Padding(3);
            this.tabLME.Size = new System.Drawing.Size(762, 503);
            this.tabLME.TabIndex = 14;
            this.tabLME.Text = "LME";
            this.tabLME.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.gvLME);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.gvLMEList);
            this.splitContainer3.Size = new System.Drawing.Size(756, 497);
            this.splitContainer3.SplitterDistance = 160;
            this.splitContainer3.TabIndex = 0;
            // 
            // gvLME
            // 
            this.gvLME.AllowUserToAddRows = false;
            this.gvLME.AllowUserToDeleteRows = false;
            this.gvLME.AllowUserToResizeColumns = false;
            this.gvLME.AllowUserToResizeRows = false;
            this.gvLME.BackgroundColor = System.Drawing.Color.White;
            this.gvLME.ColumnHeadersVisible = false;
            this.gvLME.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvLME.Location = new System.Drawing.Point(0, 0);
            this.gvLME.MultiSelect = false;
            this.gvLME.Name = "gvLME";
            this.gvLME.ReadOnly = true;
            this.gvLME.RowHeadersVisible = false;
            this.gvLME.RowTemplate.Height = 24;
            this.gvLME.Size = new System.Drawing.Size(756, 160);
            this.gvLME.TabIndex = 0;
            this.gvLME.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignProductBase_CellMouseDown);
            this.gvLME.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ForeignProductBase_CellContentClick);
            // 
            // gvLMEList
            // 
            this.gvLMEList.AllowUserToAddRows = false;
            this.gvLMEList.AllowUserToDeleteRows = false;
            this.gvLMEList.AllowUserToResizeRows = false;
            this.gvLMEList.BackgroundColor = System.Drawing.Color.White;
            this.gvLMEList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvLMEList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvLMEList.Location = new System.Drawing.Point(0, 0);
            this.gvLMEList.MultiSelect = false;
            this.gvLMEList.Name = "gvLMEList";
            this.gvLMEList.ReadOnly = true;
            this.gvLMEList.RowHeadersVisible = false;
            this.gvLMEList.RowTemplate.Height = 24;
            this.gvLMEList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvLMEList.Size = new System.Drawing.Size(756, 333);
            this.gvLMEList.TabIndex = 0;
            this.gvLMEList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignDetailList_CellMouseClick);
            // 
            // tabForeignOPT
            // 
            this.tabForeignOPT.Controls.Add(this.tabCommO);
            this.tabForeignOPT.Location = new System.Drawing.Point(4, 22);
            this.tabForeignOPT.Name = "tabForeignOPT";
            this.tabForeignOPT.Padding = new System.Windows.Forms.Padding(3);
            this.tabForeignOPT.Size = new System.Drawing.Size(776, 535);
            this.tabForeignOPT.TabIndex = 2;
            this.tabForeignOPT.Text = "國外選擇權";
            this.tabForeignOPT.UseVisualStyleBackColor = true;
            // 
            // tabCommO
            // 
            this.tabCommO.Controls.Add(this.tabSGXOpt);
            this.tabCommO.Controls.Add(this.tabHKFEOpt);
            this.tabCommO.Controls.Add(this.tabCMEOpt);
            this.tabCommO.Controls.Add(this.tabCBOTOpt);
            this.tabCommO.Controls.Add(this.tabEUREXOpt);
            this.tabCommO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCommO.Location = new System.Drawing.Point(3, 3);
            this.tabCommO.Name = "tabCommO";
            this.tabCommO.SelectedIndex = 0;
            this.tabCommO.Size = new System.Drawing.Size(770, 529);
            this.tabCommO.TabIndex = 0;
            this.tabCommO.SelectedIndexChanged += new System.EventHandler(this.tabCommO_SelectedIndexChanged);
            // 
            // tabSGXOpt
            // 
            this.tabSGXOpt.Controls.Add(this.dataGridView2);
            this.tabSGXOpt.Controls.Add(this.gvSGXOPT);
            this.tabSGXOpt.Location = new System.Drawing.Point(4, 22);
            this.tabSGXOpt.Name = "tabSGXOpt";
            this.tabSGXOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tabSGXOpt.Size = new System.Drawing.Size(762, 503);
            this.tabSGXOpt.TabIndex = 0;
            this.tabSGXOpt.Text = "SGX";
            this.tabSGXOpt.UseVisualStyleBackColor = true;
            // 
            // gvSGXOPT
            // 
            this.gvSGXOPT.AllowUserToAddRows = false;
            this.gvSGXOPT.AllowUserToDeleteRows = false;
            this.gvSGXOPT.AllowUserToResizeColumns = false;
            this.gvSGXOPT.AllowUserToResizeRows = false;
            this.gvSGXOPT.BackgroundColor = System.Drawing.Color.White;
            this.gvSGXOPT.ColumnHeadersVisible = false;
            this.gvSGXOPT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvSGXOPT.Location = new System.Drawing.Point(3, 3);
            this.gvSGXOPT.MultiSelect = false;
            this.gvSGXOPT.Name = "gvSGXOPT";
            this.gvSGXOPT.ReadOnly = true;
            this.gvSGXOPT.RowHeadersVisible = false;
            this.gvSGXOPT.RowTemplate.Height = 24;
            this.gvSGXOPT.Size = new System.Drawing.Size(756, 160);
            this.gvSGXOPT.TabIndex = 1;
            this.gvSGXOPT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOPTProductBase_CellContentMouseDown);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewButtonColumn6,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn2});
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(3, 163);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowTemplate.Height = 24;
            this.dataGridView2.Size = new System.Drawing.Size(756, 337);
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOptionDetailList_CellMouseClick);
            // 
            // tabHKFEOpt
            // 
            this.tabHKFEOpt.Controls.Add(this.gvHKFEOPTList);
            this.tabHKFEOpt.Controls.Add(this.gvHKFEOPT);
            this.tabHKFEOpt.Location = new System.Drawing.Point(4, 22);
            this.tabHKFEOpt.Name = "tabHKFEOpt";
            this.tabHKFEOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tabHKFEOpt.Size = new System.Drawing.Size(762, 503);
            this.tabHKFEOpt.TabIndex = 1;
            this.tabHKFEOpt.Text = "HKFE";
            this.tabHKFEOpt.UseVisualStyleBackColor = true;
            // 
            // gvHKFEOPT
            // 
            this.gvHKFEOPT.AllowUserToAddRows = false;
            this.gvHKFEOPT.AllowUserToDeleteRows = false;
            this.gvHKFEOPT.AllowUserToResizeColumns = false;
            this.gvHKFEOPT.AllowUserToResizeRows = false;
            this.gvHKFEOPT.BackgroundColor = System.Drawing.Color.White;
            this.gvHKFEOPT.ColumnHeadersVisible = false;
            this.gvHKFEOPT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvHKFEOPT.Location = new System.Drawing.Point(3, 3);
            this.gvHKFEOPT.MultiSelect = false;
            this.gvHKFEOPT.Name = "gvHKFEOPT";
            this.gvHKFEOPT.ReadOnly = true;
            this.gvHKFEOPT.RowHeadersVisible = false;
            this.gvHKFEOPT.RowTemplate.Height = 24;
            this.gvHKFEOPT.Size = new System.Drawing.Size(756, 160);
            this.gvHKFEOPT.TabIndex = 1;
            this.gvHKFEOPT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOPTProductBase_CellContentMouseDown);
            // 
            // gvHKFEOPTList
            // 
            this.gvHKFEOPTList.AllowUserToAddRows = false;
            this.gvHKFEOPTList.AllowUserToDeleteRows = false;
            this.gvHKFEOPTList.AllowUserToResizeRows = false;
            this.gvHKFEOPTList.BackgroundColor = System.Drawing.Color.White;
            this.gvHKFEOPTList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvHKFEOPTList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvHKFEOPTList.Location = new System.Drawing.Point(3, 163);
            this.gvHKFEOPTList.MultiSelect = false;
            this.gvHKFEOPTList.Name = "gvHKFEOPTList";
            this.gvHKFEOPTList.ReadOnly = true;
            this.gvHKFEOPTList.RowHeadersVisible = false;
            this.gvHKFEOPTList.RowTemplate.Height = 24;
            this.gvHKFEOPTList.Size = new System.Drawing.Size(756, 337);
            this.gvHKFEOPTList.TabIndex = 0;
            this.gvHKFEOPTList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOptionDetailList_CellMouseClick);
            // 
            // tabCMEOpt
            // 
            this.tabCMEOpt.Controls.Add(this.gvCMEOPTlist);
            this.tabCMEOpt.Controls.Add(this.gvCMEOPT);
            this.tabCMEOpt.Location = new System.Drawing.Point(4, 22);
            this.tabCMEOpt.Name = "tabCMEOpt";
            this.tabCMEOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tabCMEOpt.Size = new System.Drawing.Size(762, 503);
            this.tabCMEOpt.TabIndex = 2;
            this.tabCMEOpt.Text = "CME";
            this.tabCMEOpt.UseVisualStyleBackColor = true;
            // 
            // gvCMEOPT
            // 
            this.gvCMEOPT.AllowUserToAddRows = false;
            this.gvCMEOPT.AllowUserToDeleteRows = false;
            this.gvCMEOPT.AllowUserToResizeColumns = false;
            this.gvCMEOPT.AllowUserToResizeRows = false;
            this.gvCMEOPT.BackgroundColor = System.Drawing.Color.White;
            this.gvCMEOPT.ColumnHeadersVisible = false;
            this.gvCMEOPT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvCMEOPT.Location = new System.Drawing.Point(3, 3);
            this.gvCMEOPT.MultiSelect = false;
            this.gvCMEOPT.Name = "gvCMEOPT";
            this.gvCMEOPT.ReadOnly = true;
            this.gvCMEOPT.RowHeadersVisible = false;
            this.gvCMEOPT.RowTemplate.Height = 24;
            this.gvCMEOPT.Size = new System.Drawing.Size(756, 160);
            this.gvCMEOPT.TabIndex = 1;
            this.gvCMEOPT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOPTProductBase_CellContentMouseDown);
            // 
            // gvCMEOPTlist
            // 
            this.gvCMEOPTlist.AllowUserToAddRows = false;
            this.gvCMEOPTlist.AllowUserToDeleteRows = false;
            this.gvCMEOPTlist.AllowUserToResizeRows = false;
            this.gvCMEOPTlist.BackgroundColor = System.Drawing.Color.White;
            this.gvCMEOPTlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCMEOPTlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCMEOPTlist.Location = new System.Drawing.Point(3, 163);
            this.gvCMEOPTlist.MultiSelect = false;
            this.gvCMEOPTlist.Name = "gvCMEOPTlist";
            this.gvCMEOPTlist.ReadOnly = true;
            this.gvCMEOPTlist.RowHeadersVisible = false;
            this.gvCMEOPTlist.RowTemplate.Height = 24;
            this.gvCMEOPTlist.Size = new System.Drawing.Size(756, 337);
            this.gvCMEOPTlist.TabIndex = 0;
            this.gvCMEOPTlist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOptionDetailList_CellMouseClick);
            // 
            // tabCBOTOpt
            // 
            this.tabCBOTOpt.Controls.Add(this.gvCBOTOPTlist);
            this.tabCBOTOpt.Controls.Add(this.gvCBOTOPT);
            this.tabCBOTOpt.Location = new System.Drawing.Point(4, 22);
            this.tabCBOTOpt.Name = "tabCBOTOpt";
            this.tabCBOTOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tabCBOTOpt.Size = new System.Drawing.Size(762, 503);
            this.tabCBOTOpt.TabIndex = 3;
            this.tabCBOTOpt.Text = "CBOT";
            this.tabCBOTOpt.UseVisualStyleBackColor = true;
            // 
            // gvCBOTOPT
            // 
            this.gvCBOTOPT.AllowUserToAddRows = false;
            this.gvCBOTOPT.AllowUserToDeleteRows = false;
            this.gvCBOTOPT.AllowUserToResizeColumns = false;
            this.gvCBOTOPT.AllowUserToResizeRows = false;
            this.gvCBOTOPT.BackgroundColor = System.Drawing.Color.White;
            this.gvCBOTOPT.ColumnHeadersVisible = false;
            this.gvCBOTOPT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvCBOTOPT.Location = new System.Drawing.Point(3, 3);
            this.gvCBOTOPT.MultiSelect = false;
            this.gvCBOTOPT.Name = "gvCBOTOPT";
            this.gvCBOTOPT.ReadOnly = true;
            this.gvCBOTOPT.RowHeadersVisible = false;
            this.gvCBOTOPT.RowTemplate.Height = 24;
            this.gvCBOTOPT.Size = new System.Drawing.Size(756, 160);
            this.gvCBOTOPT.TabIndex = 1;
            this.gvCBOTOPT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOPTProductBase_CellContentMouseDown);
            // 
            // gvCBOTOPTlist
            // 
            this.gvCBOTOPTlist.AllowUserToAddRows = false;
            this.gvCBOTOPTlist.AllowUserToDeleteRows = false;
            this.gvCBOTOPTlist.AllowUserToResizeRows = false;
            this.gvCBOTOPTlist.BackgroundColor = System.Drawing.Color.White;
            this.gvCBOTOPTlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvCBOTOPTlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvCBOTOPTlist.Location = new System.Drawing.Point(3, 163);
            this.gvCBOTOPTlist.MultiSelect = false;
            this.gvCBOTOPTlist.Name = "gvCBOTOPTlist";
            this.gvCBOTOPTlist.ReadOnly = true;
            this.gvCBOTOPTlist.RowHeadersVisible = false;
            this.gvCBOTOPTlist.RowTemplate.Height = 24;
            this.gvCBOTOPTlist.Size = new System.Drawing.Size(756, 337);
            this.gvCBOTOPTlist.TabIndex = 0;
            this.gvCBOTOPTlist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOptionDetailList_CellMouseClick);
            // 
            // tabEUREXOpt
            // 
            this.tabEUREXOpt.Controls.Add(this.gvEUREXOPTlist);
            this.tabEUREXOpt.Controls.Add(this.gvEUREXOPT);
            this.tabEUREXOpt.Location = new System.Drawing.Point(4, 22);
            this.tabEUREXOpt.Name = "tabEUREXOpt";
            this.tabEUREXOpt.Padding = new System.Windows.Forms.Padding(3);
            this.tabEUREXOpt.Size = new System.Drawing.Size(762, 503);
            this.tabEUREXOpt.TabIndex = 4;
            this.tabEUREXOpt.Text = "EUREX";
            this.tabEUREXOpt.UseVisualStyleBackColor = true;
            // 
            // gvEUREXOPT
            // 
            this.gvEUREXOPT.AllowUserToAddRows = false;
            this.gvEUREXOPT.AllowUserToDeleteRows = false;
            this.gvEUREXOPT.AllowUserToResizeColumns = false;
            this.gvEUREXOPT.AllowUserToResizeRows = false;
            this.gvEUREXOPT.BackgroundColor = System.Drawing.Color.White;
            this.gvEUREXOPT.ColumnHeadersVisible = false;
            this.gvEUREXOPT.Dock = System.Windows.Forms.DockStyle.Top;
            this.gvEUREXOPT.Location = new System.Drawing.Point(3, 3);
            this.gvEUREXOPT.MultiSelect = false;
            this.gvEUREXOPT.Name = "gvEUREXOPT";
            this.gvEUREXOPT.ReadOnly = true;
            this.gvEUREXOPT.RowHeadersVisible = false;
            this.gvEUREXOPT.RowTemplate.Height = 24;
            this.gvEUREXOPT.Size = new System.Drawing.Size(756, 160);
            this.gvEUREXOPT.TabIndex = 1;
            this.gvEUREXOPT.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOPTProductBase_CellContentMouseDown);
            // 
            // gvEUREXOPTlist
            // 
            this.gvEUREXOPTlist.AllowUserToAddRows = false;
            this.gvEUREXOPTlist.AllowUserToDeleteRows = false;
            this.gvEUREXOPTlist.AllowUserToResizeRows = false;
            this.gvEUREXOPTlist.BackgroundColor = System.Drawing.Color.White;
            this.gvEUREXOPTlist.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvEUREXOPTlist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvEUREXOPTlist.Location = new System.Drawing.Point(3, 163);
            this.gvEUREXOPTlist.MultiSelect = false;
            this.gvEUREXOPTlist.Name = "gvEUREXOPTlist";
            this.gvEUREXOPTlist.ReadOnly = true;
            this.gvEUREXOPTlist.RowHeadersVisible = false;
            this.gvEUREXOPTlist.RowTemplate.Height = 24;
            this.gvEUREXOPTlist.Size = new System.Drawing.Size(756, 337);
            this.gvEUREXOPTlist.TabIndex = 0;
            this.gvEUREXOPTlist.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ForeignOptionDetailList_CellMouseClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "月份";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewButtonColumn6
            // 
            this.dataGridViewButtonColumn6.HeaderText = "買權";
            this.dataGridViewButtonColumn6.Name = "dataGridViewButtonColumn6";
            this.dataGridViewButtonColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "履約價";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "賣權";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // frmCommodity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabArea);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCommodity";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品選擇";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCommodity_FormClosed);
            this.Load += new System.EventHandler(this.frmCommodity_Load);
            this.Shown += new System.EventHandler(this.frmCommodity_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCommodity_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmCommodity_KeyUp);
            this.tabArea.ResumeLayout(false);
            this.tabTimex.ResumeLayout(false);
            this.tabComm.ResumeLayout(false);
            this.tab6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv6List_F)).EndInit();
            this.tab0.ResumeLayout(false);
            this.splitContainer0.Panel1.ResumeLayout(false);
            this.splitContainer0.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer0)).EndInit();
            this.splitContainer0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv0List)).EndInit();
            this.tab1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv1List)).EndInit();
            this.tab2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv2List)).EndInit();
            this.tab3.ResumeLayout(false);
            this.tlpStkFut.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv3List)).EndInit();
            this.tab4.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv4List)).EndInit();
            this.tab5.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv5List)).EndInit();
            this.tab7.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv7List)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv7Feet)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabForeign.ResumeLayout(false);
            this.tabCommF.ResumeLayout(false);
            this.tabSGX.ResumeLayout(false);
            this.splitContainerSGX.Panel1.ResumeLayout(false);
            this.splitContainerSGX.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerSGX)).EndInit();
            this.splitContainerSGX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSGX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvSGXList)).EndInit();
            this.tabHKFE.ResumeLayout(false);
            this.splitContainerHKFE.Panel1.ResumeLayout(false);
            this.splitContainerHKFE.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerHKFE)).EndInit();
            this.splitContainerHKFE.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEList)).EndInit();
            this.tabCME.ResumeLayout(false);
            this.splitContainerCME.Panel1.ResumeLayout(false);
            this.splitContainerCME.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCME)).EndInit();
            this.splitContainerCME.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEList)).EndInit();
            this.tabCBOT.ResumeLayout(false);
            this.splitContainerCBOT.Panel1.ResumeLayout(false);
            this.splitContainerCBOT.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerCBOT)).EndInit();
            this.splitContainerCBOT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTList)).EndInit();
            this.tabEUREX.ResumeLayout(false);
            this.splitContainerEUREX.Panel1.ResumeLayout(false);
            this.splitContainerEUREX.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerEUREX)).EndInit();
            this.splitContainerEUREX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXList)).EndInit();
            this.tabICE.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvICE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICEList)).EndInit();
            this.tabICEEU.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_EU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_EUList)).EndInit();
            this.tabTOCOM.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvTOCOM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTOCOMList)).EndInit();
            this.tabJPX.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvJPX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvJPXList)).EndInit();
            this.tabENXT.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvENTX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvENTXList)).EndInit();
            this.tabCFE.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCFE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCFEList)).EndInit();
            this.tabICESG.ResumeLayout(false);
            this.splitContainerICESG.Panel1.ResumeLayout(false);
            this.splitContainerICESG.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerICESG)).EndInit();
            this.splitContainerICESG.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_SG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvICE_SGList)).EndInit();
            this.tabKRX.ResumeLayout(false);
            this.splitContainerKRX.Panel1.ResumeLayout(false);
            this.splitContainerKRX.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerKRX)).EndInit();
            this.splitContainerKRX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvKRX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvKRXList)).EndInit();
            this.tabTFEX.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvTFEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTFEXList)).EndInit();
            this.tabLME.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvLME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLMEList)).EndInit();
            this.tabForeignOPT.ResumeLayout(false);
            this.tabCommO.ResumeLayout(false);
            this.tabSGXOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvSGXOPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.tabHKFEOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEOPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvHKFEOPTList)).EndInit();
            this.tabCMEOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEOPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCMEOPTlist)).EndInit();
            this.tabCBOTOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTOPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCBOTOPTlist)).EndInit();
            this.tabEUREXOpt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXOPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvEUREXOPTlist)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
