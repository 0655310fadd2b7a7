// Filled by the issue: Order and fill reports: 委託回報, 成交回報, 委託彙總
using System;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    public class frmTradeMatch : LanverelQueryWin
    {
        public frmTradeMatch(string fullAccount, string comID, string areaCode)
        {
            InitializeComponent();
        }

        public void SetTopMost()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTradeMatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmTradeMatch";
            this.Text = "成交回報";
            this.ResumeLayout(false);

        }
    }
}
