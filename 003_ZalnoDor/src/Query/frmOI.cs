// Filled by the issue: Account and position queries: 帳務簡覽, 完整帳務, 部位查詢, 部位匯總, 平倉明細
using System;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.Query
{
    public class frmOI : LanverelQueryWin
    {
        public frmOI(string fullAccount, string market, string queryStatus, string areaCode)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmOI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 300);
            this.Name = "frmOI";
            this.Text = "部位匯總";
            this.ResumeLayout(false);

        }
    }
}
