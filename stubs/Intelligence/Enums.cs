// Stands in for the enums of the broker's client API (namespace Intelligence) that the trade and quote connections use.
// Where the code spells one value two ways, both names are members here with the same value.
namespace Intelligence
{
    public enum COM_STATUS
    {
        // trade connection
        CONNECT_READY = 1, CONNECT_FAIL = 2, CONNECT_LOST = 3, EXCHANGE_LOGIN_READY = 4, EXCHANGE_LOGIN_FAIL = 5, EXCHANGE_LOGIN_TIMEOUT = 6,
        COMMUNICATION_INVALID = 7, COMMIT_INFORMATION = 8, ACK_ERROR = 9, SYSTEM_STATUS_COMMU_REST = 10,
        // quote connection
        CONNECTED = 20, DISCONNECTED = 21, LOGINED = 22, LOGIN_FAIL = 23, REQID = 24, RETRIVE_QUOTELIST = 25,
    }

    public enum RECOVER_STATUS { BEGIN = 0, RECOVER_END = 1, END = 1 }

    public enum MARKET_EXCHANGE
    {
        TIMEX = 0,
        HKFE = 1, HKEX = 1, MARKET_EXCHANGE_HKFE = 1,
        EUREX = 2, MARKET_EXCHANGE_EUREX = 2, MARKET_EXCHANGE_EURX = 2, EXCH_EUREX = 2,
        CME = 3, EXCH_CME = 3, EXCH_EMINI = 3,
        CBOT = 4, EXCH_CBOT = 4,
        NYMEX = 5, NYMX = 5, EXCH_NYMEX = 5,
        COMEX = 6, COMX = 6, EXCH_COMEX = 6,
        NYBOT = 7, EXCH_NYBOT = 7,
        ICE_EU = 8, EXCH_ICE_EU = 8, EXCH_ICE = 8,
        ICE_SG = 9,
        TOCOM = 10, OSE = 11, ENXT = 12,
        CFE = 13, EXCH_CFE = 13,
        LME = 14, EXCH_LME = 14,
        KRX = 15, TFEX = 16,
        CSGX = 17, MARKET_EXCHANGE_SGX = 17, EXCH_SGX = 17,
        MARKET_EXCHANGE_TASE = 18, MARKET_EXCHANGE_BMF = 19, EXCH_LIFFE = 20,
    }

    public enum MARKET_FLAG
    {
        // a plain (outright) future
        MARKET_FUTURES = 0, MF_FORWARD = 0, MARKET_MARKETINDEX_FUTURE = 0, FUTURE = 0, M_FL_FOREIGN_FUTURE = 0,
        NORMAL = 0, Normal = 0, MF_NORMAL = 0, REGULAR = 0, FULL = 0,
        // an option
        MARKET_OPTIONS = 1, MF_OPTION = 1, MARKET_MARKETINDEX_OPTION = 1, OPTION = 1, Options = 1, M_FL_FOREIGN_OPTION = 1,
        // a spread of two months
        COMBINATION = 2, Spread = 2, SPREAD = 2,
        // a multi-leg symbol, taken apart into its two legs
        MARKET_MARKETINDEX_MULTIOPTION = 3, SPLIT2 = 3,
        INTERNAL = 5,
        MARKET_FLAG_TRADING = 6,
        RealTime = 7,
    }

    public enum MARKET_KIND
    {
        MARKET_MARKETKIND_IN = 0, FUTURE = 1, MARKET_MARKETKIND_OUT = 2, FUTURE_OS = 3, Futures = 4,
        INTERNATIONAL = 5, MARKET_KIND_FOREIGN_EXCHANGE = 6, MK_FOREIGN = 7,
    }

    public enum ORDER_TYPE
    {
        ORDER_TYPE_NEW_ORDER = 0, Send = 0,
        ORDER_TYPE_CANCEL = 1, Cancel = 1,
        ORDER_TYPE_CHANGE_QUANTITY = 2, Amend = 2,
        ORDER_TYPE_CHANGE_PRICE = 3, AmendPrice = 3, GENERAL_ORDER_PRICE_CHANGE = 3,
    }

    public enum SIDE_FLAG { SIDE_BUY = 0, SF_BUY = 0, SIDE_SELL = 1, SF_SELL = 1 }

    public enum PRICE_FLAG
    {
        PRICE_FLAG_LIMIT = 0, PF_LIMIT = 0,
        PRICE_FLAG_MARKET = 1, PF_MARKET = 1,
        PRICE_FLAG_MARKET_IF_TOUCHED = 2,
        PF_M_LIMIT = 3,
        PF_RADICAL = 4,
    }

    public enum TIME_IN_FORCE
    {
        TIME_IN_FORCE_DAY = 0, TIF_ROD = 0,
        TIME_IN_FORCE_FOK = 1, TIF_FOK = 1,
        TIME_IN_FORCE_IOC = 2, TIF_IOC = 2,
    }

    public enum POSITION_EFFECT
    {
        POSITION_EFFECT_AUTO = 0, PE_UNDEFINED = 0,
        POSITION_EFFECT_OPEN = 1, PE_OPEN = 1,
        POSITION_EFFECT_CLOSE = 2, PE_CLOSE = 2,
        POSITION_EFFECT_DAY_TRADE = 3, PE_DAYTRADE = 3,
    }

    public enum OFFICE_FLAG { OFFICE_FLAG_NORMAL = 0 }

    public enum ORDER_KIND { ORDER_KIND_NORMAL = 0 }

    public enum FOREIGN_SESSION { ALL_SESSION = 0, Both = 0, TRADING_END = 1, TRADING_END_2 = 2, NIGHT = 3, AFTER_MARKET = 3 }

    public enum CERT_STATUS { OK = 0, CA_FAILURE = 1, CA_INVALID = 2, CA_NOT_EFFECTIVE = 3, CA_EXPIRED = 4 }

    public enum IdxKind { WEIGHTED = 0 }

    public enum ProListQueryField { StockNo = 0, pq_left_stkingcode = 1, pq_left_stkingname = 2 }
}
