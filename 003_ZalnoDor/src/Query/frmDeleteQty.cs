// Filled by the issue: Order and fill reports: 委託回報, 成交回報, 委託彙總
using System;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    public class frmDeleteQty : Form
    {
        public frmDeleteQty(ReduceOrderQuantityHandle reduceOrderQuantity, DataGridViewRow row, int top, int left)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmDeleteQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 120);
            this.Name = "frmDeleteQty";
            this.Text = "減量";
            this.ResumeLayout(false);

        }
    }
}
