// Filled by the issue: Settings and layouts: 系統設定, 下單匣字體與列高, 自設版面 and 版面1–5, 下單設定, 多帳號設定, 操作手冊
using System;
using System.Windows.Forms;

namespace ZalnoDor.UserConfig
{
    public class frmOrderSetting : Form
    {
        public frmOrderSetting()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmOrderSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Name = "frmOrderSetting";
            this.Text = "下單設定";
            this.ResumeLayout(false);

        }
    }
}
