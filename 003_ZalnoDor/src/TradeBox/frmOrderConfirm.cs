// Filled by the issue: 一般下單 / 下單匣 (frmTraditionTradeBox, frmOrderConfirm) and 組合商品連動下單 (frmLinkTrade)
using System;
using System.Windows.Forms;

namespace ZalnoDor.TradeBox
{
    public class frmOrderConfirm : Form
    {
        public frmOrderConfirm(string account, string symbol, string comYM, string side, int qty, double price, string positionEffect, string timeInForce)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmOrderConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Name = "frmOrderConfirm";
            this.Text = "委託確認";
            this.ResumeLayout(false);

        }
    }
}
