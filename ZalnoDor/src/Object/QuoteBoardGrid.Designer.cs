namespace ZalnoDor.Controls
{
    partial class QuoteBoardGrid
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.dgvQuoteBoard = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvQuoteBoard
            // 
            this.dgvQuoteBoard.AllowUserToAddRows = false;
            this.dgvQuoteBoard.AllowUserToDeleteRows = false;
            this.dgvQuoteBoard.AllowUserToResizeColumns = false;
            this.dgvQuoteBoard.AllowUserToResizeRows = false;
            this.dgvQuoteBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvQuoteBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvQuoteBoard.Location = new System.Drawing.Point(0, 0);
            this.dgvQuoteBoard.MultiSelect = false;
            this.dgvQuoteBoard.Name = "dgvQuoteBoard";
            this.dgvQuoteBoard.ReadOnly = true;
            this.dgvQuoteBoard.RowHeadersVisible = false;
            this.dgvQuoteBoard.RowTemplate.Height = 24;
            this.dgvQuoteBoard.Size = new System.Drawing.Size(444, 261);
            this.dgvQuoteBoard.TabIndex = 0;
            this.dgvQuoteBoard.VirtualMode = true;
            this.dgvQuoteBoard.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvQuoteBoard_CellMouseDown);
            this.dgvQuoteBoard.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvQuoteBoard_CellValueNeeded);
            this.dgvQuoteBoard.SelectionChanged += new System.EventHandler(this.dgvQuoteBoard_SelectionChanged);
            // 
            // QuoteBoardGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvQuoteBoard);
            this.Name = "QuoteBoardGrid";
            this.Size = new System.Drawing.Size(444, 261);
            ((System.ComponentModel.ISupportInitialize)(this.dgvQuoteBoard)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvQuoteBoard;
    }
}
