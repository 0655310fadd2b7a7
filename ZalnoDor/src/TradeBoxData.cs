using ixsaFen;

namespace ZalnoDor
{
    /// <summary>
    /// 下單匣的一列 (one price of TradeBoxInfo's ladder): working order and MIT quantities, the bid
    /// and ask size and the last trade at this price, and the day high/low marks. The row priced
    /// Double.MaxValue holds the totals. The *View members are the cell texts, blank for 0.
    /// </summary>
    public class TradeBoxData
    {
        public double Price;
        public string QuotePrice = "";
        public ushort QuoteViewLen = 0;

        public int OrdBQty = 0;
        public int OrdSQty = 0;
        public int MITBQty = 0;
        public int MITSQty = 0;
        public bool isSpreadTrade = false;

        private int BidQty = 0;
        private int AskQty = 0;
        private int QuoteQty = 0;

        public bool isDayHighPrice = false;
        public bool isDayLowPrice = false;

        public TradeBoxData(double price)
        {
            Price = price;
            QuotePrice = (price == double.MaxValue) ? "" : price.ToString();
        }

        /// <summary>
        /// A denominator above 1 shows the price as a fraction (integer part '.' numerator);
        /// otherwise priceFormat is used, e.g. "0.00".
        /// </summary>
        public TradeBoxData(double price, int denominator, string priceFormat)
        {
            Price = price;
            if (price == double.MaxValue)
                QuotePrice = "";
            else if (denominator > 1)
                QuotePrice = Function.GetForeignCommodityDisplayPrice(price, denominator);
            else
                QuotePrice = price.ToString(priceFormat);
        }

        public string OrdBQtyView { get { return QtyView(OrdBQty); } }
        public string BidQtyView { get { return QtyView(BidQty); } }
        public string AskQtyView { get { return QtyView(AskQty); } }
        public string OrdSQtyView { get { return QtyView(OrdSQty); } }

        /// <summary>
        /// The price padded to QuoteViewLen, so every row lines up, followed by "(qty)" on the row
        /// of the last trade when the trade box shows it. The totals row shows no price.
        /// </summary>
        public string QuoteView
        {
            get
            {
                if (Price == double.MaxValue)
                    return "";
                string view = QuotePrice.PadLeft(QuoteViewLen);
                if (QuoteQty > 0 && PublicVar.fn.ShowQuantityOfQuoteInTradeBox)
                    view += "(" + QuoteQty.ToString() + ")";
                return view;
            }
        }

        public void SetBidQuote(int qty) { BidQty = qty; }
        public void SetAskQuote(int qty) { AskQty = qty; }
        public void SetQuote(int qty) { QuoteQty = qty; }
        public void ClearBidQuote() { BidQty = 0; }
        public void ClearAskQuote() { AskQty = 0; }
        public void ClearQuote() { QuoteQty = 0; }

        public void SetDayHighPrice() { isDayHighPrice = true; }
        public void SetDayLowPrice() { isDayLowPrice = true; }
        public void ClearDayHighPrice() { isDayHighPrice = false; }
        public void ClearDayLowPrice() { isDayLowPrice = false; }

        private static string QtyView(int qty)
        {
            return (qty == 0) ? "" : qty.ToString();
        }
    }
}
