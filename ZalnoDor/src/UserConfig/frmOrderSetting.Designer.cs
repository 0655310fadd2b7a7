namespace ZalnoDor.UserConfig
{
    partial class frmOrderSetting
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
            this.labAccount = new System.Windows.Forms.Label();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.labComID = new System.Windows.Forms.Label();
            this.txtComID = new System.Windows.Forms.TextBox();
            this.llSelectComID = new System.Windows.Forms.LinkLabel();
            this.labQty = new System.Windows.Forms.Label();
            this.nudQty = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.labErr = new System.Windows.Forms.Label();
            this.dgvSetting = new System.Windows.Forms.DataGridView();
            this.colDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colCmd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTrader = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // labAccount
            // 
            this.labAccount.AutoSize = true;
            this.labAccount.Location = new System.Drawing.Point(12, 16);
            this.labAccount.Name = "labAccount";
            this.labAccount.Size = new System.Drawing.Size(40, 16);
            this.labAccount.TabIndex = 0;
            this.labAccount.Text = "帳號";
            // 
            // cboAccounts
            // 
            this.cboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccounts.FormattingEnabled = true;
            this.cboAccounts.Location = new System.Drawing.Point(80, 12);
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.Size = new System.Drawing.Size(260, 20);
            this.cboAccounts.TabIndex = 1;
            // 
            // labComID
            // 
            this.labComID.AutoSize = true;
            this.labComID.Location = new System.Drawing.Point(12, 46);
            this.labComID.Name = "labComID";
            this.labComID.Size = new System.Drawing.Size(40, 16);
            this.labComID.TabIndex = 2;
            this.labComID.Text = "商品";
            // 
            // txtComID
            // 
            this.txtComID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtComID.Location = new System.Drawing.Point(80, 42);
            this.txtComID.Name = "txtComID";
            this.txtComID.Size = new System.Drawing.Size(160, 22);
            this.txtComID.TabIndex = 3;
            // 
            // llSelectComID
            // 
            this.llSelectComID.AutoSize = true;
            this.llSelectComID.Location = new System.Drawing.Point(250, 46);
            this.llSelectComID.Name = "llSelectComID";
            this.llSelectComID.Size = new System.Drawing.Size(60, 16);
            this.llSelectComID.TabIndex = 4;
            this.llSelectComID.TabStop = true;
            this.llSelectComID.Text = "選擇商品";
            this.llSelectComID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSelectComID_LinkClicked);
            // 
            // labQty
            // 
            this.labQty.AutoSize = true;
            this.labQty.Location = new System.Drawing.Point(12, 76);
            this.labQty.Name = "labQty";
            this.labQty.Size = new System.Drawing.Size(60, 16);
            this.labQty.TabIndex = 5;
            this.labQty.Text = "限制口數";
            // 
            // nudQty
            // 
            this.nudQty.Location = new System.Drawing.Point(80, 72);
            this.nudQty.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudQty.Name = "nudQty";
            this.nudQty.Size = new System.Drawing.Size(80, 22);
            this.nudQty.TabIndex = 6;
            this.nudQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(180, 70);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.TabIndex = 7;
            this.btnAdd.Text = "新增/修改";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // labErr
            // 
            this.labErr.ForeColor = System.Drawing.Color.Red;
            this.labErr.Location = new System.Drawing.Point(268, 76);
            this.labErr.Name = "labErr";
            this.labErr.Size = new System.Drawing.Size(196, 18);
            this.labErr.TabIndex = 8;
            // 
            // dgvSetting
            // 
            this.dgvSetting.AllowUserToAddRows = false;
            this.dgvSetting.AllowUserToDeleteRows = false;
            this.dgvSetting.AllowUserToResizeRows = false;
            this.dgvSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDelete,
            this.colCmd,
            this.colAccount,
            this.colTrader,
            this.colQty});
            this.dgvSetting.Location = new System.Drawing.Point(12, 104);
            this.dgvSetting.MultiSelect = false;
            this.dgvSetting.Name = "dgvSetting";
            this.dgvSetting.RowHeadersVisible = false;
            this.dgvSetting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSetting.Size = new System.Drawing.Size(452, 190);
            this.dgvSetting.TabIndex = 9;
            this.dgvSetting.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSetting_CellContentClick);
            // 
            // colDelete
            // 
            this.colDelete.HeaderText = "刪除";
            this.colDelete.Name = "colDelete";
            this.colDelete.Text = "刪除";
            this.colDelete.UseColumnTextForButtonValue = true;
            this.colDelete.Width = 50;
            // 
            // colCmd
            // 
            this.colCmd.HeaderText = "商品";
            this.colCmd.Name = "colCmd";
            this.colCmd.ReadOnly = true;
            this.colCmd.Width = 120;
            // 
            // colAccount
            // 
            this.colAccount.HeaderText = "帳號";
            this.colAccount.Name = "colAccount";
            this.colAccount.ReadOnly = true;
            this.colAccount.Width = 110;
            // 
            // colTrader
            // 
            this.colTrader.HeaderText = "營業員";
            this.colTrader.Name = "colTrader";
            this.colTrader.ReadOnly = true;
            this.colTrader.Width = 70;
            // 
            // colQty
            // 
            this.colQty.HeaderText = "限制口數";
            this.colQty.Name = "colQty";
            this.colQty.ReadOnly = true;
            this.colQty.Width = 80;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(384, 302);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 28);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "關閉";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // frmOrderSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(476, 340);
            this.Controls.Add(this.labAccount);
            this.Controls.Add(this.cboAccounts);
            this.Controls.Add(this.labComID);
            this.Controls.Add(this.txtComID);
            this.Controls.Add(this.llSelectComID);
            this.Controls.Add(this.labQty);
            this.Controls.Add(this.nudQty);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.labErr);
            this.Controls.Add(this.dgvSetting);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOrderSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下單設定";
            this.Load += new System.EventHandler(this.frmOrderSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetting)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labAccount;
        private System.Windows.Forms.ComboBox cboAccounts;
        private System.Windows.Forms.Label labComID;
        private System.Windows.Forms.TextBox txtComID;
        private System.Windows.Forms.LinkLabel llSelectComID;
        private System.Windows.Forms.Label labQty;
        private System.Windows.Forms.NumericUpDown nudQty;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label labErr;
        private System.Windows.Forms.DataGridView dgvSetting;
        private System.Windows.Forms.DataGridViewButtonColumn colDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCmd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAccount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTrader;
        private System.Windows.Forms.DataGridViewTextBoxColumn colQty;
        private System.Windows.Forms.Button btnClose;
    }
}
