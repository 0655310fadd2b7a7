// Filled by the issue: Settings and layouts: 系統設定, 下單匣字體與列高, 自設版面 and 版面1–5, 下單設定, 多帳號設定, 操作手冊
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmTemplateSetup : Form
    {
        public frmTemplateSetup(TemplateSetupDelegate templateSetupCallBack)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTemplateSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Name = "frmTemplateSetup";
            this.Text = "自設版面";
            this.ResumeLayout(false);

        }
    }
}
