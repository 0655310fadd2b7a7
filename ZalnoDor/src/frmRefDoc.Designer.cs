namespace ZalnoDor
{
    partial class frmRefDoc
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
            this.llUrl = new System.Windows.Forms.LinkLabel();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // llUrl
            // 
            this.llUrl.AutoSize = true;
            this.llUrl.Location = new System.Drawing.Point(12, 12);
            this.llUrl.Name = "llUrl";
            this.llUrl.Size = new System.Drawing.Size(60, 16);
            this.llUrl.TabIndex = 0;
            this.llUrl.TabStop = true;
            this.llUrl.Text = "操作手冊";
            this.llUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llUrl_LinkClicked);
            // 
            // txtDoc
            // 
            this.txtDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDoc.BackColor = System.Drawing.SystemColors.Window;
            this.txtDoc.Location = new System.Drawing.Point(12, 36);
            this.txtDoc.Multiline = true;
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.ReadOnly = true;
            this.txtDoc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtDoc.Size = new System.Drawing.Size(576, 352);
            this.txtDoc.TabIndex = 1;
            this.txtDoc.WordWrap = false;
            // 
            // frmRefDoc
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.llUrl);
            this.Controls.Add(this.txtDoc);
            this.Name = "frmRefDoc";
            this.Text = "操作手冊";
            this.Load += new System.EventHandler(this.frmRefDoc_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel llUrl;
        private System.Windows.Forms.TextBox txtDoc;
    }
}
