namespace ZalnoDor
{
    partial class frmLinkTrade
    {
        #region Windows Form 設計工具產生的程式碼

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
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tlp4.SuspendLayout();
            this.tlp3.SuspendLayout();
            this.tlp2.SuspendLayout();
            this.tlp1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlp1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlp2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlp3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tlp4, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1160, 600);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.labTool);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.cboAccounts);
            this.panel1.Controls.Add(this.btnSwitch);
            this.panel1.Controls.Add(this.rb_afterOrd);
            this.panel1.Controls.Add(this.rb_afterTx);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 594);
            this.panel1.TabIndex = 0;
            // 
            // labTool
            // 
            this.labTool.AutoSize = true;
            this.labTool.Location = new System.Drawing.Point(3, 0);
            this.labTool.Name = "labTool";
            this.labTool.Size = new System.Drawing.Size(0, 12);
            this.labTool.TabIndex = 0;
            this.labTool.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 8);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "帳號";
            // 
            // cboAccounts
            // 
            this.cboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccounts.FormattingEnabled = true;
            this.cboAccounts.Location = new System.Drawing.Point(38, 4);
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.Size = new System.Drawing.Size(153, 20);
            this.cboAccounts.TabIndex = 2;
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // btnSwitch
            // 
            this.btnSwitch.Location = new System.Drawing.Point(3, 30);
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.Size = new System.Drawing.Size(188, 28);
            this.btnSwitch.TabIndex = 3;
            this.btnSwitch.Text = "啟動";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            // 
            // rb_afterOrd
            // 
            this.rb_afterOrd.AutoSize = true;
            this.rb_afterOrd.Checked = true;
            this.rb_afterOrd.Location = new System.Drawing.Point(6, 64);
            this.rb_afterOrd.Name = "rb_afterOrd";
            this.rb_afterOrd.Size = new System.Drawing.Size(83, 16);
            this.rb_afterOrd.TabIndex = 4;
            this.rb_afterOrd.TabStop = true;
            this.rb_afterOrd.Text = "委託後連動";
            this.rb_afterOrd.UseVisualStyleBackColor = true;
            // 
            // rb_afterTx
            // 
            this.rb_afterTx.AutoSize = true;
            this.rb_afterTx.Location = new System.Drawing.Point(100, 64);
            this.rb_afterTx.Name = "rb_afterTx";
            this.rb_afterTx.Size = new System.Drawing.Size(83, 16);
            this.rb_afterTx.TabIndex = 5;
            this.rb_afterTx.Text = "成交後連動";
            this.rb_afterTx.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llSelectComID0);
            this.groupBox1.Controls.Add(this.chkEnable0);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.udRateQty0);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.udRateTick0);
            this.groupBox1.Controls.Add(this.rbSameSide0);
            this.groupBox1.Controls.Add(this.rbDiffSide0);
            this.groupBox1.Location = new System.Drawing.Point(3, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(188, 96);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商品一";
            // 
            // llSelectComID0
            // 
            this.llSelectComID0.AutoSize = true;
            this.llSelectComID0.Location = new System.Drawing.Point(6, 20);
            this.llSelectComID0.Name = "llSelectComID0";
            this.llSelectComID0.Size = new System.Drawing.Size(53, 12);
            this.llSelectComID0.TabIndex = 0;
            this.llSelectComID0.TabStop = true;
            this.llSelectComID0.Text = "選取商品";
            this.llSelectComID0.Click += new System.EventHandler(this.llSelectComID0_Click);
            // 
            // chkEnable0
            // 
            this.chkEnable0.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnable0.Checked = true;
            this.chkEnable0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable0.Location = new System.Drawing.Point(156, 14);
            this.chkEnable0.Name = "chkEnable0";
            this.chkEnable0.Size = new System.Drawing.Size(26, 22);
            this.chkEnable0.TabIndex = 1;
            this.chkEnable0.Text = "X";
            this.chkEnable0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEnable0.UseVisualStyleBackColor = true;
            this.chkEnable0.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "比例";
            // 
            // udRateQty0
            // 
            this.udRateQty0.Location = new System.Drawing.Point(38, 40);
            this.udRateQty0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty0.Name = "udRateQty0";
            this.udRateQty0.Size = new System.Drawing.Size(48, 22);
            this.udRateQty0.TabIndex = 3;
            this.udRateQty0.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty0.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(96, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 4;
            this.label6.Text = "檔次";
            // 
            // udRateTick0
            // 
            this.udRateTick0.Location = new System.Drawing.Point(128, 40);
            this.udRateTick0.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udRateTick0.Name = "udRateTick0";
            this.udRateTick0.Size = new System.Drawing.Size(48, 22);
            this.udRateTick0.TabIndex = 5;
            this.udRateTick0.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // rbSameSide0
            // 
            this.rbSameSide0.AutoSize = true;
            this.rbSameSide0.Checked = true;
            this.rbSameSide0.Location = new System.Drawing.Point(6, 70);
            this.rbSameSide0.Name = "rbSameSide0";
            this.rbSameSide0.Size = new System.Drawing.Size(47, 16);
            this.rbSameSide0.TabIndex = 6;
            this.rbSameSide0.TabStop = true;
            this.rbSameSide0.Text = "同向";
            this.rbSameSide0.UseVisualStyleBackColor = true;
            // 
            // rbDiffSide0
            // 
            this.rbDiffSide0.AutoSize = true;
            this.rbDiffSide0.Location = new System.Drawing.Point(70, 70);
            this.rbDiffSide0.Name = "rbDiffSide0";
            this.rbDiffSide0.Size = new System.Drawing.Size(47, 16);
            this.rbDiffSide0.TabIndex = 7;
            this.rbDiffSide0.Text = "反向";
            this.rbDiffSide0.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.llSelectComID1);
            this.groupBox2.Controls.Add(this.chkEnable1);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.udRateQty1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.udRateTick1);
            this.groupBox2.Controls.Add(this.rbSameSide1);
            this.groupBox2.Controls.Add(this.rbDiffSide1);
            this.groupBox2.Location = new System.Drawing.Point(3, 186);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(188, 96);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "商品二";
            // 
            // llSelectComID1
            // 
            this.llSelectComID1.AutoSize = true;
            this.llSelectComID1.Location = new System.Drawing.Point(6, 20);
            this.llSelectComID1.Name = "llSelectComID1";
            this.llSelectComID1.Size = new System.Drawing.Size(53, 12);
            this.llSelectComID1.TabIndex = 0;
            this.llSelectComID1.TabStop = true;
            this.llSelectComID1.Text = "選取商品";
            this.llSelectComID1.Click += new System.EventHandler(this.llSelectComID1_Click);
            // 
            // chkEnable1
            // 
            this.chkEnable1.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnable1.Checked = true;
            this.chkEnable1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable1.Location = new System.Drawing.Point(156, 14);
            this.chkEnable1.Name = "chkEnable1";
            this.chkEnable1.Size = new System.Drawing.Size(26, 22);
            this.chkEnable1.TabIndex = 1;
            this.chkEnable1.Text = "X";
            this.chkEnable1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEnable1.UseVisualStyleBackColor = true;
            this.chkEnable1.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "比例";
            // 
            // udRateQty1
            // 
            this.udRateQty1.Location = new System.Drawing.Point(38, 40);
            this.udRateQty1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty1.Name = "udRateQty1";
            this.udRateQty1.Size = new System.Drawing.Size(48, 22);
            this.udRateQty1.TabIndex = 3;
            this.udRateQty1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty1.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(96, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "檔次";
            // 
            // udRateTick1
            // 
            this.udRateTick1.Location = new System.Drawing.Point(128, 40);
            this.udRateTick1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udRateTick1.Name = "udRateTick1";
            this.udRateTick1.Size = new System.Drawing.Size(48, 22);
            this.udRateTick1.TabIndex = 5;
            this.udRateTick1.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // rbSameSide1
            // 
            this.rbSameSide1.AutoSize = true;
            this.rbSameSide1.Checked = true;
            this.rbSameSide1.Location = new System.Drawing.Point(6, 70);
            this.rbSameSide1.Name = "rbSameSide1";
            this.rbSameSide1.Size = new System.Drawing.Size(47, 16);
            this.rbSameSide1.TabIndex = 6;
            this.rbSameSide1.TabStop = true;
            this.rbSameSide1.Text = "同向";
            this.rbSameSide1.UseVisualStyleBackColor = true;
            // 
            // rbDiffSide1
            // 
            this.rbDiffSide1.AutoSize = true;
            this.rbDiffSide1.Location = new System.Drawing.Point(70, 70);
            this.rbDiffSide1.Name = "rbDiffSide1";
            this.rbDiffSide1.Size = new System.Drawing.Size(47, 16);
            this.rbDiffSide1.TabIndex = 7;
            this.rbDiffSide1.Text = "反向";
            this.rbDiffSide1.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.llSelectComID2);
            this.groupBox3.Controls.Add(this.chkEnable2);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.udRateQty2);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.udRateTick2);
            this.groupBox3.Controls.Add(this.rbSameSide2);
            this.groupBox3.Controls.Add(this.rbDiffSide2);
            this.groupBox3.Location = new System.Drawing.Point(3, 286);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(188, 96);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "商品三";
            // 
            // llSelectComID2
            // 
            this.llSelectComID2.AutoSize = true;
            this.llSelectComID2.Location = new System.Drawing.Point(6, 20);
            this.llSelectComID2.Name = "llSelectComID2";
            this.llSelectComID2.Size = new System.Drawing.Size(53, 12);
            this.llSelectComID2.TabIndex = 0;
            this.llSelectComID2.TabStop = true;
            this.llSelectComID2.Text = "選取商品";
            this.llSelectComID2.Click += new System.EventHandler(this.llSelectComID2_Click);
            // 
            // chkEnable2
            // 
            this.chkEnable2.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnable2.Checked = true;
            this.chkEnable2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable2.Location = new System.Drawing.Point(156, 14);
            this.chkEnable2.Name = "chkEnable2";
            this.chkEnable2.Size = new System.Drawing.Size(26, 22);
            this.chkEnable2.TabIndex = 1;
            this.chkEnable2.Text = "X";
            this.chkEnable2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEnable2.UseVisualStyleBackColor = true;
            this.chkEnable2.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 44);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "比例";
            // 
            // udRateQty2
            // 
            this.udRateQty2.Location = new System.Drawing.Point(38, 40);
            this.udRateQty2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty2.Name = "udRateQty2";
            this.udRateQty2.Size = new System.Drawing.Size(48, 22);
            this.udRateQty2.TabIndex = 3;
            this.udRateQty2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty2.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(96, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "檔次";
            // 
            // udRateTick2
            // 
            this.udRateTick2.Location = new System.Drawing.Point(128, 40);
            this.udRateTick2.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udRateTick2.Name = "udRateTick2";
            this.udRateTick2.Size = new System.Drawing.Size(48, 22);
            this.udRateTick2.TabIndex = 5;
            this.udRateTick2.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // rbSameSide2
            // 
            this.rbSameSide2.AutoSize = true;
            this.rbSameSide2.Checked = true;
            this.rbSameSide2.Location = new System.Drawing.Point(6, 70);
            this.rbSameSide2.Name = "rbSameSide2";
            this.rbSameSide2.Size = new System.Drawing.Size(47, 16);
            this.rbSameSide2.TabIndex = 6;
            this.rbSameSide2.TabStop = true;
            this.rbSameSide2.Text = "同向";
            this.rbSameSide2.UseVisualStyleBackColor = true;
            // 
            // rbDiffSide2
            // 
            this.rbDiffSide2.AutoSize = true;
            this.rbDiffSide2.Location = new System.Drawing.Point(70, 70);
            this.rbDiffSide2.Name = "rbDiffSide2";
            this.rbDiffSide2.Size = new System.Drawing.Size(47, 16);
            this.rbDiffSide2.TabIndex = 7;
            this.rbDiffSide2.Text = "反向";
            this.rbDiffSide2.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.llSelectComID3);
            this.groupBox4.Controls.Add(this.chkEnable3);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.udRateQty3);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.udRateTick3);
            this.groupBox4.Controls.Add(this.rbSameSide3);
            this.groupBox4.Controls.Add(this.rbDiffSide3);
            this.groupBox4.Location = new System.Drawing.Point(3, 386);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(188, 96);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "商品四";
            // 
            // llSelectComID3
            // 
            this.llSelectComID3.AutoSize = true;
            this.llSelectComID3.Location = new System.Drawing.Point(6, 20);
            this.llSelectComID3.Name = "llSelectComID3";
            this.llSelectComID3.Size = new System.Drawing.Size(53, 12);
            this.llSelectComID3.TabIndex = 0;
            this.llSelectComID3.TabStop = true;
            this.llSelectComID3.Text = "選取商品";
            this.llSelectComID3.Click += new System.EventHandler(this.llSelectComID3_Click);
            // 
            // chkEnable3
            // 
            this.chkEnable3.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkEnable3.Checked = true;
            this.chkEnable3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable3.Location = new System.Drawing.Point(156, 14);
            this.chkEnable3.Name = "chkEnable3";
            this.chkEnable3.Size = new System.Drawing.Size(26, 22);
            this.chkEnable3.TabIndex = 1;
            this.chkEnable3.Text = "X";
            this.chkEnable3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkEnable3.UseVisualStyleBackColor = true;
            this.chkEnable3.CheckedChanged += new System.EventHandler(this.chkEnable_CheckedChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 44);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 2;
            this.label18.Text = "比例";
            // 
            // udRateQty3
            // 
            this.udRateQty3.Location = new System.Drawing.Point(38, 40);
            this.udRateQty3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty3.Name = "udRateQty3";
            this.udRateQty3.Size = new System.Drawing.Size(48, 22);
            this.udRateQty3.TabIndex = 3;
            this.udRateQty3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udRateQty3.ValueChanged += new System.EventHandler(this.udRateQty_ValueChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(96, 44);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(29, 12);
            this.label19.TabIndex = 4;
            this.label19.Text = "檔次";
            // 
            // udRateTick3
            // 
            this.udRateTick3.Location = new System.Drawing.Point(128, 40);
            this.udRateTick3.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.udRateTick3.Name = "udRateTick3";
            this.udRateTick3.Size = new System.Drawing.Size(48, 22);
            this.udRateTick3.TabIndex = 5;
            this.udRateTick3.ValueChanged += new System.EventHandler(this.upRateTick_ValueChanged);
            // 
            // rbSameSide3
            // 
            this.rbSameSide3.AutoSize = true;
            this.rbSameSide3.Checked = true;
            this.rbSameSide3.Location = new System.Drawing.Point(6, 70);
            this.rbSameSide3.Name = "rbSameSide3";
            this.rbSameSide3.Size = new System.Drawing.Size(47, 16);
            this.rbSameSide3.TabIndex = 6;
            this.rbSameSide3.TabStop = true;
            this.rbSameSide3.Text = "同向";
            this.rbSameSide3.UseVisualStyleBackColor = true;
            // 
            // rbDiffSide3
            // 
            this.rbDiffSide3.AutoSize = true;
            this.rbDiffSide3.Location = new System.Drawing.Point(70, 70);
            this.rbDiffSide3.Name = "rbDiffSide3";
            this.rbDiffSide3.Size = new System.Drawing.Size(47, 16);
            this.rbDiffSide3.TabIndex = 7;
            this.rbDiffSide3.Text = "反向";
            this.rbDiffSide3.UseVisualStyleBackColor = true;
            // 
            // tlp1
            // 
            this.tlp1.ColumnCount = 4;
            this.tlp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp1.Controls.Add(this.btnHideLeft, 0, 0);
            this.tlp1.Controls.Add(this.labComm0, 1, 0);
            this.tlp1.Controls.Add(this.label20, 0, 1);
            this.tlp1.Controls.Add(this.cbPositionEffect0, 1, 1);
            this.tlp1.Controls.Add(this.cbTIF0, 2, 1);
            this.tlp1.Controls.Add(this.label21, 0, 2);
            this.tlp1.Controls.Add(this.upQty0, 1, 2);
            this.tlp1.Controls.Add(this.label22, 2, 2);
            this.tlp1.Controls.Add(this.labNetOI0, 3, 2);
            this.tlp1.Controls.Add(this.label23, 0, 3);
            this.tlp1.Controls.Add(this.lab_AvgPrice0, 1, 3);
            this.tlp1.Controls.Add(this.label24, 2, 3);
            this.tlp1.Controls.Add(this.lab_OpenGL0, 3, 3);
            this.tlp1.Controls.Add(this.dgvTradeBox0, 0, 4);
            this.tlp1.Controls.Add(this.btnDelBuy0, 0, 5);
            this.tlp1.Controls.Add(this.btnDelSell0, 1, 5);
            this.tlp1.Controls.Add(this.btnDelAll0, 2, 5);
            this.tlp1.SetColumnSpan(this.labComm0, 3);
            this.tlp1.SetColumnSpan(this.cbTIF0, 2);
            this.tlp1.SetColumnSpan(this.dgvTradeBox0, 4);
            this.tlp1.SetColumnSpan(this.btnDelAll0, 2);
            this.tlp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp1.Location = new System.Drawing.Point(201, 1);
            this.tlp1.Margin = new System.Windows.Forms.Padding(1);
            this.tlp1.Name = "tlp1";
            this.tlp1.RowCount = 6;
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp1.Size = new System.Drawing.Size(238, 598);
            this.tlp1.TabIndex = 1;
            // 
            // btnHideLeft
            // 
            this.btnHideLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnHideLeft.Image = global::ZalnoDor.Properties.Resources.tbright;
            this.btnHideLeft.Margin = new System.Windows.Forms.Padding(1);
            this.btnHideLeft.Name = "btnHideLeft";
            this.btnHideLeft.TabIndex = 0;
            this.btnHideLeft.UseVisualStyleBackColor = true;
            this.btnHideLeft.Click += new System.EventHandler(this.btnHideLeft_Click);
            // 
            // labComm0
            // 
            this.labComm0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labComm0.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labComm0.Margin = new System.Windows.Forms.Padding(1);
            this.labComm0.Name = "labComm0";
            this.labComm0.TabIndex = 1;
            this.labComm0.Text = "商品一";
            this.labComm0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label20
            // 
            this.label20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label20.Margin = new System.Windows.Forms.Padding(1);
            this.label20.Name = "label20";
            this.label20.TabIndex = 2;
            this.label20.Text = "倉別";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbPositionEffect0
            // 
            this.cbPositionEffect0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPositionEffect0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect0.FormattingEnabled = true;
            this.cbPositionEffect0.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect0.Margin = new System.Windows.Forms.Padding(1);
            this.cbPositionEffect0.Name = "cbPositionEffect0";
            this.cbPositionEffect0.TabIndex = 3;
            this.cbPositionEffect0.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF0
            // 
            this.cbTIF0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTIF0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF0.FormattingEnabled = true;
            this.cbTIF0.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF0.Margin = new System.Windows.Forms.Padding(1);
            this.cbTIF0.Name = "cbTIF0";
            this.cbTIF0.TabIndex = 4;
            this.cbTIF0.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label21.Margin = new System.Windows.Forms.Padding(1);
            this.label21.Name = "label21";
            this.label21.TabIndex = 5;
            this.label21.Text = "口數";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upQty0
            // 
            this.upQty0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upQty0.Margin = new System.Windows.Forms.Padding(1);
            this.upQty0.Name = "upQty0";
            this.upQty0.TabIndex = 6;
            this.upQty0.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label22
            // 
            this.label22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label22.Margin = new System.Windows.Forms.Padding(1);
            this.label22.Name = "label22";
            this.label22.TabIndex = 7;
            this.label22.Text = "部位";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labNetOI0
            // 
            this.labNetOI0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNetOI0.Margin = new System.Windows.Forms.Padding(1);
            this.labNetOI0.Name = "labNetOI0";
            this.labNetOI0.TabIndex = 8;
            this.labNetOI0.Text = "0";
            this.labNetOI0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNetOI0.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // label23
            // 
            this.label23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label23.Margin = new System.Windows.Forms.Padding(1);
            this.label23.Name = "label23";
            this.label23.TabIndex = 9;
            this.label23.Text = "均價";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_AvgPrice0
            // 
            this.lab_AvgPrice0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_AvgPrice0.Margin = new System.Windows.Forms.Padding(1);
            this.lab_AvgPrice0.Name = "lab_AvgPrice0";
            this.lab_AvgPrice0.TabIndex = 10;
            this.lab_AvgPrice0.Text = "0";
            this.lab_AvgPrice0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Margin = new System.Windows.Forms.Padding(1);
            this.label24.Name = "label24";
            this.label24.TabIndex = 11;
            this.label24.Text = "損益";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_OpenGL0
            // 
            this.lab_OpenGL0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_OpenGL0.Margin = new System.Windows.Forms.Padding(1);
            this.lab_OpenGL0.Name = "lab_OpenGL0";
            this.lab_OpenGL0.TabIndex = 12;
            this.lab_OpenGL0.Text = "0";
            this.lab_OpenGL0.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvTradeBox0
            // 
            this.dgvTradeBox0.AllowUserToAddRows = false;
            this.dgvTradeBox0.AllowUserToDeleteRows = false;
            this.dgvTradeBox0.AllowUserToResizeColumns = false;
            this.dgvTradeBox0.AllowUserToResizeRows = false;
            this.dgvTradeBox0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeBox0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeBox0.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTradeBox0.MultiSelect = false;
            this.dgvTradeBox0.Name = "dgvTradeBox0";
            this.dgvTradeBox0.ReadOnly = true;
            this.dgvTradeBox0.RowHeadersVisible = false;
            this.dgvTradeBox0.RowTemplate.Height = 24;
            this.dgvTradeBox0.ShowCellToolTips = false;
            this.dgvTradeBox0.TabIndex = 13;
            this.dgvTradeBox0.VirtualMode = true;
            this.dgvTradeBox0.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox0.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox0.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox0.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // btnDelBuy0
            // 
            this.btnDelBuy0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelBuy0.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelBuy0.Name = "btnDelBuy0";
            this.btnDelBuy0.TabIndex = 14;
            this.btnDelBuy0.Text = "刪買";
            this.btnDelBuy0.UseVisualStyleBackColor = true;
            this.btnDelBuy0.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnDelSell0
            // 
            this.btnDelSell0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelSell0.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelSell0.Name = "btnDelSell0";
            this.btnDelSell0.TabIndex = 15;
            this.btnDelSell0.Text = "刪賣";
            this.btnDelSell0.UseVisualStyleBackColor = true;
            this.btnDelSell0.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll0
            // 
            this.btnDelAll0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelAll0.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelAll0.Name = "btnDelAll0";
            this.btnDelAll0.TabIndex = 16;
            this.btnDelAll0.Text = "全刪";
            this.btnDelAll0.UseVisualStyleBackColor = true;
            this.btnDelAll0.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // tlp2
            // 
            this.tlp2.ColumnCount = 4;
            this.tlp2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp2.Controls.Add(this.labComm1, 0, 0);
            this.tlp2.Controls.Add(this.label29, 0, 1);
            this.tlp2.Controls.Add(this.cbPositionEffect1, 1, 1);
            this.tlp2.Controls.Add(this.cbTIF1, 2, 1);
            this.tlp2.Controls.Add(this.label30, 0, 2);
            this.tlp2.Controls.Add(this.upQty1, 1, 2);
            this.tlp2.Controls.Add(this.label31, 2, 2);
            this.tlp2.Controls.Add(this.labNetOI1, 3, 2);
            this.tlp2.Controls.Add(this.label32, 0, 3);
            this.tlp2.Controls.Add(this.lab_AvgPrice1, 1, 3);
            this.tlp2.Controls.Add(this.label33, 2, 3);
            this.tlp2.Controls.Add(this.lab_OpenGL1, 3, 3);
            this.tlp2.Controls.Add(this.dgvTradeBox1, 0, 4);
            this.tlp2.Controls.Add(this.btnDelBuy1, 0, 5);
            this.tlp2.Controls.Add(this.btnDelSell1, 1, 5);
            this.tlp2.Controls.Add(this.btnDelAll1, 2, 5);
            this.tlp2.SetColumnSpan(this.labComm1, 4);
            this.tlp2.SetColumnSpan(this.cbTIF1, 2);
            this.tlp2.SetColumnSpan(this.dgvTradeBox1, 4);
            this.tlp2.SetColumnSpan(this.btnDelAll1, 2);
            this.tlp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp2.Location = new System.Drawing.Point(441, 1);
            this.tlp2.Margin = new System.Windows.Forms.Padding(1);
            this.tlp2.Name = "tlp2";
            this.tlp2.RowCount = 6;
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp2.Size = new System.Drawing.Size(238, 598);
            this.tlp2.TabIndex = 2;
            // 
            // labComm1
            // 
            this.labComm1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labComm1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labComm1.Margin = new System.Windows.Forms.Padding(1);
            this.labComm1.Name = "labComm1";
            this.labComm1.TabIndex = 0;
            this.labComm1.Text = "商品二";
            this.labComm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label29
            // 
            this.label29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label29.Margin = new System.Windows.Forms.Padding(1);
            this.label29.Name = "label29";
            this.label29.TabIndex = 1;
            this.label29.Text = "倉別";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbPositionEffect1
            // 
            this.cbPositionEffect1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPositionEffect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect1.FormattingEnabled = true;
            this.cbPositionEffect1.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect1.Margin = new System.Windows.Forms.Padding(1);
            this.cbPositionEffect1.Name = "cbPositionEffect1";
            this.cbPositionEffect1.TabIndex = 2;
            this.cbPositionEffect1.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF1
            // 
            this.cbTIF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTIF1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF1.FormattingEnabled = true;
            this.cbTIF1.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF1.Margin = new System.Windows.Forms.Padding(1);
            this.cbTIF1.Name = "cbTIF1";
            this.cbTIF1.TabIndex = 3;
            this.cbTIF1.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label30.Margin = new System.Windows.Forms.Padding(1);
            this.label30.Name = "label30";
            this.label30.TabIndex = 4;
            this.label30.Text = "口數";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upQty1
            // 
            this.upQty1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upQty1.Margin = new System.Windows.Forms.Padding(1);
            this.upQty1.Name = "upQty1";
            this.upQty1.TabIndex = 5;
            this.upQty1.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label31
            // 
            this.label31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label31.Margin = new System.Windows.Forms.Padding(1);
            this.label31.Name = "label31";
            this.label31.TabIndex = 6;
            this.label31.Text = "部位";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labNetOI1
            // 
            this.labNetOI1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNetOI1.Margin = new System.Windows.Forms.Padding(1);
            this.labNetOI1.Name = "labNetOI1";
            this.labNetOI1.TabIndex = 7;
            this.labNetOI1.Text = "0";
            this.labNetOI1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNetOI1.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Margin = new System.Windows.Forms.Padding(1);
            this.label32.Name = "label32";
            this.label32.TabIndex = 8;
            this.label32.Text = "均價";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_AvgPrice1
            // 
            this.lab_AvgPrice1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_AvgPrice1.Margin = new System.Windows.Forms.Padding(1);
            this.lab_AvgPrice1.Name = "lab_AvgPrice1";
            this.lab_AvgPrice1.TabIndex = 9;
            this.lab_AvgPrice1.Text = "0";
            this.lab_AvgPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Margin = new System.Windows.Forms.Padding(1);
            this.label33.Name = "label33";
            this.label33.TabIndex = 10;
            this.label33.Text = "損益";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_OpenGL1
            // 
            this.lab_OpenGL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_OpenGL1.Margin = new System.Windows.Forms.Padding(1);
            this.lab_OpenGL1.Name = "lab_OpenGL1";
            this.lab_OpenGL1.TabIndex = 11;
            this.lab_OpenGL1.Text = "0";
            this.lab_OpenGL1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvTradeBox1
            // 
            this.dgvTradeBox1.AllowUserToAddRows = false;
            this.dgvTradeBox1.AllowUserToDeleteRows = false;
            this.dgvTradeBox1.AllowUserToResizeColumns = false;
            this.dgvTradeBox1.AllowUserToResizeRows = false;
            this.dgvTradeBox1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeBox1.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTradeBox1.MultiSelect = false;
            this.dgvTradeBox1.Name = "dgvTradeBox1";
            this.dgvTradeBox1.ReadOnly = true;
            this.dgvTradeBox1.RowHeadersVisible = false;
            this.dgvTradeBox1.RowTemplate.Height = 24;
            this.dgvTradeBox1.ShowCellToolTips = false;
            this.dgvTradeBox1.TabIndex = 12;
            this.dgvTradeBox1.VirtualMode = true;
            this.dgvTradeBox1.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox1.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // btnDelBuy1
            // 
            this.btnDelBuy1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelBuy1.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelBuy1.Name = "btnDelBuy1";
            this.btnDelBuy1.TabIndex = 13;
            this.btnDelBuy1.Text = "刪買";
            this.btnDelBuy1.UseVisualStyleBackColor = true;
            this.btnDelBuy1.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnDelSell1
            // 
            this.btnDelSell1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelSell1.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelSell1.Name = "btnDelSell1";
            this.btnDelSell1.TabIndex = 14;
            this.btnDelSell1.Text = "刪賣";
            this.btnDelSell1.UseVisualStyleBackColor = true;
            this.btnDelSell1.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll1
            // 
            this.btnDelAll1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelAll1.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelAll1.Name = "btnDelAll1";
            this.btnDelAll1.TabIndex = 15;
            this.btnDelAll1.Text = "全刪";
            this.btnDelAll1.UseVisualStyleBackColor = true;
            this.btnDelAll1.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // tlp3
            // 
            this.tlp3.ColumnCount = 4;
            this.tlp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp3.Controls.Add(this.labComm2, 0, 0);
            this.tlp3.Controls.Add(this.label11, 0, 1);
            this.tlp3.Controls.Add(this.cbPositionEffect2, 1, 1);
            this.tlp3.Controls.Add(this.cbTIF2, 2, 1);
            this.tlp3.Controls.Add(this.label4, 0, 2);
            this.tlp3.Controls.Add(this.upQty2, 1, 2);
            this.tlp3.Controls.Add(this.label5, 2, 2);
            this.tlp3.Controls.Add(this.labNetOI2, 3, 2);
            this.tlp3.Controls.Add(this.label7, 0, 3);
            this.tlp3.Controls.Add(this.lab_AvgPrice2, 1, 3);
            this.tlp3.Controls.Add(this.label12, 2, 3);
            this.tlp3.Controls.Add(this.lab_OpenGL2, 3, 3);
            this.tlp3.Controls.Add(this.dgvTradeBox2, 0, 4);
            this.tlp3.Controls.Add(this.btnDelBuy2, 0, 5);
            this.tlp3.Controls.Add(this.btnDelSell2, 1, 5);
            this.tlp3.Controls.Add(this.btnDelAll2, 2, 5);
            this.tlp3.SetColumnSpan(this.labComm2, 4);
            this.tlp3.SetColumnSpan(this.cbTIF2, 2);
            this.tlp3.SetColumnSpan(this.dgvTradeBox2, 4);
            this.tlp3.SetColumnSpan(this.btnDelAll2, 2);
            this.tlp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp3.Location = new System.Drawing.Point(681, 1);
            this.tlp3.Margin = new System.Windows.Forms.Padding(1);
            this.tlp3.Name = "tlp3";
            this.tlp3.RowCount = 6;
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp3.Size = new System.Drawing.Size(238, 598);
            this.tlp3.TabIndex = 3;
            // 
            // labComm2
            // 
            this.labComm2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labComm2.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labComm2.Margin = new System.Windows.Forms.Padding(1);
            this.labComm2.Name = "labComm2";
            this.labComm2.TabIndex = 0;
            this.labComm2.Text = "商品三";
            this.labComm2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Margin = new System.Windows.Forms.Padding(1);
            this.label11.Name = "label11";
            this.label11.TabIndex = 1;
            this.label11.Text = "倉別";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbPositionEffect2
            // 
            this.cbPositionEffect2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPositionEffect2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect2.FormattingEnabled = true;
            this.cbPositionEffect2.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect2.Margin = new System.Windows.Forms.Padding(1);
            this.cbPositionEffect2.Name = "cbPositionEffect2";
            this.cbPositionEffect2.TabIndex = 2;
            this.cbPositionEffect2.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF2
            // 
            this.cbTIF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTIF2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF2.FormattingEnabled = true;
            this.cbTIF2.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF2.Margin = new System.Windows.Forms.Padding(1);
            this.cbTIF2.Name = "cbTIF2";
            this.cbTIF2.TabIndex = 3;
            this.cbTIF2.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Margin = new System.Windows.Forms.Padding(1);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            this.label4.Text = "口數";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upQty2
            // 
            this.upQty2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upQty2.Margin = new System.Windows.Forms.Padding(1);
            this.upQty2.Name = "upQty2";
            this.upQty2.TabIndex = 5;
            this.upQty2.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Margin = new System.Windows.Forms.Padding(1);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Text = "部位";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labNetOI2
            // 
            this.labNetOI2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNetOI2.Margin = new System.Windows.Forms.Padding(1);
            this.labNetOI2.Name = "labNetOI2";
            this.labNetOI2.TabIndex = 7;
            this.labNetOI2.Text = "0";
            this.labNetOI2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNetOI2.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Margin = new System.Windows.Forms.Padding(1);
            this.label7.Name = "label7";
            this.label7.TabIndex = 8;
            this.label7.Text = "均價";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_AvgPrice2
            // 
            this.lab_AvgPrice2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_AvgPrice2.Margin = new System.Windows.Forms.Padding(1);
            this.lab_AvgPrice2.Name = "lab_AvgPrice2";
            this.lab_AvgPrice2.TabIndex = 9;
            this.lab_AvgPrice2.Text = "0";
            this.lab_AvgPrice2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Margin = new System.Windows.Forms.Padding(1);
            this.label12.Name = "label12";
            this.label12.TabIndex = 10;
            this.label12.Text = "損益";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_OpenGL2
            // 
            this.lab_OpenGL2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_OpenGL2.Margin = new System.Windows.Forms.Padding(1);
            this.lab_OpenGL2.Name = "lab_OpenGL2";
            this.lab_OpenGL2.TabIndex = 11;
            this.lab_OpenGL2.Text = "0";
            this.lab_OpenGL2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvTradeBox2
            // 
            this.dgvTradeBox2.AllowUserToAddRows = false;
            this.dgvTradeBox2.AllowUserToDeleteRows = false;
            this.dgvTradeBox2.AllowUserToResizeColumns = false;
            this.dgvTradeBox2.AllowUserToResizeRows = false;
            this.dgvTradeBox2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeBox2.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTradeBox2.MultiSelect = false;
            this.dgvTradeBox2.Name = "dgvTradeBox2";
            this.dgvTradeBox2.ReadOnly = true;
            this.dgvTradeBox2.RowHeadersVisible = false;
            this.dgvTradeBox2.RowTemplate.Height = 24;
            this.dgvTradeBox2.ShowCellToolTips = false;
            this.dgvTradeBox2.TabIndex = 12;
            this.dgvTradeBox2.VirtualMode = true;
            this.dgvTradeBox2.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox2.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // btnDelBuy2
            // 
            this.btnDelBuy2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelBuy2.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelBuy2.Name = "btnDelBuy2";
            this.btnDelBuy2.TabIndex = 13;
            this.btnDelBuy2.Text = "刪買";
            this.btnDelBuy2.UseVisualStyleBackColor = true;
            this.btnDelBuy2.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnDelSell2
            // 
            this.btnDelSell2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelSell2.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelSell2.Name = "btnDelSell2";
            this.btnDelSell2.TabIndex = 14;
            this.btnDelSell2.Text = "刪賣";
            this.btnDelSell2.UseVisualStyleBackColor = true;
            this.btnDelSell2.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll2
            // 
            this.btnDelAll2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelAll2.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelAll2.Name = "btnDelAll2";
            this.btnDelAll2.TabIndex = 15;
            this.btnDelAll2.Text = "全刪";
            this.btnDelAll2.UseVisualStyleBackColor = true;
            this.btnDelAll2.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // tlp4
            // 
            this.tlp4.ColumnCount = 4;
            this.tlp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp4.Controls.Add(this.labComm3, 0, 0);
            this.tlp4.Controls.Add(this.label13, 0, 1);
            this.tlp4.Controls.Add(this.cbPositionEffect3, 1, 1);
            this.tlp4.Controls.Add(this.cbTIF3, 2, 1);
            this.tlp4.Controls.Add(this.label14, 0, 2);
            this.tlp4.Controls.Add(this.upQty3, 1, 2);
            this.tlp4.Controls.Add(this.label15, 2, 2);
            this.tlp4.Controls.Add(this.labNetOI3, 3, 2);
            this.tlp4.Controls.Add(this.label16, 0, 3);
            this.tlp4.Controls.Add(this.lab_AvgPrice3, 1, 3);
            this.tlp4.Controls.Add(this.label17, 2, 3);
            this.tlp4.Controls.Add(this.lab_OpenGL3, 3, 3);
            this.tlp4.Controls.Add(this.dgvTradeBox3, 0, 4);
            this.tlp4.Controls.Add(this.btnDelBuy3, 0, 5);
            this.tlp4.Controls.Add(this.btnDelSell3, 1, 5);
            this.tlp4.Controls.Add(this.btnDelAll3, 2, 5);
            this.tlp4.SetColumnSpan(this.labComm3, 4);
            this.tlp4.SetColumnSpan(this.cbTIF3, 2);
            this.tlp4.SetColumnSpan(this.dgvTradeBox3, 4);
            this.tlp4.SetColumnSpan(this.btnDelAll3, 2);
            this.tlp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp4.Location = new System.Drawing.Point(921, 1);
            this.tlp4.Margin = new System.Windows.Forms.Padding(1);
            this.tlp4.Name = "tlp4";
            this.tlp4.RowCount = 6;
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlp4.Size = new System.Drawing.Size(238, 598);
            this.tlp4.TabIndex = 4;
            // 
            // labComm3
            // 
            this.labComm3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labComm3.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.labComm3.Margin = new System.Windows.Forms.Padding(1);
            this.labComm3.Name = "labComm3";
            this.labComm3.TabIndex = 0;
            this.labComm3.Text = "商品四";
            this.labComm3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Margin = new System.Windows.Forms.Padding(1);
            this.label13.Name = "label13";
            this.label13.TabIndex = 1;
            this.label13.Text = "倉別";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbPositionEffect3
            // 
            this.cbPositionEffect3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPositionEffect3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect3.FormattingEnabled = true;
            this.cbPositionEffect3.Items.AddRange(new object[] {
            "自動",
            "當沖"});
            this.cbPositionEffect3.Margin = new System.Windows.Forms.Padding(1);
            this.cbPositionEffect3.Name = "cbPositionEffect3";
            this.cbPositionEffect3.TabIndex = 2;
            this.cbPositionEffect3.SelectedIndexChanged += new System.EventHandler(this.cbPositionEffect_SelectedIndexChanged);
            // 
            // cbTIF3
            // 
            this.cbTIF3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTIF3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF3.FormattingEnabled = true;
            this.cbTIF3.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF3.Margin = new System.Windows.Forms.Padding(1);
            this.cbTIF3.Name = "cbTIF3";
            this.cbTIF3.TabIndex = 3;
            this.cbTIF3.SelectedIndexChanged += new System.EventHandler(this.cbTIF_SelectedIndexChanged);
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Margin = new System.Windows.Forms.Padding(1);
            this.label14.Name = "label14";
            this.label14.TabIndex = 4;
            this.label14.Text = "口數";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // upQty3
            // 
            this.upQty3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upQty3.Margin = new System.Windows.Forms.Padding(1);
            this.upQty3.Name = "upQty3";
            this.upQty3.TabIndex = 5;
            this.upQty3.ValueChanged += new System.EventHandler(this.upQty_ValueChanged);
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Margin = new System.Windows.Forms.Padding(1);
            this.label15.Name = "label15";
            this.label15.TabIndex = 6;
            this.label15.Text = "部位";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labNetOI3
            // 
            this.labNetOI3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labNetOI3.Margin = new System.Windows.Forms.Padding(1);
            this.labNetOI3.Name = "labNetOI3";
            this.labNetOI3.TabIndex = 7;
            this.labNetOI3.Text = "0";
            this.labNetOI3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labNetOI3.TextChanged += new System.EventHandler(this.labNetOI_TextChanged);
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Margin = new System.Windows.Forms.Padding(1);
            this.label16.Name = "label16";
            this.label16.TabIndex = 8;
            this.label16.Text = "均價";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_AvgPrice3
            // 
            this.lab_AvgPrice3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_AvgPrice3.Margin = new System.Windows.Forms.Padding(1);
            this.lab_AvgPrice3.Name = "lab_AvgPrice3";
            this.lab_AvgPrice3.TabIndex = 9;
            this.lab_AvgPrice3.Text = "0";
            this.lab_AvgPrice3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label17.Margin = new System.Windows.Forms.Padding(1);
            this.label17.Name = "label17";
            this.label17.TabIndex = 10;
            this.label17.Text = "損益";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_OpenGL3
            // 
            this.lab_OpenGL3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_OpenGL3.Margin = new System.Windows.Forms.Padding(1);
            this.lab_OpenGL3.Name = "lab_OpenGL3";
            this.lab_OpenGL3.TabIndex = 11;
            this.lab_OpenGL3.Text = "0";
            this.lab_OpenGL3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgvTradeBox3
            // 
            this.dgvTradeBox3.AllowUserToAddRows = false;
            this.dgvTradeBox3.AllowUserToDeleteRows = false;
            this.dgvTradeBox3.AllowUserToResizeColumns = false;
            this.dgvTradeBox3.AllowUserToResizeRows = false;
            this.dgvTradeBox3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTradeBox3.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTradeBox3.MultiSelect = false;
            this.dgvTradeBox3.Name = "dgvTradeBox3";
            this.dgvTradeBox3.ReadOnly = true;
            this.dgvTradeBox3.RowHeadersVisible = false;
            this.dgvTradeBox3.RowTemplate.Height = 24;
            this.dgvTradeBox3.ShowCellToolTips = false;
            this.dgvTradeBox3.TabIndex = 12;
            this.dgvTradeBox3.VirtualMode = true;
            this.dgvTradeBox3.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvTradeBox_CellMouseDown);
            this.dgvTradeBox3.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvTradeBox_CellValueNeeded);
            this.dgvTradeBox3.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvTradeBox_DataError);
            this.dgvTradeBox3.Resize += new System.EventHandler(this.dgvTradeBox_Resize);
            // 
            // btnDelBuy3
            // 
            this.btnDelBuy3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelBuy3.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelBuy3.Name = "btnDelBuy3";
            this.btnDelBuy3.TabIndex = 13;
            this.btnDelBuy3.Text = "刪買";
            this.btnDelBuy3.UseVisualStyleBackColor = true;
            this.btnDelBuy3.Click += new System.EventHandler(this.btnDelBuy_Click);
            // 
            // btnDelSell3
            // 
            this.btnDelSell3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelSell3.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelSell3.Name = "btnDelSell3";
            this.btnDelSell3.TabIndex = 14;
            this.btnDelSell3.Text = "刪賣";
            this.btnDelSell3.UseVisualStyleBackColor = true;
            this.btnDelSell3.Click += new System.EventHandler(this.btnDelSell_Click);
            // 
            // btnDelAll3
            // 
            this.btnDelAll3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDelAll3.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelAll3.Name = "btnDelAll3";
            this.btnDelAll3.TabIndex = 15;
            this.btnDelAll3.Text = "全刪";
            this.btnDelAll3.UseVisualStyleBackColor = true;
            this.btnDelAll3.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // frmLinkTrade
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1160, 600);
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
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tlp4.ResumeLayout(false);
            this.tlp3.ResumeLayout(false);
            this.tlp2.ResumeLayout(false);
            this.tlp1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
