namespace ZalnoDor.Query
{
    partial class frmOI
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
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
            this.panelStatus = new System.Windows.Forms.Panel();
            this.rdAll = new System.Windows.Forms.RadioButton();
            this.rdBuy = new System.Windows.Forms.RadioButton();
            this.rdSell = new System.Windows.Forms.RadioButton();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAccounts
            // 
            this.cboAccounts.SelectedIndexChanged += new System.EventHandler(this.Refilter);
            // 
            // cboAreaCode
            // 
            this.cboAreaCode.SelectedIndexChanged += new System.EventHandler(this.Refilter);
            // 
            // btnFuture
            // 
            this.btnFuture.Click += new System.EventHandler(this.Refilter);
            // 
            // btnOption
            // 
            this.btnOption.Click += new System.EventHandler(this.Refilter);
            // 
            // btnAll
            // 
            this.btnAll.Click += new System.EventHandler(this.Refilter);
            // 
            // panelCurrency
            // 
            this.panelCurrency.Visible = false;
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.rdSell);
            this.panelStatus.Controls.Add(this.rdBuy);
            this.panelStatus.Controls.Add(this.rdAll);
            this.panelStatus.Location = new System.Drawing.Point(425, 0);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(150, 34);
            this.panelStatus.TabIndex = 5;
            // 
            // rdAll
            // 
            this.rdAll.AutoSize = true;
            this.rdAll.Location = new System.Drawing.Point(3, 9);
            this.rdAll.Name = "rdAll";
            this.rdAll.Size = new System.Drawing.Size(47, 16);
            this.rdAll.TabIndex = 0;
            this.rdAll.TabStop = true;
            this.rdAll.Text = "全部";
            this.rdAll.UseVisualStyleBackColor = true;
            this.rdAll.Click += new System.EventHandler(this.rdAll_Click);
            // 
            // rdBuy
            // 
            this.rdBuy.AutoSize = true;
            this.rdBuy.Location = new System.Drawing.Point(51, 9);
            this.rdBuy.Name = "rdBuy";
            this.rdBuy.Size = new System.Drawing.Size(47, 16);
            this.rdBuy.TabIndex = 1;
            this.rdBuy.Text = "多單";
            this.rdBuy.UseVisualStyleBackColor = true;
            this.rdBuy.Click += new System.EventHandler(this.rdBuy_Click);
            // 
            // rdSell
            // 
            this.rdSell.AutoSize = true;
            this.rdSell.Location = new System.Drawing.Point(99, 9);
            this.rdSell.Name = "rdSell";
            this.rdSell.Size = new System.Drawing.Size(47, 16);
            this.rdSell.TabIndex = 2;
            this.rdSell.Text = "空單";
            this.rdSell.UseVisualStyleBackColor = true;
            this.rdSell.Click += new System.EventHandler(this.rdSell_Click);
            // 
            // panelButton
            // 
            this.panelButton.Location = new System.Drawing.Point(575, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnFont
            // 
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelStatus);
            this.splitContainer1.Size = new System.Drawing.Size(800, 300);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(800, 262);
            // 
            // frmOI
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmOI";
            this.Text = "部位匯總";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOI_FormClosing);
            this.Load += new System.EventHandler(this.frmOI_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelStatus;
        private System.Windows.Forms.RadioButton rdAll;
        private System.Windows.Forms.RadioButton rdBuy;
        private System.Windows.Forms.RadioButton rdSell;
    }
}
