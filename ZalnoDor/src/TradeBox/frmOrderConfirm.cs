using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalnoDor.TradeBox
{
    /// <summary>
    /// 送單前確認: shows the order TradeComTrade.TradeNewOrder is about to send (SpecialFun
    /// ComfirmBeforeSendOrder). OK sends it, Cancel (or closing the window) drops it.
    /// </summary>
    public partial class frmOrderConfirm : Form
    {
        public frmOrderConfirm(string account, string symbol, string comYM, string side, int qty, double price, string positionEffect, string timeInForce)
        {
            InitializeComponent();
            this.Icon = ZalnoDor.Properties.Resources.logo;
            labAccount.Text = account;
            labSymbol.Text = symbol;
            labComYM.Text = comYM;
            // The same colours as the basket's buy/sell choice: pink for a buy, green for a sell.
            if (side.ToUpper() == "B")
            {
                labSide.Text = "買進";
                BackColor = Color.Pink;
            }
            else
            {
                labSide.Text = "賣出";
                BackColor = Color.PaleGreen;
            }
            labQty.Text = qty.ToString();
            // Market orders go out with price 0.
            labPrice.Text = (price == 0) ? "市價" : price.ToString();
            switch (positionEffect)
            {
                case "O": labPositionEffect.Text = "新倉"; break;
                case "C": labPositionEffect.Text = "平倉"; break;
                case "D": labPositionEffect.Text = "當沖"; break;
                default: labPositionEffect.Text = "自動"; break;
            }
            // Callers pass "ROD"/"IOC"/"FOK" or their first letters; the first letter decides,
            // as it does for the order itself.
            switch (timeInForce.Trim().Length > 0 ? timeInForce.Trim().ToUpper()[0] : 'R')
            {
                case 'I': labTimeInForce.Text = "IOC"; break;
                case 'F': labTimeInForce.Text = "FOK"; break;
                default: labTimeInForce.Text = "ROD"; break;
            }
        }
    }
}
