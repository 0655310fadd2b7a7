namespace ZalnoDor
{
    partial class frmMITTrade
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.chkMITEnable = new System.Windows.Forms.CheckBox();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.dgvMIT = new System.Windows.Forms.DataGridView();
            this.colDel = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colActNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSymbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMITType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMITShift = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOrdQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMIT)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.chkMITEnable);
            this.panelTop.Controls.Add(this.btnDelAll);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(930, 34);
            this.panelTop.TabIndex = 0;
            // 
            // chkMITEnable
            // 
            this.chkMITEnable.Location = new System.Drawing.Point(8, 5);
            this.chkMITEnable.Name = "chkMITEnable";
            this.chkMITEnable.Size = new System.Drawing.Size(90, 24);
            this.chkMITEnable.TabIndex = 0;
            this.chkMITEnable.Text = "啟動觸價";
            this.chkMITEnable.UseVisualStyleBackColor = true;
            this.chkMITEnable.CheckedChanged += new System.EventHandler(this.chkMITEnable_CheckedChanged);
            // 
            // btnDelAll
            // 
            this.btnDelAll.Location = new System.Drawing.Point(102, 5);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(90, 24);
            this.btnDelAll.TabIndex = 1;
            this.btnDelAll.Text = "全部刪除";
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // dgvMIT
            // 
            this.dgvMIT.AllowUserToAddRows = false;
            this.dgvMIT.AllowUserToDeleteRows = false;
            this.dgvMIT.AllowUserToResizeRows = false;
            this.dgvMIT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMIT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDel,
            this.colActNo,
            this.colSymbol,
            this.colBS,
            this.colMPrice,
            this.colMITType,
            this.colMITShift,
            this.colOrdQty,
            this.colMemo,
            this.colCTime,
            this.colOTime});
            this.dgvMIT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMIT.Location = new System.Drawing.Point(0, 34);
            this.dgvMIT.MultiSelect = false;
            this.dgvMIT.Name = "dgvMIT";
            this.dgvMIT.ReadOnly = true;
            this.dgvMIT.RowHeadersVisible = false;
            this.dgvMIT.RowTemplate.Height = 24;
            this.dgvMIT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMIT.Size = new System.Drawing.Size(930, 236);
            this.dgvMIT.TabIndex = 1;
            this.dgvMIT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvMIT_CellContentClick);
            this.dgvMIT.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvMIT_CellFormatting);
            // 
            // colDel
            // 
            this.colDel.HeaderText = "刪除";
            this.colDel.Name = "colDel";
            this.colDel.ReadOnly = true;
            this.colDel.Text = "刪";
            this.colDel.UseColumnTextForButtonValue = true;
            this.colDel.Width = 40;
            // 
            // colActNo
            // 
            this.colActNo.DataPropertyName = "ActNo";
            this.colActNo.HeaderText = "帳號";
            this.colActNo.Name = "colActNo";
            this.colActNo.ReadOnly = true;
            this.colActNo.Width = 70;
            // 
            // colSymbol
            // 
            this.colSymbol.DataPropertyName = "Symbol";
            this.colSymbol.HeaderText = "商品";
            this.colSymbol.Name = "colSymbol";
            this.colSymbol.ReadOnly = true;
            this.colSymbol.Width = 80;
            // 
            // colBS
            // 
            this.colBS.DataPropertyName = "BS";
            this.colBS.HeaderText = "買賣";
            this.colBS.Name = "colBS";
            this.colBS.ReadOnly = true;
            this.colBS.Width = 40;
            // 
            // colMPrice
            // 
            this.colMPrice.DataPropertyName = "MPrice";
            this.colMPrice.HeaderText = "觸價";
            this.colMPrice.Name = "colMPrice";
            this.colMPrice.ReadOnly = true;
            this.colMPrice.Width = 70;
            // 
            // colMITType
            // 
            this.colMITType.DataPropertyName = "MITType";
            this.colMITType.HeaderText = "種類";
            this.colMITType.Name = "colMITType";
            this.colMITType.ReadOnly = true;
            this.colMITType.Width = 50;
            // 
            // colMITShift
            // 
            this.colMITShift.DataPropertyName = "MITShift";
            this.colMITShift.HeaderText = "價差";
            this.colMITShift.Name = "colMITShift";
            this.colMITShift.ReadOnly = true;
            this.colMITShift.Width = 50;
            // 
            // colOrdQty
            // 
            this.colOrdQty.DataPropertyName = "OrdQty";
            this.colOrdQty.HeaderText = "口數";
            this.colOrdQty.Name = "colOrdQty";
            this.colOrdQty.ReadOnly = true;
            this.colOrdQty.Width = 40;
            // 
            // colMemo
            // 
            this.colMemo.DataPropertyName = "Memo";
            this.colMemo.HeaderText = "狀態";
            this.colMemo.Name = "colMemo";
            this.colMemo.ReadOnly = true;
            this.colMemo.Width = 330;
            // 
            // colCTime
            // 
            this.colCTime.DataPropertyName = "CTime";
            this.colCTime.HeaderText = "建立時間";
            this.colCTime.Name = "colCTime";
            this.colCTime.ReadOnly = true;
            this.colCTime.Width = 70;
            // 
            // colOTime
            // 
            this.colOTime.DataPropertyName = "OTime";
            this.colOTime.HeaderText = "異動時間";
            this.colOTime.Name = "colOTime";
            this.colOTime.ReadOnly = true;
            this.colOTime.Width = 70;
            // 
            // frmMITTrade
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(930, 270);
            this.Controls.Add(this.dgvMIT);
            this.Controls.Add(this.panelTop);
            this.Name = "frmMITTrade";
            this.Text = "觸價管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMITTrade_FormClosed);
            this.Load += new System.EventHandler(this.frmMITTrade_Load);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMIT)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.CheckBox chkMITEnable;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.DataGridView dgvMIT;
        private System.Windows.Forms.DataGridViewButtonColumn colDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colActNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMITType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMITShift;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrdQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOTime;
    }
}
