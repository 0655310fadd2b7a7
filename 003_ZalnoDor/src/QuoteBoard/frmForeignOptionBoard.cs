// Filled by the issue: Quote boards: 期貨行情揭示, 選擇權行情揭示, 價差/個股期貨 boards, 分時表, 十檔報價表, 國外期貨/選擇權, 期權智多星
using System;
using System.Windows.Forms;

namespace ZalnoDor.QuoteBoard
{
    public class frmForeignOptionBoard : Form
    {
        public frmForeignOptionBoard()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmForeignOptionBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "frmForeignOptionBoard";
            this.Text = "國外選擇權行情揭示";
            this.ResumeLayout(false);

        }
    }
}
