// Stands in for the order calls of the broker API's trade connection Smart.TaiFexCom.
using Intelligence;

namespace Smart
{
    public partial class TaiFexCom
    {
        private long lastRequestId;

        public long GetRequestId()
        {
            return System.Threading.Interlocked.Increment(ref lastRequestId);
        }

        public long Order(ORDER_TYPE orderType, MARKET_FLAG marketFlag, long requestId, string company, string account, string trader, string symbol,
            SIDE_FLAG side, PRICE_FLAG priceFlag, decimal price, TIME_IN_FORCE timeInForce, ushort qty, POSITION_EFFECT positionEffect,
            OFFICE_FLAG officeFlag, string webId, string cnt, string orderNo)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
            return 0;
        }

        public long FOrder(ORDER_KIND orderKind, ORDER_TYPE orderType, long requestId, MARKET_FLAG marketFlag, string company, string account, string trader,
            string exchange, string comName, string comYM, decimal strike, char cp, SIDE_FLAG side, PRICE_FLAG priceFlag, char dayTrade,
            POSITION_EFFECT positionEffect, TIME_IN_FORCE timeInForce, decimal price, decimal stopPrice, ushort qty, string reserved,
            string fcmCompany, string fcmAccount, string fcmSource, string cnt, string orderNo, string fcmDate, string webId, string fcmKeyin)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
            return 0;
        }

        /// <summary>Replays an account's orders and fills at its report recovery; the number of packages replayed.</summary>
        private uint ReplayReports(Package.P001503_2 account, bool foreign)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
            return 0;
        }

        public string GetMessageMap(int code)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
            return "";
        }
    }
}
