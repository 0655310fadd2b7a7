// Filled by the issue: Quote boards: 期貨行情揭示, 選擇權行情揭示, 價差/個股期貨 boards, 分時表, 十檔報價表, 國外期貨/選擇權, 期權智多星
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmEVTAVIKStrategy : Form
    {
        public frmEVTAVIKStrategy()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmEVTAVIKStrategy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Name = "frmEVTAVIKStrategy";
            this.Text = "期權智多星";
            this.ResumeLayout(false);

        }
    }
}
