/*
 * Holds the high and low price of one minute; the constructor sets both in that order.
 */
namespace ixsaFen
{
    public struct stcOneMinLimitQuote
    {
        public double OneMinHighPrice;     //一分鐘股價最高價

        public double OneMinLowPrice;      //一分鐘股價最低價

        public stcOneMinLimitQuote(double high, double low)
        {
            this.OneMinHighPrice = high;
            this.OneMinLowPrice = low;
        }
    }//end public
}//end namespace
