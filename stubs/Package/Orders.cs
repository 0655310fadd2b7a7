// Stands in for the broker API's order packages (namespace Package): acknowledgements (PT02002 domestic,
// PT03302 foreign), order reports (PT02010, PT03310, PT03314 spread) and fills (PT02011, PT03311, PT03315 spread).
namespace Package
{
    public class PT02002 : PackageBase
    {
        public PT02002() : base(2002) { }
        public long RequestId;
        public string OrderNo = "", WEBID = "", CNT = "";
        public int ErrorCode;
        public char FrontOffice = ' ';
    }

    public class PT03302 : PackageBase
    {
        public PT03302() : base(3302) { }
        public long RequestId;
        public string TradeNo = "", WEBID = "", CNT = "";
        public int ErrCode;
    }

    public class PT02010 : PackageBase
    {
        public PT02010() : base(2010) { }
        public string BrokerId = "", Account = "", Trader = "", Symbol = "", Code = "", TradeDate = "", OrderNo = "", Price = "";
        public string AfterQty = "", BeforeQty = "", CNT = "", WebID = "", RequestId = "", ErrMsg = "", TaiDelCode = "", ClientOrderTime = "", ReportTime = "";
        public char FrontOffice = ' ', OrderFunc = ' ', Side = ' ', PriceMark = ' ', TimeInForce = ' ', PositionEffect = ' ';
    }

    public class PT03310 : PackageBase
    {
        public PT03310() : base(3310) { }
        public string BrokerId = "", Account = "", AE = "", Exchange = "", Symbol = "", ComYM = "", StrikePrice = "", ErrCode = "", TradeDate = "";
        public string ORDNO = "", Price = "", StopPrice = "", AfterQty = "", BeforeQty = "", CNT = "", WEBID = "", ErrMsg = "", ReportTime = "";
        public string FCM = "", FFUT_ACCOUNT = "", SOURCE = "", KeyIn = "";
        public char CP = ' ', OrderFunc = ' ', BS = ' ', PriceFlag = ' ', TimeInForce = ' ', PositionEffect = ' ';
    }

    public class PT03314 : PT03310
    {
        public PT03314() { DT = 3314; }
        public string ComYM2 = "";
        public char BS2 = ' ';
    }

    public class PT02011 : PackageBase
    {
        public PT02011() : base(2011) { }
        public string BrokerId = "", Account = "", Trader = "", TradeDate = "", OrderNo = "", MarketNo = "", ReportTime = "";
        public string Symbol = "", Symbol1 = "", Symbol2 = "", DealQty = "", Qty1 = "", Qty2 = "", DealPrice = "", DealPrice1 = "", DealPrice2 = "";
        public string LeaveQty = "", CumQty = "";
        public char Market = ' ', Side = ' ', BS1 = ' ', BS2 = ' ';
    }

    public class PT03311 : PackageBase
    {
        public PT03311() : base(3311) { }
        public string BrokerId = "", Account = "", AE = "", Exchange = "", Symbol = "", ComYM = "", StrikePrice = "", DealDate = "", ORDNO = "", PATSNo = "";
        public string ReportTime = "", DealQty = "", DealPrice = "", AvgPrice = "", LeavesQty = "", CumQty = "";
        public char CP = ' ', OrderFunc = ' ', BS = ' ';
    }

    public class PT03315 : PackageBase
    {
        public PT03315() : base(3315) { }
        public string BrokerId = "", Account = "", AE = "", Exchange = "", Symbol = "", ComYM = "", StrikePrice = "", TradeDate = "", ORDNO = "", PATSNo = "";
        public string ReportTime = "", DealQty = "", DealPrice = "", AvgPrice = "", LeavesQty = "", CumQty = "";
        public char CP = ' ', OrderFunc = ' ', BS = ' ';
    }
}
