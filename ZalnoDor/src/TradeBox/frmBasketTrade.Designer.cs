namespace ZalnoDor.TradeBox
{
    partial class frmBasketTrade
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbName = new System.Windows.Forms.ComboBox();
            this.listStrategy = new System.Windows.Forms.ListBox();
            this.dgvStrategy = new System.Windows.Forms.DataGridView();
            this.btnBasketOrder = new System.Windows.Forms.Button();
            this.btnAddBasketTrade = new System.Windows.Forms.Button();
            this.llblSymbol = new System.Windows.Forms.LinkLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbAsk = new System.Windows.Forms.RadioButton();
            this.rbBid = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.rbLimit = new System.Windows.Forms.RadioButton();
            this.rbMarket = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.nudFactor = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbDayTrade = new System.Windows.Forms.RadioButton();
            this.rbClose = new System.Windows.Forms.RadioButton();
            this.rbOpen = new System.Windows.Forms.RadioButton();
            this.rbAuto = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbFOK = new System.Windows.Forms.RadioButton();
            this.rbIOC = new System.Windows.Forms.RadioButton();
            this.rbROD = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.nudQty = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSymbolName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStrategy)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFactor)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "帳號";
            // 
            // cbAccount
            // 
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(49, 7);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(129, 20);
            this.cbAccount.TabIndex = 2;
            this.cbAccount.SelectedIndexChanged += new System.EventHandler(this.cbAccount_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(149, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "名稱";
            // 
            // cbName
            // 
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new System.Drawing.Point(184, 25);
            this.cbName.Name = "cbName";
            this.cbName.Size = new System.Drawing.Size(104, 20);
            this.cbName.TabIndex = 4;
            this.cbName.SelectedIndexChanged += new System.EventHandler(this.cbName_SelectedIndexChanged);
            // 
            // listStrategy
            // 
            this.listStrategy.FormattingEnabled = true;
            this.listStrategy.ItemHeight = 12;
            this.listStrategy.Location = new System.Drawing.Point(6, 10);
            this.listStrategy.Name = "listStrategy";
            this.listStrategy.Size = new System.Drawing.Size(123, 172);
            this.listStrategy.TabIndex = 5;
            this.listStrategy.SelectedIndexChanged += new System.EventHandler(this.listStrategy_SelectedIndexChanged);
            // 
            // dgvStrategy
            // 
            this.dgvStrategy.AllowUserToAddRows = false;
            this.dgvStrategy.AllowUserToDeleteRows = false;
            this.dgvStrategy.AllowUserToResizeRows = false;
            this.dgvStrategy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStrategy.Location = new System.Drawing.Point(0, 0);
            this.dgvStrategy.MultiSelect = false;
            this.dgvStrategy.Name = "dgvStrategy";
            this.dgvStrategy.RowHeadersVisible = false;
            this.dgvStrategy.RowTemplate.Height = 24;
            this.dgvStrategy.Size = new System.Drawing.Size(580, 88);
            this.dgvStrategy.TabIndex = 6;
            this.dgvStrategy.VirtualMode = true;
            this.dgvStrategy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStrategy_CellContentClick);
            this.dgvStrategy.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStrategy_CellEndEdit);
            this.dgvStrategy.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvStrategy_CellValueNeeded);
            this.dgvStrategy.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvStrategy_EditingControlShowing);
            // 
            // btnBasketOrder
            // 
            this.btnBasketOrder.Location = new System.Drawing.Point(293, 4);
            this.btnBasketOrder.Name = "btnBasketOrder";
            this.btnBasketOrder.Size = new System.Drawing.Size(288, 28);
            this.btnBasketOrder.TabIndex = 10;
            this.btnBasketOrder.Text = "批次下單";
            this.btnBasketOrder.UseVisualStyleBackColor = true;
            this.btnBasketOrder.Click += new System.EventHandler(this.btnBasketOrder_Click);
            // 
            // btnAddBasketTrade
            // 
            this.btnAddBasketTrade.Location = new System.Drawing.Point(516, 12);
            this.btnAddBasketTrade.Name = "btnAddBasketTrade";
            this.btnAddBasketTrade.Size = new System.Drawing.Size(65, 170);
            this.btnAddBasketTrade.TabIndex = 11;
            this.btnAddBasketTrade.Text = "增加";
            this.btnAddBasketTrade.UseVisualStyleBackColor = true;
            this.btnAddBasketTrade.Click += new System.EventHandler(this.btnAddBasketTrade_Click);
            // 
            // llblSymbol
            // 
            this.llblSymbol.AutoSize = true;
            this.llblSymbol.Location = new System.Drawing.Point(6, 18);
            this.llblSymbol.Name = "llblSymbol";
            this.llblSymbol.Size = new System.Drawing.Size(53, 12);
            this.llblSymbol.TabIndex = 12;
            this.llblSymbol.TabStop = true;
            this.llblSymbol.Text = "選擇商品";
            this.llblSymbol.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblSymbol_LinkClicked);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.llblSymbol);
            this.groupBox1.Location = new System.Drawing.Point(151, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(137, 41);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "商品";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbAsk);
            this.groupBox2.Controls.Add(this.rbBid);
            this.groupBox2.Location = new System.Drawing.Point(151, 141);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(139, 41);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "買賣";
            // 
            // rbAsk
            // 
            this.rbAsk.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbAsk.AutoSize = true;
            this.rbAsk.Location = new System.Drawing.Point(67, 15);
            this.rbAsk.Name = "rbAsk";
            this.rbAsk.Size = new System.Drawing.Size(56, 22);
            this.rbAsk.TabIndex = 1;
            this.rbAsk.Text = "賣 (Ask)";
            this.rbAsk.UseVisualStyleBackColor = true;
            // 
            // rbBid
            // 
            this.rbBid.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbBid.AutoSize = true;
            this.rbBid.Checked = true;
            this.rbBid.Location = new System.Drawing.Point(6, 15);
            this.rbBid.Name = "rbBid";
            this.rbBid.Size = new System.Drawing.Size(55, 22);
            this.rbBid.TabIndex = 0;
            this.rbBid.TabStop = true;
            this.rbBid.Text = "買 (Bid)";
            this.rbBid.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtPrice);
            this.groupBox3.Controls.Add(this.rbLimit);
            this.groupBox3.Controls.Add(this.rbMarket);
            this.groupBox3.Location = new System.Drawing.Point(316, 103);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(185, 40);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "價格";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(104, 13);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(76, 22);
            this.txtPrice.TabIndex = 2;
            // 
            // rbLimit
            // 
            this.rbLimit.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLimit.AutoSize = true;
            this.rbLimit.Location = new System.Drawing.Point(59, 15);
            this.rbLimit.Name = "rbLimit";
            this.rbLimit.Size = new System.Drawing.Size(39, 22);
            this.rbLimit.TabIndex = 1;
            this.rbLimit.Text = "限價";
            this.rbLimit.UseVisualStyleBackColor = true;
            // 
            // rbMarket
            // 
            this.rbMarket.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMarket.AutoSize = true;
            this.rbMarket.Checked = true;
            this.rbMarket.Location = new System.Drawing.Point(6, 15);
            this.rbMarket.Name = "rbMarket";
            this.rbMarket.Size = new System.Drawing.Size(39, 22);
            this.rbMarket.TabIndex = 0;
            this.rbMarket.TabStop = true;
            this.rbMarket.Text = "市價";
            this.rbMarket.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "倍數";
            // 
            // nudFactor
            // 
            this.nudFactor.Location = new System.Drawing.Point(225, 8);
            this.nudFactor.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFactor.Name = "nudFactor";
            this.nudFactor.Size = new System.Drawing.Size(62, 22);
            this.nudFactor.TabIndex = 17;
            this.nudFactor.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbDayTrade);
            this.groupBox4.Controls.Add(this.rbClose);
            this.groupBox4.Controls.Add(this.rbOpen);
            this.groupBox4.Controls.Add(this.rbAuto);
            this.groupBox4.Location = new System.Drawing.Point(316, 53);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(185, 44);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "倉別";
            // 
            // rbDayTrade
            // 
            this.rbDayTrade.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDayTrade.AutoSize = true;
            this.rbDayTrade.Location = new System.Drawing.Point(141, 18);
            this.rbDayTrade.Name = "rbDayTrade";
            this.rbDayTrade.Size = new System.Drawing.Size(39, 22);
            this.rbDayTrade.TabIndex = 3;
            this.rbDayTrade.Text = "當沖";
            this.rbDayTrade.UseVisualStyleBackColor = true;
            // 
            // rbClose
            // 
            this.rbClose.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbClose.AutoSize = true;
            this.rbClose.Location = new System.Drawing.Point(96, 18);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(39, 22);
            this.rbClose.TabIndex = 2;
            this.rbClose.Text = "平倉";
            this.rbClose.UseVisualStyleBackColor = true;
            // 
            // rbOpen
            // 
            this.rbOpen.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbOpen.AutoSize = true;
            this.rbOpen.Location = new System.Drawing.Point(51, 18);
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Size = new System.Drawing.Size(39, 22);
            this.rbOpen.TabIndex = 1;
            this.rbOpen.Text = "新倉";
            this.rbOpen.UseVisualStyleBackColor = true;
            // 
            // rbAuto
            // 
            this.rbAuto.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbAuto.AutoSize = true;
            this.rbAuto.Checked = true;
            this.rbAuto.Location = new System.Drawing.Point(6, 18);
            this.rbAuto.Name = "rbAuto";
            this.rbAuto.Size = new System.Drawing.Size(39, 22);
            this.rbAuto.TabIndex = 0;
            this.rbAuto.TabStop = true;
            this.rbAuto.Text = "自動";
            this.rbAuto.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rbFOK);
            this.groupBox5.Controls.Add(this.rbIOC);
            this.groupBox5.Controls.Add(this.rbROD);
            this.groupBox5.Location = new System.Drawing.Point(316, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(185, 44);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "類別";
            // 
            // rbFOK
            // 
            this.rbFOK.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbFOK.AutoSize = true;
            this.rbFOK.Location = new System.Drawing.Point(141, 15);
            this.rbFOK.Name = "rbFOK";
            this.rbFOK.Size = new System.Drawing.Size(37, 22);
            this.rbFOK.TabIndex = 2;
            this.rbFOK.Text = "FOK";
            this.rbFOK.UseVisualStyleBackColor = true;
            // 
            // rbIOC
            // 
            this.rbIOC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbIOC.AutoSize = true;
            this.rbIOC.Checked = true;
            this.rbIOC.Location = new System.Drawing.Point(79, 15);
            this.rbIOC.Name = "rbIOC";
            this.rbIOC.Size = new System.Drawing.Size(35, 22);
            this.rbIOC.TabIndex = 1;
            this.rbIOC.TabStop = true;
            this.rbIOC.Text = "IOC";
            this.rbIOC.UseVisualStyleBackColor = true;
            // 
            // rbROD
            // 
            this.rbROD.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbROD.AutoSize = true;
            this.rbROD.Location = new System.Drawing.Point(6, 15);
            this.rbROD.Name = "rbROD";
            this.rbROD.Size = new System.Drawing.Size(39, 22);
            this.rbROD.TabIndex = 0;
            this.rbROD.Text = "ROD";
            this.rbROD.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.nudQty);
            this.groupBox6.Location = new System.Drawing.Point(316, 142);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(185, 41);
            this.groupBox6.TabIndex = 20;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "口數";
            // 
            // nudQty
            // 
            this.nudQty.Location = new System.Drawing.Point(6, 15);
            this.nudQty.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQty.Name = "nudQty";
            this.nudQty.Size = new System.Drawing.Size(173, 22);
            this.nudQty.TabIndex = 0;
            this.nudQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSymbolName);
            this.panel1.Controls.Add(this.listStrategy);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.cbName);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.btnAddBasketTrade);
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 188);
            this.panel1.TabIndex = 21;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.dgvStrategy);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 188);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(584, 92);
            this.panel2.TabIndex = 22;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.btnBasketOrder);
            this.panel3.Controls.Add(this.nudFactor);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.cbAccount);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 280);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(584, 35);
            this.panel3.TabIndex = 23;
            // 
            // lblSymbolName
            // 
            this.lblSymbolName.AutoSize = true;
            this.lblSymbolName.Location = new System.Drawing.Point(157, 116);
            this.lblSymbolName.Name = "lblSymbolName";
            this.lblSymbolName.Size = new System.Drawing.Size(13, 12);
            this.lblSymbolName.TabIndex = 21;
            this.lblSymbolName.Text = "--";
            // 
            // frmBasketTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 315);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Name = "frmBasketTrade";
            this.Text = "自選批次單";
            ((System.ComponentModel.ISupportInitialize)(this.dgvStrategy)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFactor)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbName;
        private System.Windows.Forms.ListBox listStrategy;
        private System.Windows.Forms.DataGridView dgvStrategy;
        private System.Windows.Forms.Button btnBasketOrder;
        private System.Windows.Forms.Button btnAddBasketTrade;
        private System.Windows.Forms.LinkLabel llblSymbol;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbBid;
        private System.Windows.Forms.RadioButton rbAsk;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.RadioButton rbLimit;
        private System.Windows.Forms.RadioButton rbMarket;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudFactor;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbDayTrade;
        private System.Windows.Forms.RadioButton rbClose;
        private System.Windows.Forms.RadioButton rbOpen;
        private System.Windows.Forms.RadioButton rbAuto;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbFOK;
        private System.Windows.Forms.RadioButton rbIOC;
        private System.Windows.Forms.RadioButton rbROD;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.NumericUpDown nudQty;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSymbolName;
    }
}
