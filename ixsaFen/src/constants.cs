/*
 * Declares the shared enums, delegate signatures and data structs that the rest of the program
 * passes between forms, quote handling and order code. The delegates only fix parameter lists;
 * which method fills each one is decided where they are assigned. stcMargins is the value type
 * that QueryObjects.ConvertMarginObject fills from a margin reply, and EventType tags the
 * notifications carried by HighLowHandle.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Quote;
using Package;

namespace ixsaFen
{
    /// <summary>
    /// server_trade is an alias with the value of Trade (0), so both names compare equal.
    /// </summary>
    public enum ServerEnum {Trade, Quote, server_trade = Trade}
    /// <summary>
    /// Values run from 0 to 6 in declaration order, and the four trailing names are aliases. For
    /// example, None equals OA_Normal (2) and TwoShot equals OA_MITtoStopOCO (6), so code using
    /// either spelling matches the same mode.
    /// </summary>
    public enum OrderModeEnum { OA_StopProfit, OA_StopLoss, OA_Normal, OA_OCO, OA_Special, OA_HotKeyStopPL, OA_MITtoStopOCO,
        StopProfit = OA_StopProfit, StopLoss = OA_StopLoss, None = OA_Normal, TwoShot = OA_MITtoStopOCO }
    // BESTBID/BESTASK share the values of Bid/Ask; this order keeps ToString() at "Bid"/"Ask".
    public enum BestTypeEnum {BESTBID = 0, Bid = 0, Ask = 1, BESTASK = 1}

    /// <summary>
    /// Each value is the index of the same-named exchange in Variables.DDSCExchangeList.
    /// </summary>
    public enum e_DDSCExchange { SIMEX, HKFE, CME, CBOT, EUREX, NYBOT, ICE_EU, TOCOM, OSE, ENXT, CFE, ICE_SG, KRX, TFEX,
        /// <summary>
        /// Values are implicit, from SIMEX = 0 to JPX = 22, so inserting a name shifts every later
        /// value, and the matching list must change with it.
        /// </summary>
        LME, COMEX, NYMEX, CSCE, IPE, NYCE, ICE_US, ICE, JPX }

    /// <summary>
    /// Month filters of clsOption.GetComym2 for the second leg of a time spread: Default lists the
    /// months after the first leg's, Weekly also the first leg's own month (another weekly series).
    /// </summary>
    public static class Weeklys
    {
        public const int Default = 0;
        public const int Weekly = 3;
    }

    /// <summary>
    /// The Reg delegates below pair a bool with one of these receivers, so a handler passed to them
    /// must have exactly this signature.
    /// </summary>
    public delegate void RcvQuote20020Delegate(char comType, string symbol, double matchPrice, int matchQty, int cumQty, int totalQty, string matchTime);
    public delegate void RcvQuote20080Delegate(string symbol, clsBest5 best5New);

    /// <summary>
    /// The arrays in this struct start as null and must be allocated by whoever fills it. Copying
    /// the struct copies the array references, so both copies share the same price and quantity
    /// arrays.
    /// </summary>
    public struct stcBest5Pre
    {
        public string ComID;
        public double[] Bid;
        public double[] Ask;
        public int[] BidQty;
        public int[] AskQty;
    }

    /// <summary>
    /// Assigning an stcMargins copies every field, so a copy taken from ConvertMarginObject does
    /// not change when the original is updated.
    /// </summary>
    public struct stcMargins
    {
        public string Company;
        public string ActNo;
        public string Trader;
        public string Currency;
        public double LCTDAB;
        public double ORIGNFEE;
        public double TAXAMT;
        public double CTAXAMT;
        public double DWAMT;
        public double OSPRTLOS;
        public double PRTLOS;
        public double BMKTVAL;
        public double SMKTVAL;
        public double OPREMIUM;
        public double TPREMIUM;
        public double EQUITY;
        public double IAMT;
        public double MAMT;
        public double EXCESS;
        public double ORDEXCESS;
        public double ORDAMT;
        public double ExProfit;
        public double Premium;
        public double PTime;
        public double FloatProfit;
        public double LASSPRTLOS;
        public double CLOSEAMT;
        public double ORDIAMT;
        public double ORDMAMT;
        public double DayTradeAMT;
        public double ReductionAMT;
        public double CreditAMT;
        public double balance;
        public double IPremium;
        public double OPremium;
        public double Securities;
        public double SecuritiesOffset;
        public double OffsetAMT;
        public double Offset;
        public double SellVerticalSpread;
        public double FULLMTRISK;
        public double FULLRISK;
        public double AddMargin;
        public double MarginCall1;
        public double TPRTLOS;
        public double ORDAMTNOCN;
        public double WithdrawMnt;
    }

    /// <summary>
    /// Group is optional with a default of an empty string, so callers may invoke this delegate
    /// with four arguments.
    /// </summary>
    public delegate long RetriveMarginDelegate(string AreaCode, string company, string account, string trader,string Group="");
    public delegate void WriteMsgLogDelegate(string logMessage);
    public delegate void WriteDebugLogDelegate(string logMessage);
    public delegate void SpreadChangedHandle(int spreadAddTickNum, int spreadTickGapNum, string SpreadType);

    #region "CmbAccountDelegate"
    public delegate void FillAccountDelegate(ComboBox cboAccounts);
    public delegate void FillAccountAllDelegate(ComboBox cboAccounts);
    public delegate void AccountDelegate(string company, string account, string trader);
    #endregion

    #region "selectAccountHandle"
    public delegate void AccountSelectedHandle();
    public delegate void ComTypeSelectedHandle(string ComType);
    #endregion
    
    #region "確認刪買/賣一筆"
    public delegate void OrderConditionDelegate(string kind, string condition);
    public delegate void ReduceOrderQuantityHandle(string company, string actno, string trader, string orderno, string comId, int delqty);
    #endregion
    
    #region "Customize"
    /// <summary>
    /// Each Reg delegate takes a bool together with a receiver of the matching Rcv delegate type
    /// defined above.
    /// </summary>
    public delegate void RegQuote20020Delegate(bool reg, RcvQuote20020Delegate rcvQuote_20020);
    public delegate void RegQuote20080Delegate(bool reg, RcvQuote20080Delegate rcvQuote_20080);
    public delegate void SelectCommodityInfoDelegate(CommodityBase CB);
    #endregion

    #region "font/color"
    public delegate void FontSettingHandle(Font font);
    public delegate void ColumnSettingHandle();
    public delegate void ColumnSettingDelegate(DataTable dtSetting);
    public delegate void LastCommodityDelegate(PersonalSetting ps);
    public delegate void SelectHotCommodityDelegate(int index, string symbol);
    public delegate void SelectCommodityDelegate(string symbol);
    #endregion

    #region "手續費"
    /// <summary>
    /// Fees are decimal rather than double, so the amounts keep exact decimal values.
    /// </summary>
    public delegate void FeeSettingDelegate(decimal FeeTXF, decimal FeeMTX, decimal FeeTXO);
    public delegate void PersonalSettingDelegate(PersonalSetting ps);
    #endregion

    #region "ExportToExcel"
    public delegate void ExportToExcelHandle();
    #endregion

    #region "CommodityQuote"
    public delegate void GetQuoteDelegate(string symbol, RcvReferenceQuoteDelegate rcvReferenceQuote);
    public delegate void RegReferenceQuoteDelegate(bool reg, RcvReferenceQuoteDelegate RcvReferenceQuote);
    public delegate void RcvReferenceQuoteDelegate(string symbol, stcReferenceQuote reference);
    #endregion

    /// <summary>
    /// Takes decimal prices, unlike the double prices used by the quote delegates above.
    /// </summary>
    public delegate void HighLowHandle(EventType type,decimal price,decimal price2);

    /// <summary>
    /// The numbers are explicit, so reordering the names keeps each value. New entries need a value
    /// not already used, and 16 is the next free one.
    /// </summary>
    public enum EventType
    {
        MatchEvent = 0,
        BidBestPriceEvent = 1,
        AskBestPriceEvent = 2,
        BasicDataArrivedEvent = 3,
        OverHighPriceEvent = 4,
        AboveLowPriceEvent = 5,
        KBarFinished = 6,
        IndexQuoteArrived = 7,
        TradingStatus = 8,
        ChangeSession = 9,
        ClearMITOrder = 10,
        MITpriceChange = 11,
        MatchTickEvent = 12,
        OneMinHighLow = 13,
        LimitChange = 14,//限價改變通知用
        //委買、賣價中間行情
        BidAskpriceMidRow = 15
    };
}
