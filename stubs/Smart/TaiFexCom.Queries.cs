// Stands in for the account queries of the broker API's trade connection Smart.TaiFexCom.
namespace Smart
{
    public partial class TaiFexCom
    {
        public void RetrivePositionSum(string area, string company, string account, string trader)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }

        public void RetrivePositionDetail(string area, string company, string account, string trader)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }

        public void RetiveInventory(string company, string account)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }

        public void RetriveCOVER(string area, string company, string account, string trader, string comName, string comYM, string strike, string cp, string exchange)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }

        public void RetriveCOVERDetail(string area, string company, string account, string trader, string comName, string comYM, string strike, string cp, string exchange, long requestId)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }

        public long RetriveFMargin(string area, string company, string account, string trader, string group)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
            return 0;
        }

        public void ReceiveReport(string company, string account)
        {
            // Filled by the issue: The stand-in trades: orders, reports, fills, positions and margin
        }
    }
}
