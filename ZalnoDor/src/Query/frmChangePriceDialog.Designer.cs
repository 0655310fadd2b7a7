namespace ZalnoDor.Query
{
    partial class frmChangePriceDialog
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

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnUp5 = new System.Windows.Forms.Button();
            this.btnUp4 = new System.Windows.Forms.Button();
            this.btnUp3 = new System.Windows.Forms.Button();
            this.btnUp2 = new System.Windows.Forms.Button();
            this.btnUp1 = new System.Windows.Forms.Button();
            this.btnMiddle = new System.Windows.Forms.Button();
            this.btnDown1 = new System.Windows.Forms.Button();
            this.btnDown2 = new System.Windows.Forms.Button();
            this.btnDown3 = new System.Windows.Forms.Button();
            this.btnDown4 = new System.Windows.Forms.Button();
            this.btnDown5 = new System.Windows.Forms.Button();
            this.btnMarketIOC = new System.Windows.Forms.Button();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.btnMarketFOK = new System.Windows.Forms.Button();
            this.dgvPriceList = new System.Windows.Forms.DataGridView();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btnUp5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnUp4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnUp3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnUp2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnUp1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnMiddle, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btnDown1, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.btnDown2, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnDown3, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnDown4, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.btnDown5, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.btnMarketIOC, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtPrice, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.btnMarketFOK, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.dgvPriceList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143011F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.143012F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.140872F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(142, 365);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // btnUp5
            // 
            this.btnUp5.BackColor = System.Drawing.Color.Turquoise;
            this.btnUp5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp5.Location = new System.Drawing.Point(3, 3);
            this.btnUp5.Name = "btnUp5";
            this.btnUp5.Size = new System.Drawing.Size(14, 20);
            this.btnUp5.TabIndex = 0;
            this.btnUp5.Text = "button1";
            this.btnUp5.UseVisualStyleBackColor = false;
            this.btnUp5.Click += new System.EventHandler(this.btnClick);
            this.btnUp5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnUp4
            // 
            this.btnUp4.BackColor = System.Drawing.Color.Turquoise;
            this.btnUp4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp4.Location = new System.Drawing.Point(3, 29);
            this.btnUp4.Name = "btnUp4";
            this.btnUp4.Size = new System.Drawing.Size(14, 20);
            this.btnUp4.TabIndex = 1;
            this.btnUp4.Text = "button2";
            this.btnUp4.UseVisualStyleBackColor = false;
            this.btnUp4.Click += new System.EventHandler(this.btnClick);
            this.btnUp4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnUp3
            // 
            this.btnUp3.BackColor = System.Drawing.Color.Turquoise;
            this.btnUp3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp3.Location = new System.Drawing.Point(3, 55);
            this.btnUp3.Name = "btnUp3";
            this.btnUp3.Size = new System.Drawing.Size(14, 20);
            this.btnUp3.TabIndex = 2;
            this.btnUp3.Text = "button3";
            this.btnUp3.UseVisualStyleBackColor = false;
            this.btnUp3.Click += new System.EventHandler(this.btnClick);
            this.btnUp3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnUp2
            // 
            this.btnUp2.BackColor = System.Drawing.Color.Turquoise;
            this.btnUp2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp2.Location = new System.Drawing.Point(3, 81);
            this.btnUp2.Name = "btnUp2";
            this.btnUp2.Size = new System.Drawing.Size(14, 20);
            this.btnUp2.TabIndex = 3;
            this.btnUp2.Text = "button4";
            this.btnUp2.UseVisualStyleBackColor = false;
            this.btnUp2.Click += new System.EventHandler(this.btnClick);
            this.btnUp2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnUp1
            // 
            this.btnUp1.BackColor = System.Drawing.Color.Turquoise;
            this.btnUp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUp1.Location = new System.Drawing.Point(3, 107);
            this.btnUp1.Name = "btnUp1";
            this.btnUp1.Size = new System.Drawing.Size(14, 20);
            this.btnUp1.TabIndex = 4;
            this.btnUp1.Text = "button5";
            this.btnUp1.UseVisualStyleBackColor = false;
            this.btnUp1.Click += new System.EventHandler(this.btnClick);
            this.btnUp1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnMiddle
            // 
            this.btnMiddle.BackColor = System.Drawing.Color.Gold;
            this.btnMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMiddle.Location = new System.Drawing.Point(3, 133);
            this.btnMiddle.Name = "btnMiddle";
            this.btnMiddle.Size = new System.Drawing.Size(14, 20);
            this.btnMiddle.TabIndex = 5;
            this.btnMiddle.Text = "button6";
            this.btnMiddle.UseVisualStyleBackColor = false;
            this.btnMiddle.Click += new System.EventHandler(this.btnClick);
            this.btnMiddle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnDown1
            // 
            this.btnDown1.BackColor = System.Drawing.Color.Tomato;
            this.btnDown1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDown1.Location = new System.Drawing.Point(3, 159);
            this.btnDown1.Name = "btnDown1";
            this.btnDown1.Size = new System.Drawing.Size(14, 20);
            this.btnDown1.TabIndex = 6;
            this.btnDown1.Text = "button7";
            this.btnDown1.UseVisualStyleBackColor = false;
            this.btnDown1.Click += new System.EventHandler(this.btnClick);
            this.btnDown1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnDown2
            // 
            this.btnDown2.BackColor = System.Drawing.Color.Tomato;
            this.btnDown2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDown2.Location = new System.Drawing.Point(3, 185);
            this.btnDown2.Name = "btnDown2";
            this.btnDown2.Size = new System.Drawing.Size(14, 20);
            this.btnDown2.TabIndex = 7;
            this.btnDown2.Text = "button8";
            this.btnDown2.UseVisualStyleBackColor = false;
            this.btnDown2.Click += new System.EventHandler(this.btnClick);
            this.btnDown2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnDown3
            // 
            this.btnDown3.BackColor = System.Drawing.Color.Tomato;
            this.btnDown3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDown3.Location = new System.Drawing.Point(3, 211);
            this.btnDown3.Name = "btnDown3";
            this.btnDown3.Size = new System.Drawing.Size(14, 20);
            this.btnDown3.TabIndex = 8;
            this.btnDown3.Text = "button9";
            this.btnDown3.UseVisualStyleBackColor = false;
            this.btnDown3.Click += new System.EventHandler(this.btnClick);
            this.btnDown3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnDown4
            // 
            this.btnDown4.BackColor = System.Drawing.Color.Tomato;
            this.btnDown4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDown4.Location = new System.Drawing.Point(3, 237);
            this.btnDown4.Name = "btnDown4";
            this.btnDown4.Size = new System.Drawing.Size(14, 20);
            this.btnDown4.TabIndex = 9;
            this.btnDown4.Text = "button10";
            this.btnDown4.UseVisualStyleBackColor = false;
            this.btnDown4.Click += new System.EventHandler(this.btnClick);
            this.btnDown4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnDown5
            // 
            this.btnDown5.BackColor = System.Drawing.Color.Tomato;
            this.btnDown5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDown5.Location = new System.Drawing.Point(3, 263);
            this.btnDown5.Name = "btnDown5";
            this.btnDown5.Size = new System.Drawing.Size(14, 20);
            this.btnDown5.TabIndex = 10;
            this.btnDown5.Text = "button11";
            this.btnDown5.UseVisualStyleBackColor = false;
            this.btnDown5.Click += new System.EventHandler(this.btnClick);
            this.btnDown5.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // btnMarketIOC
            // 
            this.btnMarketIOC.BackColor = System.Drawing.Color.Red;
            this.tableLayoutPanel1.SetColumnSpan(this.btnMarketIOC, 2);
            this.btnMarketIOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMarketIOC.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnMarketIOC.ForeColor = System.Drawing.Color.White;
            this.btnMarketIOC.Location = new System.Drawing.Point(3, 315);
            this.btnMarketIOC.Name = "btnMarketIOC";
            this.btnMarketIOC.Size = new System.Drawing.Size(111, 20);
            this.btnMarketIOC.TabIndex = 11;
            this.btnMarketIOC.Text = "button12";
            this.btnMarketIOC.UseVisualStyleBackColor = false;
            this.btnMarketIOC.Click += new System.EventHandler(this.btnClick);
            this.btnMarketIOC.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // txtPrice
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txtPrice, 2);
            this.txtPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrice.Location = new System.Drawing.Point(3, 289);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(111, 22);
            this.txtPrice.TabIndex = 12;
            this.txtPrice.Click += new System.EventHandler(this.txtPrice_Click);
            this.txtPrice.DoubleClick += new System.EventHandler(this.txtPrice_DoubleClick);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            // 
            // btnMarketFOK
            // 
            this.btnMarketFOK.BackColor = System.Drawing.Color.Red;
            this.tableLayoutPanel1.SetColumnSpan(this.btnMarketFOK, 2);
            this.btnMarketFOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnMarketFOK.Font = new System.Drawing.Font("PMingLiU", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.btnMarketFOK.ForeColor = System.Drawing.Color.White;
            this.btnMarketFOK.Location = new System.Drawing.Point(3, 341);
            this.btnMarketFOK.Name = "btnMarketFOK";
            this.btnMarketFOK.Size = new System.Drawing.Size(111, 21);
            this.btnMarketFOK.TabIndex = 14;
            this.btnMarketFOK.Text = "button1";
            this.btnMarketFOK.UseVisualStyleBackColor = false;
            this.btnMarketFOK.Click += new System.EventHandler(this.btnClick);
            this.btnMarketFOK.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GetFocus);
            // 
            // dgvPriceList
            // 
            this.dgvPriceList.AllowUserToAddRows = false;
            this.dgvPriceList.AllowUserToDeleteRows = false;
            this.dgvPriceList.AllowUserToOrderColumns = true;
            this.dgvPriceList.AllowUserToResizeColumns = false;
            this.dgvPriceList.AllowUserToResizeRows = false;
            this.dgvPriceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPriceList.ColumnHeadersVisible = false;
            this.dgvPriceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrice});
            this.dgvPriceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPriceList.Location = new System.Drawing.Point(23, 3);
            this.dgvPriceList.MultiSelect = false;
            this.dgvPriceList.Name = "dgvPriceList";
            this.dgvPriceList.ReadOnly = true;
            this.dgvPriceList.RowHeadersVisible = false;
            this.tableLayoutPanel1.SetRowSpan(this.dgvPriceList, 11);
            this.dgvPriceList.RowTemplate.Height = 24;
            this.dgvPriceList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvPriceList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPriceList.Size = new System.Drawing.Size(91, 280);
            this.dgvPriceList.TabIndex = 15;
            this.dgvPriceList.VirtualMode = true;
            this.dgvPriceList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPriceList_CellContentClick);
            this.dgvPriceList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvPriceList_CellPainting);
            this.dgvPriceList.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvPriceList_CellValueNeeded);
            // 
            // colPrice
            // 
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(120, 3);
            this.btnCancel.Name = "btnCancel";
            this.tableLayoutPanel1.SetRowSpan(this.btnCancel, 14);
            this.btnCancel.Size = new System.Drawing.Size(19, 359);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmChangePriceDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(142, 365);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmChangePriceDialog";
            this.Text = "frmChangePriceDialog";
            this.Shown += new System.EventHandler(this.frmChangePriceDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmChangePriceDialog_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPriceList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnUp5;
        private System.Windows.Forms.Button btnUp4;
        private System.Windows.Forms.Button btnUp3;
        private System.Windows.Forms.Button btnUp2;
        private System.Windows.Forms.Button btnUp1;
        private System.Windows.Forms.Button btnMiddle;
        private System.Windows.Forms.Button btnDown1;
        private System.Windows.Forms.Button btnDown2;
        private System.Windows.Forms.Button btnDown3;
        private System.Windows.Forms.Button btnDown4;
        private System.Windows.Forms.Button btnDown5;
        private System.Windows.Forms.Button btnMarketIOC;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Button btnMarketFOK;
        private System.Windows.Forms.DataGridView dgvPriceList;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.Button btnCancel;
    }
}
