// Stands in for the broker API's quote packages (namespace Package): domestic ticks, high/low, snapshots and
// five-level depth (PI20020, PI20021, PI20026, PI20080), stock and index quotes (PI30026, PI31001, PI31011, PI31026)
// and foreign ticks, snapshots and depth updates (PI40020, PI40026, PI40080).
namespace Package
{
    public class PI20020 : PackageBase
    {
        public PI20020() : base(20020) { }
        public string Symbol = "";
        public char Market = ' ';
        public decimal Price;
        public int MatchQuantity, MatchTotalQty;
        public uint MatchTime;
        public char LastItem = '1';
    }

    public class PI20021 : PackageBase
    {
        public PI20021() : base(20021) { }
        public string Symbol = "";
        public decimal DayHighPrice, DayLowPrice;
    }

    public class PI20026 : PackageBase
    {
        public PI20026() : base(20026) { }
        public string Symbol = "";
        public decimal DayHighPrice, DayLowPrice, MatchPrice, ReferencePrice, FirstMatchPrice;
        public int MatchTotalQty;
        public PI20080.FIVE_LEVEL_PRICE[] BUY_DEPTH = new PI20080.FIVE_LEVEL_PRICE[5];
        public PI20080.FIVE_LEVEL_PRICE[] SELL_DEPTH = new PI20080.FIVE_LEVEL_PRICE[5];
    }

    public class PI20080 : PackageBase
    {
        public PI20080() : base(20080) { }
        public string Symbol = "";
        public FIVE_LEVEL_PRICE[] BUY_DEPTH = new FIVE_LEVEL_PRICE[5];
        public FIVE_LEVEL_PRICE[] SELL_DEPTH = new FIVE_LEVEL_PRICE[5];

        public struct FIVE_LEVEL_PRICE
        {
            public decimal PRICE;
            public int QUANTITY;
        }
    }

    public class PI30026 : PackageBase
    {
        public PI30026() : base(30026) { }
        public string StockNo = "";
        public decimal LastMatchPrice;
    }

    public class PI31001 : PackageBase
    {
        public PI31001() : base(31001) { }
        public string StockNo = "";
        public decimal Match_Price;
    }

    public class PI31011 : PackageBase
    {
        public PI31011() : base(31011) { }
        public IDX_VALUE[] IDX = new IDX_VALUE[1];
        public struct IDX_VALUE { public long VALUE; }
    }

    public class PI31026 : PackageBase
    {
        public PI31026() : base(31026) { }
        public IDX_LAST[] IDX = new IDX_LAST[1];
        public struct IDX_LAST { public long LastIndex; }
    }

    public class PI40020 : PackageBase
    {
        public PI40020() : base(40020) { }
        public string ExchangeNm = "", Symbol = "";
        public char ComType = ' ';
        public decimal Price;
        public int Quantity, TotalQty;
        public string TradeTime = "";
    }

    public class PI40026 : PackageBase
    {
        public PI40026() : base(40026) { }
        public string ExchangeNm = "", Symbol = "";
        public decimal LastPrice, DayHighPrice, DayLowPrice, ReferencePrice, OpenPrice;
        public int LastQty, DayTradeQty, BuyDepthCount, SellDepthCount;
        public DEPTH[] BUY_DEPTH = new DEPTH[10];
        public DEPTH[] SELL_DEPTH = new DEPTH[10];

        public struct DEPTH
        {
            public decimal PRICE;
            public int QUANTITY;
        }
    }

    public class PI40080 : PackageBase
    {
        public PI40080() : base(40080) { }
        public string ExchangeNm = "", Symbol = "", Position = "";
        public decimal Price;
        public int Quantity;
        public char Side = ' ', TopMark = ' ';
    }
}
