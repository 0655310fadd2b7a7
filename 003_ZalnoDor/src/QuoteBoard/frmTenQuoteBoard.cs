// Filled by the issue: Quote boards: 期貨行情揭示, 選擇權行情揭示, 價差/個股期貨 boards, 分時表, 十檔報價表, 國外期貨/選擇權, 期權智多星
using System;
using System.Windows.Forms;

namespace ZalnoDor.QuoteBoard
{
    public class frmTenQuoteBoard : Form
    {
        public frmTenQuoteBoard()
        {
            InitializeComponent();
        }

        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
                if (left < 10) left = 10;
                if (top < 10) top = 10;
                if (width < 200) width = Width;
                if (hight < 200) hight = Height;
                Left = left;
                Top = top;
                Width = width;
                Height = hight;
                WindowState = FormWindowState.Normal;
            }
            catch (Exception)
            {
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmTenQuoteBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Name = "frmTenQuoteBoard";
            this.Text = "十檔報價表";
            this.ResumeLayout(false);

        }
    }
}
