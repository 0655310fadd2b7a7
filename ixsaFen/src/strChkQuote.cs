/*
 * Pairs a symbol name with a BasicQuote so the quote travels with its symbol.
 */
namespace ixsaFen
{
    public struct strChkQuote
    {
        public string Symbol;        //商品名稱

        public BasicQuote bq;

        public strChkQuote(string symbol, BasicQuote chkBQ)
        {
            this.Symbol = symbol;
            this.bq = chkBQ;
        }
    }
}
