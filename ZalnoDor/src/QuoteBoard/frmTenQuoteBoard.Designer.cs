namespace ZalnoDor.QuoteBoard
{
  partial class frmTenQuoteBoard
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panel1 = new System.Windows.Forms.Panel();
      this.lblTotalQty = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.lblUpDown = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lblLastPrice = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.llComID = new System.Windows.Forms.LinkLabel();
      this.label1 = new System.Windows.Forms.Label();
      this.dgvBest10 = new System.Windows.Forms.DataGridView();
      this.colBidQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colAskQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvBest10)).BeginInit();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.lblTotalQty);
      this.panel1.Controls.Add(this.label4);
      this.panel1.Controls.Add(this.lblUpDown);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.lblLastPrice);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.llComID);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(300, 52);
      this.panel1.TabIndex = 0;
      // 
      // lblTotalQty
      // 
      this.lblTotalQty.AutoSize = true;
      this.lblTotalQty.Location = new System.Drawing.Point(236, 31);
      this.lblTotalQty.Name = "lblTotalQty";
      this.lblTotalQty.Size = new System.Drawing.Size(0, 12);
      this.lblTotalQty.TabIndex = 7;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(201, 31);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(29, 12);
      this.label4.TabIndex = 6;
      this.label4.Text = "總量";
      // 
      // lblUpDown
      // 
      this.lblUpDown.AutoSize = true;
      this.lblUpDown.Location = new System.Drawing.Point(138, 31);
      this.lblUpDown.Name = "lblUpDown";
      this.lblUpDown.Size = new System.Drawing.Size(0, 12);
      this.lblUpDown.TabIndex = 5;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(103, 31);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(29, 12);
      this.label3.TabIndex = 4;
      this.label3.Text = "漲跌";
      // 
      // lblLastPrice
      // 
      this.lblLastPrice.AutoSize = true;
      this.lblLastPrice.Location = new System.Drawing.Point(41, 31);
      this.lblLastPrice.Name = "lblLastPrice";
      this.lblLastPrice.Size = new System.Drawing.Size(0, 12);
      this.lblLastPrice.TabIndex = 3;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(6, 31);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(29, 12);
      this.label2.TabIndex = 2;
      this.label2.Text = "成交";
      // 
      // llComID
      // 
      this.llComID.AutoSize = true;
      this.llComID.Location = new System.Drawing.Point(47, 9);
      this.llComID.Name = "llComID";
      this.llComID.Size = new System.Drawing.Size(53, 12);
      this.llComID.TabIndex = 1;
      this.llComID.TabStop = true;
      this.llComID.Text = "選取商品";
      this.llComID.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llComID_LinkClicked);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 9);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 12);
      this.label1.TabIndex = 0;
      this.label1.Text = "商品：";
      // 
      // dgvBest10
      // 
      this.dgvBest10.AllowUserToAddRows = false;
      this.dgvBest10.AllowUserToDeleteRows = false;
      this.dgvBest10.AllowUserToResizeRows = false;
      this.dgvBest10.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvBest10.BackgroundColor = System.Drawing.Color.Black;
      this.dgvBest10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvBest10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
      this.colBidQty,
      this.colPrice,
      this.colAskQty});
      this.dgvBest10.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvBest10.Location = new System.Drawing.Point(0, 52);
      this.dgvBest10.MultiSelect = false;
      this.dgvBest10.Name = "dgvBest10";
      this.dgvBest10.ReadOnly = true;
      this.dgvBest10.RowHeadersVisible = false;
      this.dgvBest10.RowTemplate.Height = 26;
      this.dgvBest10.Size = new System.Drawing.Size(300, 288);
      this.dgvBest10.TabIndex = 1;
      this.dgvBest10.VirtualMode = true;
      this.dgvBest10.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvBest10_CellValueNeeded);
      this.dgvBest10.SelectionChanged += new System.EventHandler(this.dgvBest10_SelectionChanged);
      // 
      // colBidQty
      // 
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.Black;
      dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
      this.colBidQty.DefaultCellStyle = dataGridViewCellStyle1;
      this.colBidQty.HeaderText = "買量";
      this.colBidQty.Name = "colBidQty";
      this.colBidQty.ReadOnly = true;
      this.colBidQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // colPrice
      // 
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
      this.colPrice.DefaultCellStyle = dataGridViewCellStyle2;
      this.colPrice.HeaderText = "價格";
      this.colPrice.Name = "colPrice";
      this.colPrice.ReadOnly = true;
      this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // colAskQty
      // 
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
      dataGridViewCellStyle3.BackColor = System.Drawing.Color.Black;
      dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Lime;
      this.colAskQty.DefaultCellStyle = dataGridViewCellStyle3;
      this.colAskQty.HeaderText = "賣量";
      this.colAskQty.Name = "colAskQty";
      this.colAskQty.ReadOnly = true;
      this.colAskQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      // 
      // frmTenQuoteBoard
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(300, 340);
      this.Controls.Add(this.dgvBest10);
      this.Controls.Add(this.panel1);
      this.Name = "frmTenQuoteBoard";
      this.Text = "十檔報價表";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTenQuoteBoard_FormClosing);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvBest10)).EndInit();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.LinkLabel llComID;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblLastPrice;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label lblUpDown;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lblTotalQty;
    private System.Windows.Forms.DataGridView dgvBest10;
    private System.Windows.Forms.DataGridViewTextBoxColumn colBidQty;
    private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
    private System.Windows.Forms.DataGridViewTextBoxColumn colAskQty;
  }
}
