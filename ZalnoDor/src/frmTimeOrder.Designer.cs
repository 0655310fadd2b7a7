namespace ZalnoDor
{
    partial class frmTimeOrder
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.llSelectComID = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpOrderTime = new System.Windows.Forms.DateTimePicker();
            this.pnlBS = new System.Windows.Forms.Panel();
            this.rbBuy = new System.Windows.Forms.RadioButton();
            this.rbSell = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.upQty = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.cbTIF = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbOrderType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.upTick = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.upGap = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.labErr = new System.Windows.Forms.Label();
            this.dgvTimeOrder = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrderPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTimeForce = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdComID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdMatchQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdLeaveQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.pnlBS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTick)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upGap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "帳號";
            // 
            // cboAccounts
            // 
            this.cboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccounts.FormattingEnabled = true;
            this.cboAccounts.Location = new System.Drawing.Point(50, 12);
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.Size = new System.Drawing.Size(180, 20);
            this.cboAccounts.TabIndex = 1;
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "商品";
            // 
            // llSelectComID
            // 
            this.llSelectComID.AutoSize = true;
            this.llSelectComID.Location = new System.Drawing.Point(285, 15);
            this.llSelectComID.Name = "llSelectComID";
            this.llSelectComID.Size = new System.Drawing.Size(53, 12);
            this.llSelectComID.TabIndex = 3;
            this.llSelectComID.TabStop = true;
            this.llSelectComID.Text = "選取商品";
            this.llSelectComID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSelectComID_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "時間";
            // 
            // dtpOrderTime
            // 
            this.dtpOrderTime.CustomFormat = "HH:mm:ss";
            this.dtpOrderTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpOrderTime.Location = new System.Drawing.Point(50, 40);
            this.dtpOrderTime.Name = "dtpOrderTime";
            this.dtpOrderTime.ShowUpDown = true;
            this.dtpOrderTime.Size = new System.Drawing.Size(90, 22);
            this.dtpOrderTime.TabIndex = 5;
            // 
            // pnlBS
            // 
            this.pnlBS.Controls.Add(this.rbBuy);
            this.pnlBS.Controls.Add(this.rbSell);
            this.pnlBS.Location = new System.Drawing.Point(150, 38);
            this.pnlBS.Name = "pnlBS";
            this.pnlBS.Size = new System.Drawing.Size(110, 24);
            this.pnlBS.TabIndex = 6;
            // 
            // rbBuy
            // 
            this.rbBuy.AutoSize = true;
            this.rbBuy.Checked = true;
            this.rbBuy.ForeColor = System.Drawing.Color.Red;
            this.rbBuy.Location = new System.Drawing.Point(3, 4);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.Size = new System.Drawing.Size(47, 16);
            this.rbBuy.TabIndex = 0;
            this.rbBuy.TabStop = true;
            this.rbBuy.Text = "買進";
            this.rbBuy.UseVisualStyleBackColor = true;
            // 
            // rbSell
            // 
            this.rbSell.AutoSize = true;
            this.rbSell.ForeColor = System.Drawing.Color.Green;
            this.rbSell.Location = new System.Drawing.Point(56, 4);
            this.rbSell.Name = "rbSell";
            this.rbSell.Size = new System.Drawing.Size(47, 16);
            this.rbSell.TabIndex = 1;
            this.rbSell.Text = "賣出";
            this.rbSell.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(270, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "口數";
            // 
            // upQty
            // 
            this.upQty.Location = new System.Drawing.Point(305, 40);
            this.upQty.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.upQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upQty.Name = "upQty";
            this.upQty.Size = new System.Drawing.Size(55, 22);
            this.upQty.TabIndex = 8;
            this.upQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(370, 43);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "條件";
            // 
            // cbTIF
            // 
            this.cbTIF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF.FormattingEnabled = true;
            this.cbTIF.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF.Location = new System.Drawing.Point(405, 40);
            this.cbTIF.Name = "cbTIF";
            this.cbTIF.Size = new System.Drawing.Size(60, 20);
            this.cbTIF.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 71);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "價格";
            // 
            // cbOrderType
            // 
            this.cbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderType.FormattingEnabled = true;
            this.cbOrderType.Items.AddRange(new object[] {
            "市價",
            "限價(檔數)",
            "限價(價格)"});
            this.cbOrderType.Location = new System.Drawing.Point(50, 68);
            this.cbOrderType.Name = "cbOrderType";
            this.cbOrderType.Size = new System.Drawing.Size(90, 20);
            this.cbOrderType.TabIndex = 12;
            this.cbOrderType.SelectedIndexChanged += new System.EventHandler(this.cbOrderType_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(150, 71);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 13;
            this.label7.Text = "檔數";
            // 
            // upTick
            // 
            this.upTick.Enabled = false;
            this.upTick.Location = new System.Drawing.Point(185, 68);
            this.upTick.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.upTick.Minimum = new decimal(new int[] {
            99,
            0,
            0,
            -2147483648});
            this.upTick.Name = "upTick";
            this.upTick.Size = new System.Drawing.Size(50, 22);
            this.upTick.TabIndex = 14;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(245, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "價格";
            // 
            // txtPrice
            // 
            this.txtPrice.Enabled = false;
            this.txtPrice.Location = new System.Drawing.Point(280, 68);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 22);
            this.txtPrice.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(360, 71);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 17;
            this.label9.Text = "間隔(毫秒)";
            // 
            // upGap
            // 
            this.upGap.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.upGap.Location = new System.Drawing.Point(430, 68);
            this.upGap.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.upGap.Name = "upGap";
            this.upGap.Size = new System.Drawing.Size(60, 22);
            this.upGap.TabIndex = 18;
            this.upGap.ValueChanged += new System.EventHandler(this.upGap_ValueChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "備註";
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(50, 96);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(180, 22);
            this.txtMemo.TabIndex = 20;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(245, 94);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 25);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(325, 94);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(75, 25);
            this.btnDelAll.TabIndex = 22;
            this.btnDelAll.Text = "全部刪除";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // labErr
            // 
            this.labErr.AutoSize = true;
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(12, 126);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(0, 12);
            this.labErr.TabIndex = 23;
            this.labErr.Visible = false;
            // 
            // dgvTimeOrder
            // 
            this.dgvTimeOrder.AllowUserToAddRows = false;
            this.dgvTimeOrder.AllowUserToDeleteRows = false;
            this.dgvTimeOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvTimeOrder.AutoGenerateColumns = false;
            this.dgvTimeOrder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTimeOrder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colSn, this.colOrderTime, this.colComID, this.colBS, this.colQty, this.colOrderType, this.colTick, this.colOrderPrice, this.colTimeForce, this.colMemo});
            this.dgvTimeOrder.Location = new System.Drawing.Point(12, 144);
            this.dgvTimeOrder.Name = "dgvTimeOrder";
            this.dgvTimeOrder.RowHeadersVisible = false;
            this.dgvTimeOrder.RowTemplate.Height = 20;
            this.dgvTimeOrder.Size = new System.Drawing.Size(586, 130);
            this.dgvTimeOrder.TabIndex = 24;
            this.dgvTimeOrder.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTimeOrder_CellContentClick);
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "刪除";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "刪";
            this.colDelete.UseColumnTextForButtonValue = true;
            this.colDelete.Width = 40;
            // 
            // colSn
            // 
            this.colSn.DataPropertyName = "Sn";
            this.colSn.HeaderText = "序號";
            this.colSn.Name = "colSn";
            this.colSn.ReadOnly = true;
            this.colSn.Width = 50;
            // 
            // colOrderTime
            // 
            this.colOrderTime.DataPropertyName = "OrderTime";
            dataGridViewCellStyle1.Format = "HH:mm:ss";
            this.colOrderTime.DefaultCellStyle = dataGridViewCellStyle1;
            this.colOrderTime.HeaderText = "觸發時間";
            this.colOrderTime.Name = "colOrderTime";
            this.colOrderTime.ReadOnly = true;
            this.colOrderTime.Width = 70;
            // 
            // colComID
            // 
            this.colComID.DataPropertyName = "ComID";
            this.colComID.HeaderText = "商品";
            this.colComID.Name = "colComID";
            this.colComID.ReadOnly = true;
            this.colComID.Width = 90;
            // 
            // colBS
            // 
            this.colBS.DataPropertyName = "BS";
            this.colBS.HeaderText = "買賣";
            this.colBS.Name = "colBS";
            this.colBS.ReadOnly = true;
            this.colBS.Width = 40;
            // 
            // colQty
            // 
            this.colQty.DataPropertyName = "Qty";
            this.colQty.HeaderText = "口數";
            this.colQty.Name = "colQty";
            this.colQty.ReadOnly = true;
            this.colQty.Width = 40;
            // 
            // colOrderType
            // 
            this.colOrderType.DataPropertyName = "OrderType";
            this.colOrderType.HeaderText = "類別";
            this.colOrderType.Name = "colOrderType";
            this.colOrderType.ReadOnly = true;
            this.colOrderType.Width = 40;
            // 
            // colTick
            // 
            this.colTick.DataPropertyName = "Tick";
            this.colTick.HeaderText = "檔數";
            this.colTick.Name = "colTick";
            this.colTick.ReadOnly = true;
            this.colTick.Width = 40;
            // 
            // colOrderPrice
            // 
            this.colOrderPrice.DataPropertyName = "OrderPrice";
            this.colOrderPrice.HeaderText = "價格";
            this.colOrderPrice.Name = "colOrderPrice";
            this.colOrderPrice.ReadOnly = true;
            this.colOrderPrice.Width = 60;
            // 
            // colTimeForce
            // 
            this.colTimeForce.DataPropertyName = "TimeForce";
            this.colTimeForce.HeaderText = "條件";
            this.colTimeForce.Name = "colTimeForce";
            this.colTimeForce.ReadOnly = true;
            this.colTimeForce.Width = 40;
            // 
            // colMemo
            // 
            this.colMemo.DataPropertyName = "Memo";
            this.colMemo.HeaderText = "備註";
            this.colMemo.Name = "colMemo";
            this.colMemo.ReadOnly = true;
            this.colMemo.Width = 80;
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrders.AutoGenerateColumns = false;
            this.dgvOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOrdComID, this.colOrdBS, this.colOrdType, this.colOrdPrice, this.colOrdQty, this.colOrdMatchQty, this.colOrdLeaveQty, this.colOrdNo, this.colOrdStatus});
            this.dgvOrders.Location = new System.Drawing.Point(12, 282);
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.ReadOnly = true;
            this.dgvOrders.RowHeadersVisible = false;
            this.dgvOrders.RowTemplate.Height = 20;
            this.dgvOrders.Size = new System.Drawing.Size(586, 130);
            this.dgvOrders.TabIndex = 25;
            // 
            // colOrdComID
            // 
            this.colOrdComID.DataPropertyName = "ComID";
            this.colOrdComID.HeaderText = "商品";
            this.colOrdComID.Name = "colOrdComID";
            this.colOrdComID.ReadOnly = true;
            this.colOrdComID.Width = 90;
            // 
            // colOrdBS
            // 
            this.colOrdBS.DataPropertyName = "BS";
            this.colOrdBS.HeaderText = "買賣";
            this.colOrdBS.Name = "colOrdBS";
            this.colOrdBS.ReadOnly = true;
            this.colOrdBS.Width = 40;
            // 
            // colOrdType
            // 
            this.colOrdType.DataPropertyName = "OrderType";
            this.colOrdType.HeaderText = "類別";
            this.colOrdType.Name = "colOrdType";
            this.colOrdType.ReadOnly = true;
            this.colOrdType.Width = 40;
            // 
            // colOrdPrice
            // 
            this.colOrdPrice.DataPropertyName = "OrderPrice";
            this.colOrdPrice.HeaderText = "委託價";
            this.colOrdPrice.Name = "colOrdPrice";
            this.colOrdPrice.ReadOnly = true;
            this.colOrdPrice.Width = 60;
            // 
            // colOrdQty
            // 
            this.colOrdQty.DataPropertyName = "OrderQty";
            this.colOrdQty.HeaderText = "委託量";
            this.colOrdQty.Name = "colOrdQty";
            this.colOrdQty.ReadOnly = true;
            this.colOrdQty.Width = 50;
            // 
            // colOrdMatchQty
            // 
            this.colOrdMatchQty.DataPropertyName = "MatchQty";
            this.colOrdMatchQty.HeaderText = "成交量";
            this.colOrdMatchQty.Name = "colOrdMatchQty";
            this.colOrdMatchQty.ReadOnly = true;
            this.colOrdMatchQty.Width = 50;
            // 
            // colOrdLeaveQty
            // 
            this.colOrdLeaveQty.DataPropertyName = "LeaveQty";
            this.colOrdLeaveQty.HeaderText = "未成交";
            this.colOrdLeaveQty.Name = "colOrdLeaveQty";
            this.colOrdLeaveQty.ReadOnly = true;
            this.colOrdLeaveQty.Width = 50;
            // 
            // colOrdNo
            // 
            this.colOrdNo.DataPropertyName = "OrderNo";
            this.colOrdNo.HeaderText = "委託書號";
            this.colOrdNo.Name = "colOrdNo";
            this.colOrdNo.ReadOnly = true;
            this.colOrdNo.Width = 70;
            // 
            // colOrdStatus
            // 
            this.colOrdStatus.DataPropertyName = "Status";
            this.colOrdStatus.HeaderText = "狀態";
            this.colOrdStatus.Name = "colOrdStatus";
            this.colOrdStatus.ReadOnly = true;
            this.colOrdStatus.Width = 90;
            // 
            // frmTimeOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(610, 424);
            this.Controls.Add(this.dgvOrders);
            this.Controls.Add(this.dgvTimeOrder);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.btnDelAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.upGap);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.upTick);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbOrderType);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbTIF);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.upQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlBS);
            this.Controls.Add(this.dtpOrderTime);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.llSelectComID);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboAccounts);
            this.Controls.Add(this.label1);
            this.Name = "frmTimeOrder";
            this.Text = "觸時下單";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTimeOrder_FormClosing);
            this.Load += new System.EventHandler(this.frmTimeOrder_Load);
            this.pnlBS.ResumeLayout(false);
            this.pnlBS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upTick)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upGap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTimeOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboAccounts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel llSelectComID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpOrderTime;
        private System.Windows.Forms.Panel pnlBS;
        private System.Windows.Forms.RadioButton rbBuy;
        private System.Windows.Forms.RadioButton rbSell;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown upQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbTIF;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbOrderType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown upTick;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown upGap;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.Label labErr;
        private System.Windows.Forms.DataGridView dgvTimeOrder;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTick;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTimeForce;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.DataGridView dgvOrders;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdComID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdMatchQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdLeaveQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdStatus;
    }
}
