/*
 * Holds static settings, log and callback delegates, exchange lists and lookup tables that the
 * rest of the program reads and writes directly without creating an instance. The delegates and
 * DataTables start out null and the tables start empty, so whatever fills them must run before
 * code that relies on them.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

// This function overall is to define variables that used by main page (include XML transfer type parameter)
// 變數宣告主頁面(包含XML的傳遞型態參數需要str化的變數)
namespace ixsaFen
{
    public class Variables
    {
        public const int BestCount = 5;
        public const string TaiwanExchange = "TIMEX";

        #region parameters for output log file
        /// <summary>
        /// Relative path, so it resolves against the process's current working directory, which may
        /// differ from the executable's folder.
        /// </summary>
        public static string pathExport = ".\\Export";
        #endregion
        public static string SymbolSeparator = ",";
        //建立寫Debug回Log的委派
        public static WriteDebugLogDelegate debugWriter = null;
        //建立寫Message回Log的委派
        public static WriteMsgLogDelegate msgWriter = null;
        //建立商品回呼的委派 ==>可傳入last及每五分鐘一次的商品
        public static LastCommodityDelegate commodityCallBack = null;
        //建立帳號回呼的委派
        public static AccountDelegate accountCallBack = null;
        /// <summary>
        /// Nested plain record of three strings that stay null until a caller assigns them.
        /// </summary>
        public class LimitCom
        {
            public string exchange;
            public string market;
            public string comid;
        }


        #region : 台灣期交所的商品交易未滿一分鐘的最高、最低價
        /// <summary>TCdyMinDisk是否回報"台灣期交所的商品交易未滿一分鐘的最高、最低價"
        ///  true:回報未滿1分鐘的最高 / 最低價
        ///  false:回報未滿1分鐘的最高 / 最低量</summary>
        public static Boolean OneMinHighLowPrice = false;
        #endregion

        #region : UserLogin type：台灣期交所身分辨識碼
        public static char LoginType = 'A';
        #endregion

        //存放使用者商品帳號及沖銷方式
        public static Hashtable AccountLoginType = new Hashtable();

        #region DDSCExchangeList : 若交易市場使用DDSC要跑清單之市場需求
        /// <summary>
        /// ArrayList.Contains compares with string equality, which is case-sensitive, so a lookup
        /// for "ice_eu" misses the "ICE_EU" entry; codes must be passed in this exact form.
        /// </summary>
        public static ArrayList DDSCExchangeList = new ArrayList(new object[] {  "SIMEX", "HKFE" ,"CME", "CBOT", "EUREX", "NYBOT", 
                                                    "ICE_EU", "TOCOM", "OSE", "ENXT", "CFE", "ICE_SG", "KRX", "TFEX",  
                                                    "LME", "COMEX", "NYMEX", "CSCE", "IPE", "NYCE", "ICE_US", "ICE", "JPX" });
        #endregion

        #region ShowForeignCommodity : 判斷是否顯示海外市場商品
        public static Boolean ShowForeignCommodity = false;
        #endregion


        #region UI_Language : 設定語系
        public static string UI_Language = "Chinese";

        public static bool bEnglishVersion
        {
            // True only for the exact string "en-US"; the default "Chinese" and a differently
            // cased "en-us" both give false.
            get { return UI_Language.Equals("en-US"); }
        }

        #endregion

        #region OptionAL : 標的物價格檔註冊
        
        /// <summary>
        /// Indexing a missing key throws KeyNotFoundException, so lookups should check ContainsKey
        /// or use TryGetValue first.
        /// </summary>
        public static Dictionary<string, ArrayList> OptionAL = new Dictionary<string, ArrayList>();
        #endregion
        //建立一個空的datatable 存放選擇權商品
        #region 存放選擇權商品的datatable
        public static DataTable dtTXO = null;
        public static DataTable dtGTO = null;
        public static DataTable dtTEO = null;
        public static DataTable dtTFO = null;
        public static DataTable dtTGO = null;
        public static DataTable dtXIO = null;
        public static DataTable dtRHO = null;
        public static DataTable dtRTO = null;
        #endregion

        //LME行情查詢用
        #region LMEgetCmd:判斷LME行情查詢需接受的命令
        public static Hashtable hsLMEgetCmd = new Hashtable() ;
        #endregion
       //新增商品 
        #region LMEgetSymbol:判斷LME行情查詢需接受的symbol
        public static Hashtable hsLMEgetSymbol = new Hashtable();
        #endregion
        #region 限商品save到hashtable+save ExchangCode
        /// <summary>
        /// Unlike the Dictionary above, Hashtable indexing returns null for a missing key instead
        /// of throwing, and values come back as object and need a cast.
        /// </summary>
        public static Hashtable hsLimitCommodity = new Hashtable();
        public static Hashtable hsLimetExchange = new Hashtable();
        #endregion
    }
}
