namespace ZalnoDor
{
    partial class frmAccountCombine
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

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccountCombine));
            this.dgvAccountSetting = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.BtnAddAccount = new System.Windows.Forms.Button();
            this.dgvBtnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvTxtAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTxtStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_rid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccountSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvAccountSetting
            // 
            resources.ApplyResources(this.dgvAccountSetting, "dgvAccountSetting");
            this.dgvAccountSetting.AllowUserToAddRows = false;
            this.dgvAccountSetting.AllowUserToDeleteRows = false;
            this.dgvAccountSetting.AllowUserToResizeColumns = false;
            this.dgvAccountSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAccountSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvBtnDelete,
            this.dgvTxtAccount,
            this.dgvTxtStatus,
            this.col_rid});
            this.dgvAccountSetting.Name = "dgvAccountSetting";
            this.dgvAccountSetting.RowHeadersVisible = false;
            this.dgvAccountSetting.RowTemplate.Height = 24;
            this.dgvAccountSetting.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAccountSetting_CellContentClick);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtAccount
            // 
            resources.ApplyResources(this.txtAccount, "txtAccount");
            this.txtAccount.Name = "txtAccount";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtPwd
            // 
            resources.ApplyResources(this.txtPwd, "txtPwd");
            this.txtPwd.Name = "txtPwd";
            // 
            // BtnAddAccount
            // 
            resources.ApplyResources(this.BtnAddAccount, "BtnAddAccount");
            this.BtnAddAccount.Name = "BtnAddAccount";
            this.BtnAddAccount.UseVisualStyleBackColor = true;
            this.BtnAddAccount.Click += new System.EventHandler(this.BtnAddAccount_Click);
            // 
            // dgvBtnDelete
            // 
            resources.ApplyResources(this.dgvBtnDelete, "dgvBtnDelete");
            this.dgvBtnDelete.Name = "dgvBtnDelete";
            // 
            // dgvTxtAccount
            // 
            resources.ApplyResources(this.dgvTxtAccount, "dgvTxtAccount");
            this.dgvTxtAccount.Name = "dgvTxtAccount";
            // 
            // dgvTxtStatus
            // 
            resources.ApplyResources(this.dgvTxtStatus, "dgvTxtStatus");
            this.dgvTxtStatus.Name = "dgvTxtStatus";
            // 
            // col_rid
            // 
            resources.ApplyResources(this.col_rid, "col_rid");
            this.col_rid.Name = "col_rid";
            // 
            // frmAccountCombine
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.BtnAddAccount);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtAccount);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvAccountSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAccountCombine";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAccountCombine_FormClosing);
            this.Load += new System.EventHandler(this.frmAccountCombine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAccountSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvAccountSetting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Button BtnAddAccount;
        private System.Windows.Forms.DataGridViewButtonColumn dgvBtnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTxtAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvTxtStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn col_rid;
    }
}
