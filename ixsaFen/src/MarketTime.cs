namespace ixsaFen
{
    /// <summary>
    /// One trading period of a product, from its PT01805 record. StartTime and EndTime are
    /// "HHmmss" texts, e.g. "084500" and "134500".
    /// </summary>
    public class MarketTime
    {
        public string StartTime;
        public string EndTime;

        public MarketTime(string startTime, string endTime)
        {
            StartTime = startTime;
            EndTime = endTime;
        }
    }
}
