// Filled by the issue: Trade wizards: 停利精靈OCO (frmPorfitStop) and 觸價管理 (frmMITTrade)
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmMITTrade : Form
    {
        public frmMITTrade()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmMITTrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.Name = "frmMITTrade";
            this.Text = "觸價管理";
            this.ResumeLayout(false);

        }
    }
}
