namespace ZalnoDor.Query
{
    partial class frmTradeMatch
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
            this.btnTopMost = new System.Windows.Forms.Button();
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
            // panelCurrency
            // 
            this.panelCurrency.Visible = false;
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
            // panelButton
            // 
            this.panelButton.Location = new System.Drawing.Point(425, 0);
            this.panelButton.Size = new System.Drawing.Size(165, 34);
            // 
            // btnQuery
            // 
            this.btnQuery.Visible = false;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(3, 5);
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnColumn
            // 
            this.btnColumn.Location = new System.Drawing.Point(56, 5);
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(109, 5);
            // 
            // btnTopMost
            // 
            this.btnTopMost.Location = new System.Drawing.Point(595, 5);
            this.btnTopMost.Name = "btnTopMost";
            this.btnTopMost.Size = new System.Drawing.Size(38, 24);
            this.btnTopMost.TabIndex = 5;
            this.btnTopMost.Text = "置頂";
            this.btnTopMost.UseVisualStyleBackColor = true;
            this.btnTopMost.Click += new System.EventHandler(this.btnTopMost_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnTopMost);
            this.splitContainer1.Size = new System.Drawing.Size(800, 300);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Panel2Collapsed = true;
            this.splitContainer2.Size = new System.Drawing.Size(800, 262);
            // 
            // dgvData
            // 
            this.dgvData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvData_CellPainting);
            // 
            // frmTradeMatch
            // 
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmTradeMatch";
            this.Text = "成交回報";
            this.Load += new System.EventHandler(this.frmTradeMatch_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnTopMost;
    }
}
