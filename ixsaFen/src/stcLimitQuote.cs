/*
 * Holds one day's high and low price, set together by the constructor.
 */
namespace ixsaFen
{
    public struct stcLimitQuote
    {
        public double DayHighPrice;     //當日股價最高價

        public double DayLowPrice;      //當日股價最低價

        public stcLimitQuote(double high, double low)
        {
            this.DayHighPrice = high;
            this.DayLowPrice = low;
        }
    }//end public
}//end namespace
