namespace ZalnoDor
{
    partial class frmOptionBatchTrade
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
            this.label1 = new System.Windows.Forms.Label();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbComName = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbComYM = new System.Windows.Forms.ComboBox();
            this.pnlCP = new System.Windows.Forms.Panel();
            this.rbCall = new System.Windows.Forms.RadioButton();
            this.rbPut = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbStrikeFrom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbStrikeTo = new System.Windows.Forms.ComboBox();
            this.clbStrike = new System.Windows.Forms.CheckedListBox();
            this.pnlBS = new System.Windows.Forms.Panel();
            this.rbBuy = new System.Windows.Forms.RadioButton();
            this.rbSell = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.upQty = new System.Windows.Forms.NumericUpDown();
            this.pnlPrice = new System.Windows.Forms.Panel();
            this.rbMarket = new System.Windows.Forms.RadioButton();
            this.rbLimit = new System.Windows.Forms.RadioButton();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbTIF = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbPositionEffect = new System.Windows.Forms.ComboBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.labMsg = new System.Windows.Forms.Label();
            this.labErr = new System.Windows.Forms.Label();
            this.pnlCP.SuspendLayout();
            this.pnlBS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).BeginInit();
            this.pnlPrice.SuspendLayout();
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
            this.cboAccounts.Location = new System.Drawing.Point(60, 12);
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.Size = new System.Drawing.Size(200, 20);
            this.cboAccounts.TabIndex = 1;
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.cboAccounts_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "商品";
            // 
            // cbComName
            // 
            this.cbComName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComName.FormattingEnabled = true;
            this.cbComName.Location = new System.Drawing.Point(60, 40);
            this.cbComName.Name = "cbComName";
            this.cbComName.Size = new System.Drawing.Size(200, 20);
            this.cbComName.TabIndex = 3;
            this.cbComName.SelectedIndexChanged += new System.EventHandler(this.cbComName_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "月份";
            // 
            // cbComYM
            // 
            this.cbComYM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbComYM.FormattingEnabled = true;
            this.cbComYM.Location = new System.Drawing.Point(60, 68);
            this.cbComYM.Name = "cbComYM";
            this.cbComYM.Size = new System.Drawing.Size(90, 20);
            this.cbComYM.TabIndex = 5;
            this.cbComYM.SelectedIndexChanged += new System.EventHandler(this.cbComYM_SelectedIndexChanged);
            // 
            // pnlCP
            // 
            this.pnlCP.Controls.Add(this.rbCall);
            this.pnlCP.Controls.Add(this.rbPut);
            this.pnlCP.Location = new System.Drawing.Point(156, 66);
            this.pnlCP.Name = "pnlCP";
            this.pnlCP.Size = new System.Drawing.Size(110, 24);
            this.pnlCP.TabIndex = 6;
            // 
            // rbCall
            // 
            this.rbCall.AutoSize = true;
            this.rbCall.Checked = true;
            this.rbCall.Location = new System.Drawing.Point(3, 4);
            this.rbCall.Name = "rbCall";
            this.rbCall.Size = new System.Drawing.Size(47, 16);
            this.rbCall.TabIndex = 0;
            this.rbCall.TabStop = true;
            this.rbCall.Text = "買權";
            this.rbCall.UseVisualStyleBackColor = true;
            // 
            // rbPut
            // 
            this.rbPut.AutoSize = true;
            this.rbPut.Location = new System.Drawing.Point(56, 4);
            this.rbPut.Name = "rbPut";
            this.rbPut.Size = new System.Drawing.Size(47, 16);
            this.rbPut.TabIndex = 1;
            this.rbPut.Text = "賣權";
            this.rbPut.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 99);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "履約價";
            // 
            // cbStrikeFrom
            // 
            this.cbStrikeFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrikeFrom.FormattingEnabled = true;
            this.cbStrikeFrom.Location = new System.Drawing.Point(60, 96);
            this.cbStrikeFrom.Name = "cbStrikeFrom";
            this.cbStrikeFrom.Size = new System.Drawing.Size(80, 20);
            this.cbStrikeFrom.TabIndex = 8;
            this.cbStrikeFrom.SelectedIndexChanged += new System.EventHandler(this.cbStrike_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(145, 99);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "~";
            // 
            // cbStrikeTo
            // 
            this.cbStrikeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStrikeTo.FormattingEnabled = true;
            this.cbStrikeTo.Location = new System.Drawing.Point(162, 96);
            this.cbStrikeTo.Name = "cbStrikeTo";
            this.cbStrikeTo.Size = new System.Drawing.Size(80, 20);
            this.cbStrikeTo.TabIndex = 10;
            this.cbStrikeTo.SelectedIndexChanged += new System.EventHandler(this.cbStrike_SelectedIndexChanged);
            // 
            // clbStrike
            // 
            this.clbStrike.CheckOnClick = true;
            this.clbStrike.FormattingEnabled = true;
            this.clbStrike.Location = new System.Drawing.Point(280, 12);
            this.clbStrike.Name = "clbStrike";
            this.clbStrike.Size = new System.Drawing.Size(130, 256);
            this.clbStrike.TabIndex = 11;
            // 
            // pnlBS
            // 
            this.pnlBS.Controls.Add(this.rbBuy);
            this.pnlBS.Controls.Add(this.rbSell);
            this.pnlBS.Location = new System.Drawing.Point(56, 122);
            this.pnlBS.Name = "pnlBS";
            this.pnlBS.Size = new System.Drawing.Size(130, 24);
            this.pnlBS.TabIndex = 12;
            // 
            // rbBuy
            // 
            this.rbBuy.AutoSize = true;
            this.rbBuy.Checked = true;
            this.rbBuy.Location = new System.Drawing.Point(3, 4);
            this.rbBuy.Name = "rbBuy";
            this.rbBuy.Size = new System.Drawing.Size(47, 16);
            this.rbBuy.TabIndex = 0;
            this.rbBuy.TabStop = true;
            this.rbBuy.Text = "買進";
            this.rbBuy.UseVisualStyleBackColor = true;
            this.rbBuy.CheckedChanged += new System.EventHandler(this.rbBuy_CheckedChanged);
            // 
            // rbSell
            // 
            this.rbSell.AutoSize = true;
            this.rbSell.Location = new System.Drawing.Point(60, 4);
            this.rbSell.Name = "rbSell";
            this.rbSell.Size = new System.Drawing.Size(47, 16);
            this.rbSell.TabIndex = 1;
            this.rbSell.Text = "賣出";
            this.rbSell.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "口數";
            // 
            // upQty
            // 
            this.upQty.Location = new System.Drawing.Point(60, 152);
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
            this.upQty.Size = new System.Drawing.Size(60, 22);
            this.upQty.TabIndex = 14;
            this.upQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlPrice
            // 
            this.pnlPrice.Controls.Add(this.rbMarket);
            this.pnlPrice.Controls.Add(this.rbLimit);
            this.pnlPrice.Location = new System.Drawing.Point(56, 178);
            this.pnlPrice.Name = "pnlPrice";
            this.pnlPrice.Size = new System.Drawing.Size(110, 24);
            this.pnlPrice.TabIndex = 15;
            // 
            // rbMarket
            // 
            this.rbMarket.AutoSize = true;
            this.rbMarket.Location = new System.Drawing.Point(3, 4);
            this.rbMarket.Name = "rbMarket";
            this.rbMarket.Size = new System.Drawing.Size(47, 16);
            this.rbMarket.TabIndex = 0;
            this.rbMarket.Text = "市價";
            this.rbMarket.UseVisualStyleBackColor = true;
            this.rbMarket.CheckedChanged += new System.EventHandler(this.rbMarket_CheckedChanged);
            // 
            // rbLimit
            // 
            this.rbLimit.AutoSize = true;
            this.rbLimit.Checked = true;
            this.rbLimit.Location = new System.Drawing.Point(56, 4);
            this.rbLimit.Name = "rbLimit";
            this.rbLimit.Size = new System.Drawing.Size(47, 16);
            this.rbLimit.TabIndex = 1;
            this.rbLimit.TabStop = true;
            this.rbLimit.Text = "限價";
            this.rbLimit.UseVisualStyleBackColor = true;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(172, 180);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(80, 22);
            this.txtPrice.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 211);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 12);
            this.label7.TabIndex = 17;
            this.label7.Text = "條件";
            // 
            // cbTIF
            // 
            this.cbTIF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTIF.FormattingEnabled = true;
            this.cbTIF.Items.AddRange(new object[] {
            "ROD",
            "IOC",
            "FOK"});
            this.cbTIF.Location = new System.Drawing.Point(60, 208);
            this.cbTIF.Name = "cbTIF";
            this.cbTIF.Size = new System.Drawing.Size(70, 20);
            this.cbTIF.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(140, 211);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "倉別";
            // 
            // cbPositionEffect
            // 
            this.cbPositionEffect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPositionEffect.FormattingEnabled = true;
            this.cbPositionEffect.Items.AddRange(new object[] {
            "自動",
            "新倉",
            "平倉"});
            this.cbPositionEffect.Location = new System.Drawing.Point(180, 208);
            this.cbPositionEffect.Name = "cbPositionEffect";
            this.cbPositionEffect.Size = new System.Drawing.Size(80, 20);
            this.cbPositionEffect.TabIndex = 20;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(60, 240);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 28);
            this.btnSend.TabIndex = 21;
            this.btnSend.Text = "批次下單";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // labMsg
            // 
            this.labMsg.AutoSize = true;
            this.labMsg.Location = new System.Drawing.Point(170, 248);
            this.labMsg.Name = "labMsg";
            this.labMsg.Size = new System.Drawing.Size(0, 12);
            this.labMsg.TabIndex = 22;
            // 
            // labErr
            // 
            this.labErr.AutoSize = true;
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(12, 278);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(0, 12);
            this.labErr.TabIndex = 23;
            this.labErr.Visible = false;
            // 
            // frmOptionBatchTrade
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightPink;
            this.ClientSize = new System.Drawing.Size(424, 300);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.labMsg);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.cbPositionEffect);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbTIF);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.pnlPrice);
            this.Controls.Add(this.upQty);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pnlBS);
            this.Controls.Add(this.clbStrike);
            this.Controls.Add(this.cbStrikeTo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbStrikeFrom);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pnlCP);
            this.Controls.Add(this.cbComYM);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbComName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboAccounts);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOptionBatchTrade";
            this.Text = "批次下單";
            this.Load += new System.EventHandler(this.frmOptionBatchTrade_Load);
            this.pnlCP.ResumeLayout(false);
            this.pnlCP.PerformLayout();
            this.pnlBS.ResumeLayout(false);
            this.pnlBS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upQty)).EndInit();
            this.pnlPrice.ResumeLayout(false);
            this.pnlPrice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboAccounts;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbComName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbComYM;
        private System.Windows.Forms.Panel pnlCP;
        private System.Windows.Forms.RadioButton rbCall;
        private System.Windows.Forms.RadioButton rbPut;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbStrikeFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbStrikeTo;
        private System.Windows.Forms.CheckedListBox clbStrike;
        private System.Windows.Forms.Panel pnlBS;
        private System.Windows.Forms.RadioButton rbBuy;
        private System.Windows.Forms.RadioButton rbSell;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown upQty;
        private System.Windows.Forms.Panel pnlPrice;
        private System.Windows.Forms.RadioButton rbMarket;
        private System.Windows.Forms.RadioButton rbLimit;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbTIF;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbPositionEffect;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label labMsg;
        private System.Windows.Forms.Label labErr;
    }
}
