// Stands in for the broker API's account packages (namespace Package): the account list after sign-in (1503)
// and the answers to the account queries: inventory (1601), cover (1614), positions (1616, 1618),
// closed-out detail (1624) and margin (1626).
namespace Package
{
    public class P001503 : PackageBase
    {
        public P001503() : base(1503) { }
        public int Code;
        public string ID = "";
        public string Name = "";
        public char LoginType = ' ';
        public string EncryID = "";
        public P001503_2[] p001503_2 = new P001503_2[0];
    }

    public class P001503_2 : PackageRow
    {
        public string BrokeId = "";
        public string Account = "";
        public string TRADER = "";
        public string TRDNAME = "";
        public bool DayTrade;
        public bool MIT;
        public bool isSpeedy;
    }

    public class P001601 : PackageBase
    {
        public P001601() : base(1601) { }
        public int Count;
        public P001601_2[] p001601_2 = new P001601_2[0];
    }

    public class P001601_2 : PackageRow
    {
        public string BrokerId = "";
        public string Account = "";
        public string Profit = "";
    }

    public class P001614 : PackageBase
    {
        public P001614() : base(1614) { }
        public P001614_2[] p001614_2 = new P001614_2[0];
    }

    public class P001614_2 : PackageRow
    {
        public string BrokerId = "", Account = "", Trader = "", Exchange = "", ComID = "", ComYM = "", CP = "", StrikePrice = "";
        public string PRTLOS = "", OSPRTLOS_TWD = "";
    }

    public class P001616 : PackageBase
    {
        public P001616() : base(1616) { }
        public P001616_2[] p001616_2 = new P001616_2[0];
    }

    public class P001616_2 : PackageRow
    {
        public string BrokerId = "", Account = "", Trader = "", Exchange = "", ComType = "", ComID = "", ComYM = "", CP = "", StrikePrice = "";
        public string BS = "", OTQty = "", DealPrice = "", MPrice = "", TrdPrice = "", PRTLOS = "";
        public string Currency = "", DeliveryDate = "", Group = "";
    }

    public class P001618 : PackageBase
    {
        public P001618() : base(1618) { }
        public P001618_2[] p001618_2 = new P001618_2[0];
    }

    public class P001618_2 : PackageRow
    {
        public string BrokerId = "", Account = "", Trader = "", Exchange = "", ComID = "", ComYM = "", StrikePrice = "";
        public string Qty = "", DealPrice = "", MPrice = "", TrdPrice = "", PRTLOS = "", TradeDate = "", OrdNo = "", MarketNo = "";
        public string ComID2, ComYM2 = "", StrikePrice2 = "", Qty2 = "", DealPrice2 = "", TradeDate2 = "", OrdNo2 = "", MarketNo2 = "";
        public char CP = ' ', CP2 = ' ', BS = ' ', BS2 = ' ', ComType = ' ';
        public string Currency = "", DeliveryDate = "", Group = "";
    }

    public class P001624 : PackageBase
    {
        public P001624() : base(1624) { }
        public long RequestId;
        public P001624_2[] p001624_2 = new P001624_2[0];
    }

    public class P001624_2 : PackageRow
    {
        public char BS = ' ', CP = ' ';
        public string BrokerId = "", Account = "", Trader = "", Exchange = "", ComID = "", ComID2 = "", ComYM = "", StrikePrice = "";
        public string PRTLOS = "", ORIGNFEE = "", OSRTLOS = "";
        public string TrdDT1 = "", OrdNo1 = "", FirmOrd1 = "", Qty1 = "", TrdPrice1 = "", Premium1 = "";
        public string TrdDT2 = "", OrdNo2 = "", FirmOrd2 = "", Qty2 = "", TrdPrice2 = "", Premium2 = "";
    }

    public class P001626 : PackageBase
    {
        public P001626() : base(1626) { }
        public P001626_2[] p001626_2 = new P001626_2[0];
    }

    public class P001626_2 : PackageRow
    {
        public string BrokerId = "", Account = "", Trader = "", Currency = "";
        public string balance = "0", BMKTVAL = "0", CLOSEAMT = "0", CreditAMT = "0", CTAXAMT = "0", DayTradeAMT = "0", DWAMT = "0", EQUITY = "0",
            EXCESS = "0", ExProfit = "0", FloatProfit = "0", FULLMTRISK = "0", FULLRISK = "0", IAMT = "0", IPremium = "0", LASSPRTLOS = "0",
            LCTDAB = "0", MAMT = "0", Offset = "0", OffsetAMT = "0", OPremium = "0", OPREMIUM = "0", ORDAMT = "0", ORDEXCESS = "0", ORDIAMT = "0",
            ORDMAMT = "0", ORIGNFEE = "0", OSPRTLOS = "0", Premium = "0", PRTLOS = "0", PTime = "0", ReductionAMT = "0", Securities = "0",
            SecuritiesOffset = "0", SMKTVAL = "0", SellVerticalSpread = "0", TAXAMT = "0", TPREMIUM = "0", AddMargin = "0", TPRTLOS = "0",
            MarginCall1 = "0", ORDAMTNOCN = "0", WithdrawMnt = "0";
    }
}
