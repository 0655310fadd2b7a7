namespace ixsaFen
{
    partial class LanverelQueryWin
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
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelButton = new System.Windows.Forms.Panel();
            this.btnExcel = new System.Windows.Forms.Button();
            this.btnColumn = new System.Windows.Forms.Button();
            this.btnFont = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.panelCurrency = new System.Windows.Forms.Panel();
            this.cboCurrency = new System.Windows.Forms.ComboBox();
            this.labCurrency = new System.Windows.Forms.Label();
            this.panelMarket = new System.Windows.Forms.Panel();
            this.btnAll = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnFuture = new System.Windows.Forms.Button();
            this.panelExchangeMarket = new System.Windows.Forms.Panel();
            this.cboAreaCode = new System.Windows.Forms.ComboBox();
            this.labAreaCode = new System.Windows.Forms.Label();
            this.panelAccount = new System.Windows.Forms.Panel();
            this.cboAccounts = new System.Windows.Forms.ComboBox();
            this.labAccounts = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.cmsColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelCurrency.SuspendLayout();
            this.panelMarket.SuspendLayout();
            this.panelExchangeMarket.SuspendLayout();
            this.panelAccount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelButton);
            this.splitContainer1.Panel1.Controls.Add(this.panelCurrency);
            this.splitContainer1.Panel1.Controls.Add(this.panelMarket);
            this.splitContainer1.Panel1.Controls.Add(this.panelExchangeMarket);
            this.splitContainer1.Panel1.Controls.Add(this.panelAccount);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(765, 344);
            this.splitContainer1.SplitterDistance = 34;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.btnExcel);
            this.panelButton.Controls.Add(this.btnColumn);
            this.panelButton.Controls.Add(this.btnFont);
            this.panelButton.Controls.Add(this.btnQuery);
            this.panelButton.Location = new System.Drawing.Point(545, 0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(220, 34);
            this.panelButton.TabIndex = 4;
            // 
            // btnExcel
            // 
            this.btnExcel.Location = new System.Drawing.Point(162, 5);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(50, 24);
            this.btnExcel.TabIndex = 3;
            this.btnExcel.Text = "匯出";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            // 
            // btnColumn
            // 
            this.btnColumn.ContextMenuStrip = this.cmsColumn;
            this.btnColumn.Location = new System.Drawing.Point(109, 5);
            this.btnColumn.Name = "btnColumn";
            this.btnColumn.Size = new System.Drawing.Size(50, 24);
            this.btnColumn.TabIndex = 2;
            this.btnColumn.Text = "欄位";
            this.btnColumn.UseVisualStyleBackColor = true;
            this.btnColumn.Click += new System.EventHandler(this.btnColumn_Click);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(56, 5);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(50, 24);
            this.btnFont.TabIndex = 1;
            this.btnFont.Text = "字型";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(3, 5);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(50, 24);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查詢";
            this.btnQuery.UseVisualStyleBackColor = true;
            // 
            // panelCurrency
            // 
            this.panelCurrency.Controls.Add(this.cboCurrency);
            this.panelCurrency.Controls.Add(this.labCurrency);
            this.panelCurrency.Location = new System.Drawing.Point(425, 0);
            this.panelCurrency.Name = "panelCurrency";
            this.panelCurrency.Size = new System.Drawing.Size(120, 34);
            this.panelCurrency.TabIndex = 3;
            // 
            // cboCurrency
            // 
            this.cboCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCurrency.FormattingEnabled = true;
            this.cboCurrency.Location = new System.Drawing.Point(38, 6);
            this.cboCurrency.Name = "cboCurrency";
            this.cboCurrency.Size = new System.Drawing.Size(75, 20);
            this.cboCurrency.TabIndex = 1;
            // 
            // labCurrency
            // 
            this.labCurrency.AutoSize = true;
            this.labCurrency.Location = new System.Drawing.Point(3, 10);
            this.labCurrency.Name = "labCurrency";
            this.labCurrency.Size = new System.Drawing.Size(29, 12);
            this.labCurrency.TabIndex = 0;
            this.labCurrency.Text = "幣別";
            // 
            // panelMarket
            // 
            this.panelMarket.Controls.Add(this.btnAll);
            this.panelMarket.Controls.Add(this.btnOption);
            this.panelMarket.Controls.Add(this.btnFuture);
            this.panelMarket.Location = new System.Drawing.Point(325, 0);
            this.panelMarket.Name = "panelMarket";
            this.panelMarket.Size = new System.Drawing.Size(100, 34);
            this.panelMarket.TabIndex = 2;
            // 
            // btnAll
            // 
            this.btnAll.Location = new System.Drawing.Point(63, 5);
            this.btnAll.Name = "btnAll";
            this.btnAll.Size = new System.Drawing.Size(30, 24);
            this.btnAll.TabIndex = 2;
            this.btnAll.Text = "全";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(33, 5);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(30, 24);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = "選";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnFuture
            // 
            this.btnFuture.Location = new System.Drawing.Point(3, 5);
            this.btnFuture.Name = "btnFuture";
            this.btnFuture.Size = new System.Drawing.Size(30, 24);
            this.btnFuture.TabIndex = 0;
            this.btnFuture.Text = "期";
            this.btnFuture.UseVisualStyleBackColor = true;
            this.btnFuture.Click += new System.EventHandler(this.btnFuture_Click);
            // 
            // panelExchangeMarket
            // 
            this.panelExchangeMarket.Controls.Add(this.cboAreaCode);
            this.panelExchangeMarket.Controls.Add(this.labAreaCode);
            this.panelExchangeMarket.Location = new System.Drawing.Point(210, 0);
            this.panelExchangeMarket.Name = "panelExchangeMarket";
            this.panelExchangeMarket.Size = new System.Drawing.Size(115, 34);
            this.panelExchangeMarket.TabIndex = 1;
            // 
            // cboAreaCode
            // 
            this.cboAreaCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAreaCode.FormattingEnabled = true;
            this.cboAreaCode.Location = new System.Drawing.Point(38, 6);
            this.cboAreaCode.Name = "cboAreaCode";
            this.cboAreaCode.Size = new System.Drawing.Size(70, 20);
            this.cboAreaCode.TabIndex = 1;
            // 
            // labAreaCode
            // 
            this.labAreaCode.AutoSize = true;
            this.labAreaCode.Location = new System.Drawing.Point(3, 10);
            this.labAreaCode.Name = "labAreaCode";
            this.labAreaCode.Size = new System.Drawing.Size(29, 12);
            this.labAreaCode.TabIndex = 0;
            this.labAreaCode.Text = "市場";
            // 
            // panelAccount
            // 
            this.panelAccount.Controls.Add(this.cboAccounts);
            this.panelAccount.Controls.Add(this.labAccounts);
            this.panelAccount.Location = new System.Drawing.Point(0, 0);
            this.panelAccount.Name = "panelAccount";
            this.panelAccount.Size = new System.Drawing.Size(210, 34);
            this.panelAccount.TabIndex = 0;
            // 
            // cboAccounts
            // 
            this.cboAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAccounts.FormattingEnabled = true;
            this.cboAccounts.Location = new System.Drawing.Point(38, 6);
            this.cboAccounts.Name = "cboAccounts";
            this.cboAccounts.Size = new System.Drawing.Size(165, 20);
            this.cboAccounts.TabIndex = 1;
            // 
            // labAccounts
            // 
            this.labAccounts.AutoSize = true;
            this.labAccounts.Location = new System.Drawing.Point(3, 10);
            this.labAccounts.Name = "labAccounts";
            this.labAccounts.Size = new System.Drawing.Size(29, 12);
            this.labAccounts.TabIndex = 0;
            this.labAccounts.Text = "帳號";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1MinSize = 0;
            this.splitContainer2.Panel2MinSize = 0;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvData);
            this.splitContainer2.Size = new System.Drawing.Size(765, 306);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 0;
            // 
            // dgvData
            // 
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.AllowUserToOrderColumns = true;
            this.dgvData.AllowUserToResizeRows = false;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(0, 0);
            this.dgvData.Name = "dgvData";
            this.dgvData.ReadOnly = true;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.RowTemplate.Height = 24;
            this.dgvData.Size = new System.Drawing.Size(765, 200);
            this.dgvData.TabIndex = 0;
            // 
            // cmsColumn
            // 
            this.cmsColumn.Name = "cmsColumn";
            this.cmsColumn.Size = new System.Drawing.Size(61, 4);
            this.cmsColumn.Opening += new System.ComponentModel.CancelEventHandler(this.cmsColumn_Opening);
            // 
            // LanverelQueryWin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(765, 344);
            this.Controls.Add(this.splitContainer1);
            this.Name = "LanverelQueryWin";
            this.Text = "LanverelQueryWin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LanverelQueryWin_FormClosing);
            this.Load += new System.EventHandler(this.LanverelQueryWin_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelCurrency.ResumeLayout(false);
            this.panelCurrency.PerformLayout();
            this.panelMarket.ResumeLayout(false);
            this.panelExchangeMarket.ResumeLayout(false);
            this.panelExchangeMarket.PerformLayout();
            this.panelAccount.ResumeLayout(false);
            this.panelAccount.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.SplitContainer splitContainer2;
        protected System.Windows.Forms.Panel panelAccount;
        protected System.Windows.Forms.Panel panelButton;
        protected System.Windows.Forms.Panel panelCurrency;
        protected System.Windows.Forms.Panel panelExchangeMarket;
        protected System.Windows.Forms.Panel panelMarket;
        protected System.Windows.Forms.Button btnQuery;
        protected System.Windows.Forms.Button btnAll;
        protected System.Windows.Forms.Button btnFuture;
        protected System.Windows.Forms.Button btnOption;
        protected System.Windows.Forms.Button btnFont;
        protected System.Windows.Forms.Button btnColumn;
        protected System.Windows.Forms.Button btnExcel;
        protected System.Windows.Forms.ComboBox cboAccounts;
        protected System.Windows.Forms.ComboBox cboAreaCode;
        protected System.Windows.Forms.ComboBox cboCurrency;
        protected System.Windows.Forms.Label labAccounts;
        protected System.Windows.Forms.Label labAreaCode;
        protected System.Windows.Forms.Label labCurrency;
        protected System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.ContextMenuStrip cmsColumn;
    }
}
