namespace ZalnoDor.Query
{
    partial class frmOffsetDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOffsetDetail));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelMarket.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.panelCurrency.SuspendLayout();
            this.panelExchangeMarket.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboAccounts
            // 
            resources.ApplyResources(this.cboAccounts, "cboAccounts");
            // 
            // labAccounts
            // 
            resources.ApplyResources(this.labAccounts, "labAccounts");
            // 
            // labCurrency
            // 
            resources.ApplyResources(this.labCurrency, "labCurrency");
            // 
            // btnColumn
            // 
            resources.ApplyResources(this.btnColumn, "btnColumn");
            // 
            // btnExcel
            // 
            resources.ApplyResources(this.btnExcel, "btnExcel");
            // 
            // btnFont
            // 
            resources.ApplyResources(this.btnFont, "btnFont");
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnFuture
            // 
            resources.ApplyResources(this.btnFuture, "btnFuture");
            // 
            // btnAll
            // 
            resources.ApplyResources(this.btnAll, "btnAll");
            // 
            // btnOption
            // 
            resources.ApplyResources(this.btnOption, "btnOption");
            // 
            // btnQuery
            // 
            resources.ApplyResources(this.btnQuery, "btnQuery");
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            // 
            // splitContainer1.Panel1
            // 
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            // 
            // splitContainer2.Panel1
            // 
            resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
            // 
            // splitContainer2.Panel2
            // 
            resources.ApplyResources(this.splitContainer2.Panel2, "splitContainer2.Panel2");
            // 
            // labAreaCode
            // 
            resources.ApplyResources(this.labAreaCode, "labAreaCode");
            // 
            // cboAreaCode
            // 
            resources.ApplyResources(this.cboAreaCode, "cboAreaCode");
            // 
            // panelMarket
            // 
            resources.ApplyResources(this.panelMarket, "panelMarket");
            // 
            // panelAccount
            // 
            resources.ApplyResources(this.panelAccount, "panelAccount");
            // 
            // panelCurrency
            // 
            resources.ApplyResources(this.panelCurrency, "panelCurrency");
            // 
            // panelExchangeMarket
            // 
            resources.ApplyResources(this.panelExchangeMarket, "panelExchangeMarket");
            // 
            // panelButton
            // 
            resources.ApplyResources(this.panelButton, "panelButton");
            // 
            // cboCurrency
            // 
            resources.ApplyResources(this.cboCurrency, "cboCurrency");
            // 
            // frmOffsetDetail
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.Name = "frmOffsetDetail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOffsetDetail_FormClosing);
            this.Load += new System.EventHandler(this.frmOffsetDetail_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelMarket.ResumeLayout(false);
            this.panelAccount.ResumeLayout(false);
            this.panelAccount.PerformLayout();
            this.panelCurrency.ResumeLayout(false);
            this.panelCurrency.PerformLayout();
            this.panelExchangeMarket.ResumeLayout(false);
            this.panelExchangeMarket.PerformLayout();
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
