// Stands in for the broker API's product packages (namespace Package): the domestic product base (PT01801),
// the contract detail with its limit prices (PT01802), the full/foreign product base (PT01805),
// the foreign quote product base (PI40003) and the stock list rows (PIProList).
using System.Collections.Generic;

namespace Package
{
    public class PT01801 : PackageBase
    {
        public PT01801() : base(1801) { }
        public string ComId = "";
        public string ComCName = "";
        public char ComType = ' ';
        public char ContractType = ' ';
    }

    public class PT01802 : PackageBase
    {
        public PT01802() : base(1802) { }
        public string ComId = "";
        public decimal RisePrice;
        public decimal FallPrice;
        public int StkPriceDecimal;
        public string Hot = "";
    }

    public class PT01805 : PackageBase
    {
        public PT01805() : base(1805) { }
        public string ComId = "", Exchange = "", DDSCExchange = "", DDSCComID = "", ComCName = "", Currency = "", TasType = "", PMultiplier = "";
        public string ContractValue = "", TaxRate = "";
        public char ComType = ' ', ContractType = ' ';
        public decimal Tick, SPTick;
        public int PriceDecimal;
        public List<MARKET_TIME> List_MarketTime = new List<MARKET_TIME>();
        public List<string> List_PFlag = new List<string>();

        public class MARKET_TIME
        {
            public string StartTime = "";
            public string EndTime = "";
        }

        internal int StrikeDecimal;

        /// <summary>Decimal places of the product's option strikes (a symbol's strike digits are the strike x 10^this).</summary>
        public int GetStkPriceDecimal(decimal strike)
        {
            return StrikeDecimal;
        }
    }

    public class PI40003 : PackageBase
    {
        public PI40003() : base(40003) { }
        public string Comid = "";
        public char ComType = ' ';
        public decimal ClosePrice;
        public string ExpiredDate = "";
        public char CP = ' ';
        public decimal StrikePrice;
    }

    public class PIProList : PackageBase
    {
        public string StockCode = "";
    }
}
