// Filled by the issue: Order and fill reports: 委託回報, 成交回報, 委託彙總
using System;
using System.Windows.Forms;

namespace ZalnoDor.Query
{
    public class frmTradeListColorSetting : Form
    {
        public frmTradeListColorSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTradeListColorSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "frmTradeListColorSetting";
            this.Text = "顏色設定";
            this.ResumeLayout(false);

        }
    }
}
