/*
 * Bundles the last, reference and open prices from a quote replay as one value; the constructor
 * takes them in that order.
 */
namespace ixsaFen
{
    public struct stcReferenceQuote
    {
        public double LastPrice;      //訊息回補資訊中顯示的   最新價位

        public double ReferencePrice;     //訊息回補資訊中顯示的   參考價格

        public double OpenPrice;      //訊息回補資訊中顯示的   開盤價格

        public stcReferenceQuote(double lastPrice, double reference, double open)
        {
            this.LastPrice = lastPrice;
            this.ReferencePrice = reference;
            this.OpenPrice = open;
        }
    }
}
