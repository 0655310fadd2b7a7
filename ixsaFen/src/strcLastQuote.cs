/*
 * Carries the latest trade: price, quantity, cumulative and total quantity, and match time.
 */
namespace ixsaFen
{
    public struct strcLastQuote
    {
        public double Price;    //股票-成交價;商品-最後價格(dLastPrice)

        public int Qty;         //股票-單量總和;商品-最後成交量(nLastQty)

        public int CumQty;     //股票-單量總和;商品-最後成交量(nLastQty)

        public int TotalQty;    //共成交多少(nTotalQty)

        public string MatchTime;    //最後成交時間

        public strcLastQuote(double price, int qty,int totalQty)
        {
            this.Price = price;
            this.Qty = qty;
            // Both constructors start CumQty equal to qty, not a running sum.
            this.CumQty = qty;
            this.TotalQty = totalQty;
            // The three-argument form sets MatchTime to an empty string, not null.
            this.MatchTime = "";
        }

        public strcLastQuote(double price, int qty, int totalQty,string matchTime)
        {
            this.Price = price;
            this.Qty = qty;
            this.CumQty = qty;
            this.TotalQty = totalQty;
            this.MatchTime = matchTime;
        }
    }//end public
}//end namespace
