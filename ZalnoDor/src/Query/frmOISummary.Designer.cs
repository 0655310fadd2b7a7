namespace ZalnoDor.Query
{
    partial class frmOISummary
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
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelButton.SuspendLayout();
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
            // panelMarket
            // 
            this.panelMarket.Visible = false;
            // 
            // panelCurrency
            // 
            this.panelCurrency.Visible = false;
            // 
            // panelButton
            // 
            this.panelButton.Location = new System.Drawing.Point(325, 0);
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
            this.splitContainer1.Size = new System.Drawing.Size(800, 300);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(800, 262);
            // 
            // frmOISummary
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmOISummary";
            this.Text = "部位查詢";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmOISummary_FormClosing);
            this.Load += new System.EventHandler(this.frmOISummary_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
