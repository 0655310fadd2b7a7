namespace ZalnoDor
{
    partial class frmQuoteBoardOption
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbMonth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCmd = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvOption = new System.Windows.Forms.DataGridView();
            this.colCallBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCallAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCallPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCallUpDown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCallTotalQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStrikePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutBid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutAsk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutUpDown = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPutTotalQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOption)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbMonth);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbCmd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 32);
            this.panel1.TabIndex = 0;
            // 
            // cbMonth
            // 
            this.cbMonth.FormattingEnabled = true;
            this.cbMonth.Location = new System.Drawing.Point(253, 6);
            this.cbMonth.Name = "cbMonth";
            this.cbMonth.Size = new System.Drawing.Size(120, 20);
            this.cbMonth.TabIndex = 3;
            this.cbMonth.SelectedIndexChanged += new System.EventHandler(this.cbMonth_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "月份";
            // 
            // cbCmd
            // 
            this.cbCmd.FormattingEnabled = true;
            this.cbCmd.Location = new System.Drawing.Point(53, 6);
            this.cbCmd.Name = "cbCmd";
            this.cbCmd.Size = new System.Drawing.Size(150, 20);
            this.cbCmd.TabIndex = 1;
            this.cbCmd.SelectedIndexChanged += new System.EventHandler(this.cbCmd_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "商品";
            // 
            // dgvOption
            // 
            this.dgvOption.AllowUserToAddRows = false;
            this.dgvOption.AllowUserToDeleteRows = false;
            this.dgvOption.AllowUserToResizeRows = false;
            this.dgvOption.BackgroundColor = System.Drawing.Color.Gray;
            this.dgvOption.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOption.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCallBid,
            this.colCallAsk,
            this.colCallPrice,
            this.colCallUpDown,
            this.colCallTotalQty,
            this.colStrikePrice,
            this.colPutBid,
            this.colPutAsk,
            this.colPutPrice,
            this.colPutUpDown,
            this.colPutTotalQty});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOption.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOption.Location = new System.Drawing.Point(0, 32);
            this.dgvOption.MultiSelect = false;
            this.dgvOption.Name = "dgvOption";
            this.dgvOption.ReadOnly = true;
            this.dgvOption.RowHeadersVisible = false;
            this.dgvOption.RowTemplate.Height = 24;
            this.dgvOption.Size = new System.Drawing.Size(800, 468);
            this.dgvOption.TabIndex = 1;
            this.dgvOption.SelectionChanged += new System.EventHandler(this.dgvOption_SelectionChanged);
            // 
            // colCallBid
            // 
            this.colCallBid.HeaderText = "買權買價";
            this.colCallBid.Name = "colCallBid";
            this.colCallBid.ReadOnly = true;
            this.colCallBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCallBid.Width = 70;
            // 
            // colCallAsk
            // 
            this.colCallAsk.HeaderText = "買權賣價";
            this.colCallAsk.Name = "colCallAsk";
            this.colCallAsk.ReadOnly = true;
            this.colCallAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCallAsk.Width = 70;
            // 
            // colCallPrice
            // 
            this.colCallPrice.HeaderText = "買權成交";
            this.colCallPrice.Name = "colCallPrice";
            this.colCallPrice.ReadOnly = true;
            this.colCallPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCallPrice.Width = 70;
            // 
            // colCallUpDown
            // 
            this.colCallUpDown.HeaderText = "買權漲跌";
            this.colCallUpDown.Name = "colCallUpDown";
            this.colCallUpDown.ReadOnly = true;
            this.colCallUpDown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCallUpDown.Width = 70;
            // 
            // colCallTotalQty
            // 
            this.colCallTotalQty.HeaderText = "買權總量";
            this.colCallTotalQty.Name = "colCallTotalQty";
            this.colCallTotalQty.ReadOnly = true;
            this.colCallTotalQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCallTotalQty.Width = 70;
            // 
            // colStrikePrice
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightYellow;
            this.colStrikePrice.DefaultCellStyle = dataGridViewCellStyle1;
            this.colStrikePrice.HeaderText = "履約價";
            this.colStrikePrice.Name = "colStrikePrice";
            this.colStrikePrice.ReadOnly = true;
            this.colStrikePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStrikePrice.Width = 70;
            // 
            // colPutBid
            // 
            this.colPutBid.HeaderText = "賣權買價";
            this.colPutBid.Name = "colPutBid";
            this.colPutBid.ReadOnly = true;
            this.colPutBid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutBid.Width = 70;
            // 
            // colPutAsk
            // 
            this.colPutAsk.HeaderText = "賣權賣價";
            this.colPutAsk.Name = "colPutAsk";
            this.colPutAsk.ReadOnly = true;
            this.colPutAsk.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutAsk.Width = 70;
            // 
            // colPutPrice
            // 
            this.colPutPrice.HeaderText = "賣權成交";
            this.colPutPrice.Name = "colPutPrice";
            this.colPutPrice.ReadOnly = true;
            this.colPutPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutPrice.Width = 70;
            // 
            // colPutUpDown
            // 
            this.colPutUpDown.HeaderText = "賣權漲跌";
            this.colPutUpDown.Name = "colPutUpDown";
            this.colPutUpDown.ReadOnly = true;
            this.colPutUpDown.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutUpDown.Width = 70;
            // 
            // colPutTotalQty
            // 
            this.colPutTotalQty.HeaderText = "賣權總量";
            this.colPutTotalQty.Name = "colPutTotalQty";
            this.colPutTotalQty.ReadOnly = true;
            this.colPutTotalQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPutTotalQty.Width = 70;
            // 
            // frmQuoteBoardOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvOption);
            this.Controls.Add(this.panel1);
            this.Name = "frmQuoteBoardOption";
            this.Text = "選擇權行情揭示";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmQuoteBoardOption_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOption)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCmd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvOption;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallUpDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCallTotalQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStrikePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutBid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutAsk;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutUpDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPutTotalQty;
    }
}
