using System;
using System.Drawing;
using System.Windows.Forms;
using ixsaFen;

namespace ZalnoDor.TradeBox
{
    /// <summary>
    /// 一般下單 / 下單匣: the classic order ticket. Account, commodity, side, market or limit price,
    /// position effect, ROD/IOC/FOK and quantity; 下單 sends one order through the ladder boxes'
    /// send helpers (TradeBoxFunction → TradeComTrade.TradeNewOrder), and the box shows the last
    /// price of the chosen commodity.
    /// </summary>
    public partial class frmTraditionTradeBox : Form
    {
        /// <summary>
        /// The account and commodity the orders go out with, kept as a ladder box keeps them.
        /// </summary>
        TradeBoxItem tradeItem = new TradeBoxItem();
        /// <summary>
        /// Set when a contract is chosen: the next last price shown fills an empty price box, once.
        /// </summary>
        bool takePrice = false;

        public frmTraditionTradeBox()
        {
            InitializeComponent();
            GlobalFunction.FillAccountToComboBox(cbAccount);
            // The account selected by the fill is parsed before the user touches the combo.
            cbAccount_SelectedIndexChanged(null, null);
            rbBid_CheckedChanged(null, null);
            // Removed again in FormClosing.
            QuoteReport.onNewQuoteArrived += new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);
        }

        public void SetPosition(int left, int top, int width, int hight)
        {
            try
            {
                // Left and top are kept at 10 or more; a width or height under 200 keeps the
                // current size.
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
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "SetPosition", ex);
            }
        }

        private void cbAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbAccount.SelectedValue != null)
                {
                    string strAcct = cbAccount.SelectedValue.ToString();
                    // As in the other order windows, only "F00…" accounts longer than 7 characters
                    // are taken.
                    if (strAcct.Length > 7 && strAcct.StartsWith("F00"))
                        tradeItem.TAccount.Parse(strAcct);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "cbAccount_SelectedIndexChanged", ex);
            }
        }

        private void llblSymbol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The picker is modal and reports its choice through ChangeSymbol.
            frmCommodity fc = new frmCommodity(PublicVar.tct.tfcom, (SelectCommodityInfoDelegate)ChangeSymbol, PublicVar.ps, PublicVar.iQ.quoteCom, Variables.ShowForeignCommodity);
            fc.ShowDialog(this);
        }

        public void ChangeSymbol(CommodityBase commBase)
        {
            try
            {
                tradeItem.ComInfo = commBase;
                tradeItem.Symbol = commBase.Symbol;
                tradeItem.Exchange = commBase.Exchange;
                tradeItem.MarketType = commBase.ComType.ToString();
                llblSymbol.Text = commBase.Symbol;
                lblSymbolName.Text = commBase.ComNameDisplay;
                labLastPrice.Text = "";
                txtPrice.Text = "";
                takePrice = true;
                double price = 0;
                int qty = 0;
                // TIMEX quotes are kept under the bare symbol, foreign ones under exchange + symbol.
                string key = commBase.IsTimexCommodity ? commBase.Symbol : commBase.Exchange + Variables.SymbolSeparator + commBase.Symbol;
                if (QuoteReport.GetLastQuote(key, ref price, ref qty))
                    ShowLastPrice(price);
                GlobalFunction.GetQuote(commBase);
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "ChangeSymbol", ex);
            }
        }

        void QuoteReport_onNewQuoteArrived(string exchange, string symbol, strcLastQuote lastQuote)
        {
            if (symbol != tradeItem.Symbol || lastQuote.Price == 0)
                return;
            try
            {
                Invoke(new MethodInvoker(delegate { ShowLastPrice(lastQuote.Price); }));
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "QuoteReport_onNewQuoteArrived", ex);
            }
        }

        /// <summary>
        /// Shows the last price; the first one after a contract is chosen fills an empty price box.
        /// </summary>
        private void ShowLastPrice(double price)
        {
            labLastPrice.Text = price.ToString();
            if (takePrice && txtPrice.Text == "")
                txtPrice.Text = price.ToString();
            takePrice = false;
        }

        private void rbBid_CheckedChanged(object sender, EventArgs e)
        {
            // The basket's colours: pink while buying, green while selling.
            BackColor = rbBid.Checked ? Color.Pink : Color.PaleGreen;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                if (tradeItem.Symbol == "" || tradeItem.ComInfo == null)
                {
                    MessageBox.Show(this, "請選擇商品");
                    return;
                }
                string side = rbBid.Checked ? "B" : "S";
                // A zero quantity goes on, and the order check refuses it (口數設定錯誤).
                tradeItem.Qty = Convert.ToInt32(nudQty.Value);
                if (rbOpen.Checked) tradeItem.PositionEffect = "O";
                else if (rbClose.Checked) tradeItem.PositionEffect = "C";
                else if (rbDayTrade.Checked) tradeItem.PositionEffect = "D";
                else tradeItem.PositionEffect = "A";
                if (rbIOC.Checked) tradeItem.TimeInForce = "IOC";
                else if (rbFOK.Checked) tradeItem.TimeInForce = "FOK";
                else tradeItem.TimeInForce = "ROD";

                if (rbMarket.Checked)
                {
                    // As in the ladder box: a market order cannot rest, so it goes out IOC unless
                    // FOK is chosen.
                    string timeInForce = (tradeItem.TimeInForce == "FOK") ? "FOK" : "IOC";
                    if (side == "B") TradeBoxFunction.MarketBuyOrder(tradeItem, timeInForce);
                    else TradeBoxFunction.MarketSellOrder(tradeItem, timeInForce);
                }
                else
                {
                    double price;
                    if (!double.TryParse(txtPrice.Text, out price))
                    {
                        MessageBox.Show(this, "請輸入委託價格");
                        return;
                    }
                    if (side == "B") TradeBoxFunction.LimitBuyOrder(tradeItem, price, tradeItem.TimeInForce);
                    else TradeBoxFunction.LimitSellOrder(tradeItem, price, tradeItem.TimeInForce);
                }
                PublicVar.FillDebugLog(Name + ".btnSend_Click:" + tradeItem.Actno + " " + tradeItem.Symbol + " " + side + " " + tradeItem.Qty.ToString());
            }
            catch (Exception ex)
            {
                PublicVar.FillExceptionLog(this.Name, "btnSend_Click", ex);
            }
        }

        private void frmTraditionTradeBox_FormClosing(object sender, FormClosingEventArgs e)
        {
            QuoteReport.onNewQuoteArrived -= new QuoteReport.NewQuoteArrivedHandle(QuoteReport_onNewQuoteArrived);
        }
    }
}
