// Filled by the issue: 一般下單 / 下單匣 (frmTraditionTradeBox, frmOrderConfirm) and 組合商品連動下單 (frmLinkTrade)
namespace ZalnoDor
{
    partial class frmLinkTrade
    {
        /// <summary>
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSwitch = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.llSelectComID1 = new System.Windows.Forms.LinkLabel();
            this.llSelectComID0 = new System.Windows.Forms.LinkLabel();
            this.udRateTick0 = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.udRateQty0 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.udRateTick1 = new System.Windows.Forms.NumericUpDown();
            this.udRateQty1 = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.rb_afterOrd = new System.Windows.Forms.RadioButton();
            this.rb_afterTx = new System.Windows.Forms.RadioButton();
            this.tlp4 = new System.Windows.Forms.TableLayoutPanel();
            this.lab_OpenGL3 = new System.Windows.Forms.Label();
            this.lab_AvgPrice3 = new System.Windows.Forms.Label();
            this.labComm3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.dgvTradeBox3 = new ixsaFen.LanverelDataGridView();
            this.cbTIF3 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbPositionEffect3 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.upQty3 = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.labNetOI3 = new System.Windows.Forms.Label();
            this.labTool = new System.Windows.Forms.Label();
            this.btnDelBuy3 = new System.Windows.Forms.Button();
            this.btnDelSell3 = new System.Windows.Forms.Button();
            this.btnDelAll3 = new System.Windows.Forms.Button();
            this.tlp3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelSell2 = new System.Windows.Forms.Button();
            this.btnDelAll2 = new System.Windows.Forms.Button();
            this.labNetOI2 = new System.Windows.Forms.Label();
            this.lab_OpenGL2 = new System.Windows.Forms.Label();
            this.lab_AvgPrice2 = new System.Windows.Forms.Label();
            this.labComm2 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvTradeBox2 = new ixsaFen.LanverelDataGridView();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.upQty2 = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnHideLeft = new System.Windows.Forms.Button();
            this.cbPositionEffect2 = new System.Windows.Forms.ComboBox();
            this.cbTIF2 = new System.Windows.Forms.ComboBox();
            this.btnDelBuy2 = new System.Windows.Forms.Button();
            this.tlp2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelSell1 = new System.Windows.Forms.Button();
            this.btnDelAll1 = new System.Windows.Forms.Button();
            this.labNetOI1 = new System.Windows.Forms.Label();
            this.lab_OpenGL1 = new System.Windows.Forms.Label();
            this.lab_AvgPrice1 = new System.Windows.Forms.Label();
            this.labComm1 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.dgvTradeBox1 = new ixsaFen.LanverelDataGridView();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.upQty1 = new System.Windows.Forms.NumericUpDown();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.cbPositionEffect1 = new System.Windows.Forms.ComboBox();
            this.cbTIF1 = new System.Windows.Forms.ComboBox();
            this.btnDelBuy1 = new System.Windows.Forms.Button();
            this.tlp1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelSell0 = new System.Windows.Forms.Button();
            this.btnDelAll0 = new System.Windows.Forms.Button();
            this.labNetOI0 = new System.Windows.Forms.Label();
            this.lab_OpenGL0 = new System.Windows.Forms.Label();
            this.lab_AvgPrice0 = new System.Windows.Forms.Label();
            this.labComm0 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.dgvTradeBox0 = new ixsaFen.LanverelDataGridView();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.upQty0 = new System.Windows.Forms.NumericUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.cbPositionEffect0 = new System.Windows.Forms.ComboBox();
            this.cbTIF0 = new System.Windows.Forms.ComboBox();
            this.btnDelBuy0 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.udRateTick3 = new System.Windows.Forms.NumericUpDown();
            this.udRateQty3 = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.llSelectComID3 = new System.Windows.Forms.LinkLabel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.udRateTick2 = new System.Windows.Forms.NumericUpDown();
            this.udRateQty2 = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.llSelectComID2 = new System.Windows.Forms.LinkLabel();
            this.rbDiffSide3 = new System.Windows.Forms.RadioButton();
            this.rbSameSide3 = new System.Windows.Forms.RadioButton();
            this.rbDiffSide2 = new System.Windows.Forms.RadioButton();
            this.rbSameSide2 = new System.Windows.Forms.RadioButton();
            this.rbDiffSide1 = new System.Windows.Forms.RadioButton();
            this.rbSameSide1 = new System.Windows.Forms.RadioButton();
            this.chkEnable1 = new System.Windows.Forms.CheckBox();
            this.chkEnable0 = new System.Windows.Forms.CheckBox();
            this.chkEnable3 = new System.Windows.Forms.CheckBox();
            this.chkEnable2 = new System.Windows.Forms.CheckBox();
            this.rbDiffSide0 = new System.Windows.Forms.RadioButton();
            this.rbSameSide0 = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            // 
            // btnSwitch
            // 
            this.btnSwitch.Text = "啟動";
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Name = "groupBox2";
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            // 
            // llSelectComID1
            // 
            this.llSelectComID1.Text = "選取商品";
            this.llSelectComID1.Name = "llSelectComID1";
            this.llSelectComID1.Click += new System.EventHandler(this.llSelectComID1_Click);
            // 
            // llSelectComID0
            // 
            this.llSelectComID0.Text = "選取商品";
            this.llSelectComID0.Name = "llSelectComID0";
            this.llSelectComID0.Click += new System.EventHandler(this.llSelectComID0_Click);
            // 
            // udRateTick0
            // 
            this.udRateTick0.Name = "udRateTick0";
            this.udRateTick0.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // label1
            // 
            this.label1.Name = "label1";
            // 
            // udRateQty0
            // 
            this.udRateQty0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty0.Name = "udRateQty0";
            this.udRateQty0.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label6
            // 
            this.label6.Name = "label6";
            // 
            // udRateTick1
            // 
            this.udRateTick1.Name = "udRateTick1";
            this.udRateTick1.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // udRateQty1
            // 
            this.udRateQty1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty1.Name = "udRateQty1";
            this.udRateQty1.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            // 
            // label2
            // 
            this.label2.Name = "label2";
            // 
            // rb_afterOrd
            // 
            this.rb_afterOrd.Name = "rb_afterOrd";
            // 
            // rb_afterTx
            // 
            this.rb_afterTx.Checked = true;
            this.rb_afterTx.Name = "rb_afterTx";
            // 
            // tlp4
            // 
            this.tlp4.Name = "tlp4";
            // 
            // lab_OpenGL3
            // 
            this.lab_OpenGL3.Name = "lab_OpenGL3";
            // 
            // lab_AvgPrice3
            // 
            this.lab_AvgPrice3.Name = "lab_AvgPrice3";
            // 
            // labComm3
            // 
            this.labComm3.Name = "labComm3";
            // 
            // label13
            // 
            this.label13.Name = "label13";
            // 
            // dgvTradeBox3
            // 
            this.dgvTradeBox3.Name = "dgvTradeBox3";
            this.dgvTradeBox3.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox3.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox3.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // cbTIF3
            // 
            this.cbTIF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF3.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF3.Name = "cbTIF3";
            this.cbTIF3.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Name = "label14";
            // 
            // cbPositionEffect3
            // 
            this.cbPositionEffect3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect3.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect3.Name = "cbPositionEffect3";
            this.cbPositionEffect3.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.Name = "label15";
            // 
            // upQty3
            // 
            this.upQty3.Name = "upQty3";
            this.upQty3.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label16
            // 
            this.label16.Name = "label16";
            // 
            // label17
            // 
            this.label17.Name = "label17";
            // 
            // cboAccounts
            // 
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Name = "label8";
            // 
            // labNetOI3
            // 
            this.labNetOI3.Name = "labNetOI3";
            this.labNetOI3.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // labTool
            // 
            this.labTool.Name = "labTool";
            // 
            // btnDelBuy3
            // 
            this.btnDelBuy3.Name = "btnDelBuy3";
            this.btnDelBuy3.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnDelSell3
            // 
            this.btnDelSell3.Name = "btnDelSell3";
            this.btnDelSell3.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll3
            // 
            this.btnDelAll3.Name = "btnDelAll3";
            this.btnDelAll3.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // tlp3
            // 
            this.tlp3.Name = "tlp3";
            // 
            // btnDelSell2
            // 
            this.btnDelSell2.Name = "btnDelSell2";
            this.btnDelSell2.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll2
            // 
            this.btnDelAll2.Name = "btnDelAll2";
            this.btnDelAll2.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // labNetOI2
            // 
            this.labNetOI2.Name = "labNetOI2";
            this.labNetOI2.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // lab_OpenGL2
            // 
            this.lab_OpenGL2.Name = "lab_OpenGL2";
            // 
            // lab_AvgPrice2
            // 
            this.lab_AvgPrice2.Name = "lab_AvgPrice2";
            // 
            // labComm2
            // 
            this.labComm2.Name = "labComm2";
            // 
            // label11
            // 
            this.label11.Name = "label11";
            // 
            // dgvTradeBox2
            // 
            this.dgvTradeBox2.Name = "dgvTradeBox2";
            this.dgvTradeBox2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox2.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // label4
            // 
            this.label4.Name = "label4";
            // 
            // label5
            // 
            this.label5.Name = "label5";
            // 
            // upQty2
            // 
            this.upQty2.Name = "upQty2";
            this.upQty2.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label7
            // 
            this.label7.Name = "label7";
            // 
            // label12
            // 
            this.label12.Name = "label12";
            // 
            // btnHideLeft
            // 
            this.btnHideLeft.Name = "btnHideLeft";
            this.btnHideLeft.Click += new System.EventHandler(this.btnHideLeft_Click);
            // 
            // cbPositionEffect2
            // 
            this.cbPositionEffect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect2.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect2.Name = "cbPositionEffect2";
            this.cbPositionEffect2.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF2
            // 
            this.cbTIF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF2.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF2.Name = "cbTIF2";
            this.cbTIF2.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // btnDelBuy2
            // 
            this.btnDelBuy2.Name = "btnDelBuy2";
            this.btnDelBuy2.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // tlp2
            // 
            this.tlp2.Name = "tlp2";
            // 
            // btnDelSell1
            // 
            this.btnDelSell1.Name = "btnDelSell1";
            this.btnDelSell1.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll1
            // 
            this.btnDelAll1.Name = "btnDelAll1";
            this.btnDelAll1.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // labNetOI1
            // 
            this.labNetOI1.Name = "labNetOI1";
            this.labNetOI1.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // lab_OpenGL1
            // 
            this.lab_OpenGL1.Name = "lab_OpenGL1";
            // 
            // lab_AvgPrice1
            // 
            this.lab_AvgPrice1.Name = "lab_AvgPrice1";
            // 
            // labComm1
            // 
            this.labComm1.Name = "labComm1";
            // 
            // label29
            // 
            this.label29.Name = "label29";
            // 
            // dgvTradeBox1
            // 
            this.dgvTradeBox1.Name = "dgvTradeBox1";
            this.dgvTradeBox1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox1.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // label30
            // 
            this.label30.Name = "label30";
            // 
            // label31
            // 
            this.label31.Name = "label31";
            // 
            // upQty1
            // 
            this.upQty1.Name = "upQty1";
            this.upQty1.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label32
            // 
            this.label32.Name = "label32";
            // 
            // label33
            // 
            this.label33.Name = "label33";
            // 
            // cbPositionEffect1
            // 
            this.cbPositionEffect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect1.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect1.Name = "cbPositionEffect1";
            this.cbPositionEffect1.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF1
            // 
            this.cbTIF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF1.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF1.Name = "cbTIF1";
            this.cbTIF1.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // btnDelBuy1
            // 
            this.btnDelBuy1.Name = "btnDelBuy1";
            this.btnDelBuy1.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // tlp1
            // 
            this.tlp1.Name = "tlp1";
            // 
            // btnDelSell0
            // 
            this.btnDelSell0.Name = "btnDelSell0";
            this.btnDelSell0.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll0
            // 
            this.btnDelAll0.Name = "btnDelAll0";
            this.btnDelAll0.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // labNetOI0
            // 
            this.labNetOI0.Name = "labNetOI0";
            this.labNetOI0.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // lab_OpenGL0
            // 
            this.lab_OpenGL0.Name = "lab_OpenGL0";
            // 
            // lab_AvgPrice0
            // 
            this.lab_AvgPrice0.Name = "lab_AvgPrice0";
            // 
            // labComm0
            // 
            this.labComm0.Name = "labComm0";
            // 
            // label20
            // 
            this.label20.Name = "label20";
            // 
            // dgvTradeBox0
            // 
            this.dgvTradeBox0.Name = "dgvTradeBox0";
            this.dgvTradeBox0.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox0.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox0.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // label21
            // 
            this.label21.Name = "label21";
            // 
            // label22
            // 
            this.label22.Name = "label22";
            // 
            // upQty0
            // 
            this.upQty0.Name = "upQty0";
            this.upQty0.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label23
            // 
            this.label23.Name = "label23";
            // 
            // label24
            // 
            this.label24.Name = "label24";
            // 
            // cbPositionEffect0
            // 
            this.cbPositionEffect0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect0.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect0.Name = "cbPositionEffect0";
            this.cbPositionEffect0.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF0
            // 
            this.cbTIF0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF0.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF0.Name = "cbTIF0";
            this.cbTIF0.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // btnDelBuy0
            // 
            this.btnDelBuy0.Name = "btnDelBuy0";
            this.btnDelBuy0.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Name = "groupBox4";
            // 
            // udRateTick3
            // 
            this.udRateTick3.Name = "udRateTick3";
            this.udRateTick3.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // udRateQty3
            // 
            this.udRateQty3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty3.Name = "udRateQty3";
            this.udRateQty3.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label18
            // 
            this.label18.Name = "label18";
            // 
            // label19
            // 
            this.label19.Name = "label19";
            // 
            // llSelectComID3
            // 
            this.llSelectComID3.Text = "選取商品";
            this.llSelectComID3.Name = "llSelectComID3";
            this.llSelectComID3.Click += new System.EventHandler(this.llSelectComID3_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Name = "groupBox3";
            // 
            // udRateTick2
            // 
            this.udRateTick2.Name = "udRateTick2";
            this.udRateTick2.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // udRateQty2
            // 
            this.udRateQty2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty2.Name = "udRateQty2";
            this.udRateQty2.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label9
            // 
            this.label9.Name = "label9";
            // 
            // label10
            // 
            this.label10.Name = "label10";
            // 
            // llSelectComID2
            // 
            this.llSelectComID2.Text = "選取商品";
            this.llSelectComID2.Name = "llSelectComID2";
            this.llSelectComID2.Click += new System.EventHandler(this.llSelectComID2_Click);
            // 
            // rbDiffSide3
            // 
            this.rbDiffSide3.Name = "rbDiffSide3";
            // 
            // rbSameSide3
            // 
            this.rbSameSide3.Name = "rbSameSide3";
            // 
            // rbDiffSide2
            // 
            this.rbDiffSide2.Name = "rbDiffSide2";
            // 
            // rbSameSide2
            // 
            this.rbSameSide2.Name = "rbSameSide2";
            // 
            // rbDiffSide1
            // 
            this.rbDiffSide1.Name = "rbDiffSide1";
            // 
            // rbSameSide1
            // 
            this.rbSameSide1.Name = "rbSameSide1";
            // 
            // chkEnable1
            // 
            this.chkEnable1.Checked = true;
            this.chkEnable1.Text = "X";
            this.chkEnable1.Name = "chkEnable1";
            this.chkEnable1.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // chkEnable0
            // 
            this.chkEnable0.Checked = true;
            this.chkEnable0.Text = "X";
            this.chkEnable0.Name = "chkEnable0";
            this.chkEnable0.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // chkEnable3
            // 
            this.chkEnable3.Checked = true;
            this.chkEnable3.Text = "X";
            this.chkEnable3.Name = "chkEnable3";
            this.chkEnable3.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // chkEnable2
            // 
            this.chkEnable2.Checked = true;
            this.chkEnable2.Text = "X";
            this.chkEnable2.Name = "chkEnable2";
            this.chkEnable2.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // rbDiffSide0
            // 
            this.rbDiffSide0.Name = "rbDiffSide0";
            // 
            // rbSameSide0
            // 
            this.rbSameSide0.Name = "rbSameSide0";
            // 
            // frmLinkTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmLinkTrade";
            this.Text = "組合商品連動下單";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLinkTrade_FormClosing);
            this.Load += new System.EventHandler(this.frmLinkTrade_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upQty0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateTick2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udRateQty2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
