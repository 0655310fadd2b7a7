// Filled by the issue: Account and position queries: 帳務簡覽, 完整帳務, 部位查詢, 部位匯總, 平倉明細
using System;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    public class frmOISummary : LanverelQueryWin
    {
        public frmOISummary(string fullAccount, bool updatePosition, string areaCode)
        {
            InitializeComponent();
        }

        public void RefreashData()
        {
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmOISummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmOISummary";
            this.Text = "部位查詢";
            this.ResumeLayout(false);

        }
    }
}
