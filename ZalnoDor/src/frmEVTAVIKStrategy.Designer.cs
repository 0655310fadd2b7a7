namespace ZalnoDor
{
    partial class frmEVTAVIKStrategy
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
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cbAccount = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCmd = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nudQty = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbStrategy = new System.Windows.Forms.ComboBox();
            this.rbBuy = new System.Windows.Forms.RadioButton();
            this.rbSell = new System.Windows.Forms.RadioButton();
            this.gbLeg1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cbStrike = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbCP = new System.Windows.Forms.ComboBox();
            this.gbLeg2 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbMonth2 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbStrike2 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCP2 = new System.Windows.Forms.Label();
            this.dgvLegs = new System.Windows.Forms.DataGridView();
            this.label11 = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblNetPrice = new System.Windows.Forms.Label();
            this.btnOrder = new System.Windows.Forms.Button();
            this.colLeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).BeginInit();
            this.gbLeg1.SuspendLayout();
            this.gbLeg2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegs)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "帳號";
            // 
            // cbAccount
            // 
            this.cbAccount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccount.FormattingEnabled = true;
            this.cbAccount.Location = new System.Drawing.Point(47, 12);
            this.cbAccount.Name = "cbAccount";
            this.cbAccount.Size = new System.Drawing.Size(180, 20);
            this.cbAccount.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(245, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "商品";
            // 
            // cbCmd
            // 
            this.cbCmd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCmd.FormattingEnabled = true;
            this.cbCmd.Location = new System.Drawing.Point(280, 12);
            this.cbCmd.Name = "cbCmd";
            this.cbCmd.Size = new System.Drawing.Size(160, 20);
            this.cbCmd.TabIndex = 3;
            this.cbCmd.SelectedIndexChanged += new System.EventHandler(this.cbCmd_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(458, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "口數";
            // 
            // nudQty
            // 
            this.nudQty.Location = new System.Drawing.Point(493, 12);
            this.nudQty.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nudQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQty.Name = "nudQty";
            this.nudQty.Size = new System.Drawing.Size(60, 22);
            this.nudQty.TabIndex = 5;
            this.nudQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "策略";
            // 
            // cbStrategy
            // 
            this.cbStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrategy.FormattingEnabled = true;
            this.cbStrategy.Items.AddRange(new object[] {
            "價差",
            "時間價差",
            "跨式",
            "勒式",
            "轉換"});
            this.cbStrategy.Location = new System.Drawing.Point(47, 42);
            this.cbStrategy.Name = "cbStrategy";
            this.cbStrategy.Size = new System.Drawing.Size(120, 20);
            this.cbStrategy.TabIndex = 7;
            this.cbStrategy.SelectedIndexChanged += new System.EventHandler(this.Leg1_Changed);
            // 
            // rbBuy
            // 
            this.rbBuy.AutoSize = true;
            this.rbBuy.Location = new System.Drawing.Point(185, 43);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.Size = new System.Drawing.Size(35, 16);
            this.rbBuy.TabIndex = 8;
            this.rbBuy.TabStop = true;
            this.rbBuy.Text = "買";
            this.rbBuy.UseVisualStyleBackColor = true;
            this.rbBuy.CheckedChanged += new System.EventHandler(this.Leg1_Changed);
            // 
            // rbSell
            // 
            this.rbSell.AutoSize = true;
            this.rbSell.Location = new System.Drawing.Point(235, 43);
            this.rbSell.Name = "rbSell";
            this.rbSell.Size = new System.Drawing.Size(35, 16);
            this.rbSell.TabIndex = 9;
            this.rbSell.TabStop = true;
            this.rbSell.Text = "賣";
            this.rbSell.UseVisualStyleBackColor = true;
            // 
            // gbLeg1
            // 
            this.gbLeg1.Controls.Add(this.cbCP);
            this.gbLeg1.Controls.Add(this.label7);
            this.gbLeg1.Controls.Add(this.cbStrike);
            this.gbLeg1.Controls.Add(this.label6);
            this.gbLeg1.Controls.Add(this.cbMonth);
            this.gbLeg1.Controls.Add(this.label5);
            this.gbLeg1.Location = new System.Drawing.Point(12, 72);
            this.gbLeg1.Name = "gbLeg1";
            this.gbLeg1.Size = new System.Drawing.Size(600, 50);
            this.gbLeg1.TabIndex = 10;
            this.gbLeg1.TabStop = false;
            this.gbLeg1.Text = "第一腳";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "月份";
            // 
            // cbMonth
            // 
            this.cbMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new System.Drawing.Point(45, 19);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(100, 20);
            this.cbMonth.TabIndex = 1;
            this.cbMonth.SelectedIndexChanged += new System.EventHandler(this.Leg1_Changed);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(165, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "履約價";
            // 
            // cbStrike
            // 
            this.cbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrike.FormattingEnabled = true;
            this.cbStrike.Location = new System.Drawing.Point(212, 19);
            this.cbStrike.Name = "cbStrike";
            this.cbStrike.Size = new System.Drawing.Size(100, 20);
            this.cbStrike.TabIndex = 3;
            this.cbStrike.SelectedIndexChanged += new System.EventHandler(this.Leg1_Changed);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(332, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "買賣權";
            // 
            // cbCP
            // 
            this.cbCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCP.FormattingEnabled = true;
            this.cbCP.Items.AddRange(new object[] {
            "C",
            "P"});
            this.cbCP.Location = new System.Drawing.Point(379, 19);
            this.cbCP.Name = "cbCP";
            this.cbCP.Size = new System.Drawing.Size(60, 20);
            this.cbCP.TabIndex = 5;
            this.cbCP.SelectedIndexChanged += new System.EventHandler(this.Leg1_Changed);
            // 
            // gbLeg2
            // 
            this.gbLeg2.Controls.Add(this.lblCP2);
            this.gbLeg2.Controls.Add(this.label10);
            this.gbLeg2.Controls.Add(this.cbStrike2);
            this.gbLeg2.Controls.Add(this.label9);
            this.gbLeg2.Controls.Add(this.cbMonth2);
            this.gbLeg2.Controls.Add(this.label8);
            this.gbLeg2.Location = new System.Drawing.Point(12, 128);
            this.gbLeg2.Name = "gbLeg2";
            this.gbLeg2.Size = new System.Drawing.Size(600, 50);
            this.gbLeg2.TabIndex = 11;
            this.gbLeg2.TabStop = false;
            this.gbLeg2.Text = "第二腳";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 22);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "月份";
            // 
            // cbMonth2
            // 
            this.cbMonth2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMonth2.FormattingEnabled = true;
            this.cbMonth2.Location = new System.Drawing.Point(45, 19);
            this.cbMonth2.Name = "cbMonth2";
            this.cbMonth2.Size = new System.Drawing.Size(100, 20);
            this.cbMonth2.TabIndex = 1;
            this.cbMonth2.SelectedIndexChanged += new System.EventHandler(this.Leg2_Changed);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(165, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "履約價";
            // 
            // cbStrike2
            // 
            this.cbStrike2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrike2.FormattingEnabled = true;
            this.cbStrike2.Location = new System.Drawing.Point(212, 19);
            this.cbStrike2.Name = "cbStrike2";
            this.cbStrike2.Size = new System.Drawing.Size(100, 20);
            this.cbStrike2.TabIndex = 3;
            this.cbStrike2.SelectedIndexChanged += new System.EventHandler(this.Leg2_Changed);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(332, 22);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 12);
            this.label10.TabIndex = 4;
            this.label10.Text = "買賣權";
            // 
            // lblCP2
            // 
            this.lblCP2.AutoSize = true;
            this.lblCP2.Location = new System.Drawing.Point(379, 22);
            this.lblCP2.Name = "lblCP2";
            this.lblCP2.Size = new System.Drawing.Size(11, 12);
            this.lblCP2.TabIndex = 5;
            this.lblCP2.Text = "";
            // 
            // dgvLegs
            // 
            this.dgvLegs.AllowUserToAddRows = false;
            this.dgvLegs.AllowUserToDeleteRows = false;
            this.dgvLegs.AllowUserToResizeRows = false;
            this.dgvLegs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLegs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLeg,
            this.colBS,
            this.colSymbol,
            this.colBid,
            this.colAsk,
            this.colLastPrice});
            this.dgvLegs.Location = new System.Drawing.Point(12, 186);
            this.dgvLegs.MultiSelect = false;
            this.dgvLegs.Name = "dgvLegs";
            this.dgvLegs.ReadOnly = true;
            this.dgvLegs.RowHeadersVisible = false;
            this.dgvLegs.RowTemplate.Height = 24;
            this.dgvLegs.Size = new System.Drawing.Size(600, 80);
            this.dgvLegs.TabIndex = 12;
            // 
            // colLeg
            // 
            this.colLeg.HeaderText = "腳位";
            this.colLeg.Name = "colLeg";
            this.colLeg.ReadOnly = true;
            this.colLeg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLeg.Width = 40;
            // 
            // colBS
            // 
            this.colBS.HeaderText = "買賣";
            this.colBS.Name = "colBS";
            this.colBS.ReadOnly = true;
            this.colBS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBS.Width = 40;
            // 
            // colSymbol
            // 
            this.colSymbol.HeaderText = "商品";
            this.colSymbol.Name = "colSymbol";
            this.colSymbol.ReadOnly = true;
            this.colSymbol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSymbol.Width = 130;
            // 
            // colBid
            // 
            this.colBid.HeaderText = "買價";
            this.colBid.Name = "colBid";
            this.colBid.ReadOnly = true;
            this.colBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBid.Width = 90;
            // 
            // colAsk
            // 
            this.colAsk.HeaderText = "賣價";
            this.colAsk.Name = "colAsk";
            this.colAsk.ReadOnly = true;
            this.colAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAsk.Width = 90;
            // 
            // colLastPrice
            // 
            this.colLastPrice.HeaderText = "成交價";
            this.colLastPrice.Name = "colLastPrice";
            this.colLastPrice.ReadOnly = true;
            this.colLastPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLastPrice.Width = 90;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 281);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(47, 12);
            this.label11.TabIndex = 13;
            this.label11.Text = "組合商品";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(71, 281);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(11, 12);
            this.lblSymbol.TabIndex = 14;
            this.lblSymbol.Text = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(270, 281);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "組合價";
            // 
            // lblNetPrice
            // 
            this.lblNetPrice.AutoSize = true;
            this.lblNetPrice.Location = new System.Drawing.Point(317, 281);
            this.lblNetPrice.Name = "lblNetPrice";
            this.lblNetPrice.Size = new System.Drawing.Size(11, 12);
            this.lblNetPrice.TabIndex = 16;
            this.lblNetPrice.Text = "";
            // 
            // btnOrder
            // 
            this.btnOrder.Location = new System.Drawing.Point(537, 275);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(75, 25);
            this.btnOrder.TabIndex = 17;
            this.btnOrder.Text = "下單";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // frmEVTAVIKStrategy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 312);
            this.Controls.Add(this.btnOrder);
            this.Controls.Add(this.lblNetPrice);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvLegs);
            this.Controls.Add(this.gbLeg2);
            this.Controls.Add(this.gbLeg1);
            this.Controls.Add(this.rbSell);
            this.Controls.Add(this.rbBuy);
            this.Controls.Add(this.cbStrategy);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.nudQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbCmd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbAccount);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmEVTAVIKStrategy";
            this.Text = "期權智多星";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEVTAVIKStrategy_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).EndInit();
            this.gbLeg1.ResumeLayout(false);
            this.gbLeg1.PerformLayout();
            this.gbLeg2.ResumeLayout(false);
            this.gbLeg2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLegs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCmd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbStrategy;
        private System.Windows.Forms.RadioButton rbBuy;
        private System.Windows.Forms.RadioButton rbSell;
        private System.Windows.Forms.GroupBox gbLeg1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbStrike;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbCP;
        private System.Windows.Forms.GroupBox gbLeg2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbMonth2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbStrike2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblCP2;
        private System.Windows.Forms.DataGridView dgvLegs;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblNetPrice;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLeg;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastPrice;
    }
}
