// Filled by the issue: 一般下單 / 下單匣 (frmTraditionTradeBox, frmOrderConfirm) and 組合商品連動下單 (frmLinkTrade)
using System;
using System.Windows.Forms;

namespace ZalnoDor.TradeBox
{
    public class frmTraditionTradeBox : Form
    {
        public frmTraditionTradeBox()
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
            // frmTraditionTradeBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 200);
            this.Name = "frmTraditionTradeBox";
            this.Text = "下單匣";
            this.ResumeLayout(false);

        }
    }
}
