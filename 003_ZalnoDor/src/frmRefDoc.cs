// Filled by the issue: Settings and layouts: 系統設定, 下單匣字體與列高, 自設版面 and 版面1–5, 下單設定, 多帳號設定, 操作手冊
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    public class frmRefDoc : Form
    {
        public frmRefDoc(string url, ixsaFen.WriteDebugLogDelegate writeDebugLog)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRefDoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Name = "frmRefDoc";
            this.Text = "操作手冊";
            this.ResumeLayout(false);

        }
    }
}
