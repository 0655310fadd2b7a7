/*
 * Holds the application's process-wide state as static fields: shared service objects, display
 * colours and fonts, settings DataSets, order-tracking tables and per-account limits, so forms and
 * helpers read and write the same values. Around that state sit a numbered log queue, a
 * per-commodity stop-profit/stop-loss table, a protected-symbol list that becomes a row-filter
 * clause, an order splitter for group accounts, and per-account order limits loaded and saved as
 * comma-separated text under pathExport. Static events with matching raiser methods let any code
 * broadcast changes to subscribed forms. Startup readers fill the shared settings objects and
 * DataSets from XML files. CreateTradeTable runs before ReadSpecialFunction so that a newly
 * written settings file carries the special-function table. InitPopMessageForm must run before
 * PopMessage, which indexes the notifier lists it fills.
 */
using System.Diagnostics;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using CustomUIControls;
using ixsaFen;
using System.Xml.Serialization;
using ZalnoDor.Properties;
using Package;

namespace ZalnoDor
{
    /// <summary>
    /// Every member is static, so its values are shared by all callers for the life of the process
    /// and there is no per-instance state.
    /// </summary>
    class PublicVar
    {
        public static TradeComTrade tct = new TradeComTrade();
        public static iQuote iQ = new iQuote();
        public static bool systemEnable = true;
        public static bool firstLogin = true;
        public static bool isRecover = true; //控制是否重整匯流排的委託
        public static Dictionary<string,bool> AccountRecoverCover = new Dictionary<string,bool>();//每個帳號每個認證只重整一次
        public static System.Threading.Thread saveMessage;

        #region 為支援C#委託單機制所需的宣告

        public static string AppVer = ""; //應用程式版次，程式開發者用。
        public static MITTrade MITT = new MITTrade();
        public static bool MITEnables = false;

        //成交明細 欄位名稱
        public enum TradeTableList { matchdetail, order };

        //買賣別
        public enum Bs { B, S };

        /// <summary>
        /// Starts as the local clock reading taken when the class is first initialized; nothing in
        /// this class refreshes it.
        /// </summary>
        public static DateTime serverTime = DateTime.Now;

        /// <summary>
        /// Queue.Synchronized makes each single Enqueue atomic, yet the log methods here also lock
        /// on this same object so that taking a MsgCounter number and enqueueing happen as one
        /// step; entries therefore sit in the queue in counter order.
        /// </summary>
        public static Queue queDebugLog = Queue.Synchronized(new Queue());
        public static int lastFormNo = 0;

        public static int ServerTimeOutSecond = 30; //server連線timeout(秒)

        public static ArrayList alInvalidTradeServer = new ArrayList(); //不使用的TradeComserver
        public static ArrayList alInvalidQuoteServer = new ArrayList(); //不使用的QuoteOcx Server

        //---使用者自訂相關設定---//
        public static DataSet dsUserDefine = new DataSet();
        /// <summary>
        /// TrialFeeAndTax tests this for exactly "B" or "C"; the default "A", or any other text,
        /// makes it false.
        /// </summary>
        public static string UserDefineVersion = "A"; //B:免費品質 C:免費手續費

        //---自動委託結果回報 / 對帳---//
        public static int QueryCoverSleepMilliseconds = 3000;

        //手續費試算模組
        public static Calculator calculator = new Calculator();

        public static Hashtable AccountList = new Hashtable();

        public static bool TradeBoxAutoFocusInQty = false;
        /// <summary>
        /// Post-incremented inside the queDebugLog lock by all three Fill*Log methods, so the first
        /// entry gets 0 and numbers rise by one across debug, exception and message entries alike.
        /// </summary>
        public static long MsgCounter = 0; //訊息計數器
        public static int QuoteStep = 10;

        public static bool LoginFail = false; // 登入失敗

        public static bool PasswordFail = true; // 密碼不相同 斷線

        //區隔不正常的新單回報與動態調價的回報
        public static Hashtable hsOrderRequestId = new Hashtable();

        public static Hashtable hsStopProfitOrderRequestId = new Hashtable(); //需區分是停損單還是停利單
        public static Hashtable hsStopLossOrderRequestId = new Hashtable(); //需區分是停損單還是停利單
        public static Hashtable hsOrderChangePrice_Cancel = new Hashtable(); //紀錄欲改單
        public static Hashtable hsOrderChangePrice_New = new Hashtable(); //紀錄已改單

        public static bool StopProfit = false;

        /// <summary>
        /// 自訂停損停利值的DataTable表格
        /// </summary>
        public static DataTable dtCustomStopPL = null;

        public static Hashtable hsStopPLCloseOrder = new Hashtable();

        /// <summary>
        /// 自訂停損停利的種類(停利/停損/全部)
        /// </summary>
        public enum CustomStopPLKind
        {
            StopProfit,
            StopLoss,
            /// <summary>
            /// With All, AddCustomStopPL writes both point columns in one call; the other two kinds
            /// write only their own column and leave the other as it is.
            /// </summary>
            All
        }

        //結構:停利與停損是否啟用，停利點數ticks與停損點數ticks
        public struct _StopPLJob
        {
            /// <summary>
            /// StopProfit and StopLoss are used as 0/1 switches: GetCustomStopPL sets a switch to 1
            /// only when the matching point count parses to a non-zero number.
            /// </summary>
            public int StopProfit;
            public int StopLoss;
            /// <summary>
            /// Point counts in ticks; in a job built by GetCustomStopPL they stay 0 whenever the
            /// matching switch is 0.
            /// </summary>
            public int StopProfitPoint;
            public int StopLossPoint;
        }

        /// <summary>
        /// Fallback returned as is by GetCustomStopPL when dtCustomStopPL is null or holds neither
        /// a row for the commodity nor a Default row; until something assigns it, every field is 0.
        /// </summary>
        public static _StopPLJob StopPLJob;

        public static StopPLOrderWiz StopOrderWiz = new StopPLOrderWiz(); //OrderWiz全域化

        public static bool DayTradeEnables = false; //作為方便顯示當日沖銷交易。

        //---視窗中所使用的常數---//
        public static int GridRowHeightLanverel = 19;   // Mono 不畫放不進列的文字行：9 pt 的表頭與文字欄至少要 19
        /// <summary>
        /// Plain grid row height; ReadConfig changes GridRowHeightLanverel, not this one.
        /// </summary>
        public static int GridRowHeight = 18;
        public static Color BackColorQuoteConnected = Color.Green;
        public static Color BackColorQuoteDisConnect = Color.Red;
        /// <summary>
        /// ReadSpecialFunction repeats these two RGB triples as literal defaults for the bid and
        /// ask order colours instead of reading these fields, so editing them here does not move
        /// those defaults.
        /// </summary>
        public static Color ForeColorBuy = Color.FromArgb(211, 7, 7);
        public static Color ForeColorSell = Color.FromArgb(1, 127, 1);

        public static Color ForeMatchPrice = Color.Blue;

        /// <summary>
        /// Read by ReadConfig as the default price-list fore colour, so a change has to be made
        /// before ReadConfig runs to reach that setting.
        /// </summary>
        public static Color ForeMatchPriceNormal = Color.Black;
        public static Color GridCellBackColor = Color.FromArgb(255, 255, 255);
        public static Color GridCellBackColorAlternating = Color.FromArgb(216, 212, 187);
        public static Color FormBackColor = Color.FromArgb(94, 130, 160);
        /// <summary>
        /// ReadConfig builds its own fonts with the same face name written as literal text, so this
        /// field does not feed those fallbacks.
        /// </summary>
        public static Font DefaultFont = new Font("細明體", 9, FontStyle.Regular);
        public static Font CommodityListfont = new Font("Arial", 9, FontStyle.Regular);

        //---個人化設定---//
        public static PersonalSetting ps = new PersonalSetting();

        public static UserDefineFunction fn = new UserDefineFunction();
        //---快捷交易區---//
        public static DataSet dsTrade = new DataSet();

        /// <summary>
        /// Starts with no tables; CreateTradeTable adds its only table.
        /// </summary>
        public static DataSet dsShortKey = new DataSet();

        /// <summary>
        /// Filled by ReadSpecialFunction, which reads the first row of its first table; when the
        /// file is missing it writes this DataSet out as the new file, so its table has to be in
        /// place first.
        /// </summary>
        public static DataSet dsSpecialFun = new DataSet(); //特殊功能UserDefined Table

        /// <summary>
        /// ReadTemplate loads or seeds this DataSet and keys its first loaded table by
        /// TemplateName.
        /// </summary>
        public static DataSet dsTemplate = new DataSet(); //快捷下單Temp

        public static string MainUser = "";

        #endregion 為支援C#委託單機制所需的宣告

        #region global 常數

        /// <summary>
        /// Kept free of duplicates by AddProtectedSymbol, and changed only through
        /// AddProtectedSymbol and RemoveProtectedSymbol, which also broadcast each change.
        /// </summary>
        private static List<string> ProtectedSymbol_ = new List<string>();

        //存放所有共用帳號的Class變數
        public static bool bGroupTrade = false; //確認是否開啟群組下單功能

        /// <summary>
        /// Holds at most one entry per Account string, because AddGroupAccount updates an existing
        /// match instead of appending; entry order is the order SendGroupTradeOrder sends in.
        /// </summary>
        private static List<GroupAccount> GroupAccounts_ = new List<GroupAccount>();
        public static Dictionary<string, string> AccNameMap = new Dictionary<string, string>();

        //Order By Account Control
        public static bool OrderByAccountControl = true;

        /// <summary>
        /// Built by ReadOrderByAccountSetting: the key is the first field of each line and the list
        /// collects every second field for it, repeats included. Example: lines "A1,X" and "A1,Y"
        /// give A1 → [X, Y].
        /// </summary>
        public static Dictionary<string, List<string>> AccountToCMDID = new Dictionary<string, List<string>>();

        //Max Order Control By Configuration Setting
        public static bool bMaxOrderControl = false;

        /// <summary>
        /// SetOrderControl keeps at most one setting per account and trader pair inside each list,
        /// and every writer locks on this dictionary.
        /// </summary>
        public static Dictionary<string, List<OrderControlSetting>> MaxOrderControl_ =
            new Dictionary<string, List<OrderControlSetting>>(); //key:商品代碼; list:帳號、營業員、限制口數

        /// <summary>
        /// One participant of group ordering: Qty is a weight, not a lot count, and FullAccountMsg
        /// is the text parsed into the order's account when SendGroupTradeOrder builds that
        /// participant's item.
        /// </summary>
        public class GroupAccount
        {
            public string Account;
            public string FullAccountMsg;
            public int Qty;
            /// <summary>
            /// Replaced by a fresh copy of the caller's item on every SendGroupTradeOrder, so after
            /// a send it holds the last order built for this account.
            /// </summary>
            public TradeBoxItem TBItem = new TradeBoxItem();
        }

        /// <summary>
        /// One quantity limit; cmd repeats the dictionary key, so SaveOrderControlSetting can write
        /// a full line from the key and each setting.
        /// </summary>
        public class OrderControlSetting
        {
            public string account;
            public string trader;
            public string cmd;
            public int qty;
        }

        #endregion global 常數

        #region ---ShereKhan共用參數---

        public static int frmMatchCount = 0; //成交明細開窗數量

        public static int frmTradeListCount = 0; //委託成交回報開窗數量

        public static string TradeAccount = ""; //例如A0000000
        public static string TradeCompany = ""; //例如JF
        public static string TradeTrader = ""; //交易員

        #endregion ---ShereKhan共用參數---

        public static BasketTrade BasketTrade = new BasketTrade(); //for basket trade a class

        //---快捷下單區---
        public static bool GetLastWordQty = false; //口數規格

        //----檔案路徑---
        public static string pathExport = ".\\Export"; //---Export/Import用這個Directory---//

        public static string pathLog = ".\\Log"; //---Logs用這個Directory---//

        public static string FormXmlFile = "forms.xml";

        public static string ShortKeyFile = "ShortKey.xml";
        /// <summary>
        /// Read and written under pathLog, not pathExport, by ReadSpecialFunction.
        /// </summary>
        public static string SpecialFunFile = "SpecialFunction.xml";

        //---Log Swith---//
        public static StreamWriter swTradeLog = null;

        public static StreamWriter swMessageLog = null;

        //檢視個人主檔，指的是broker內存的
        public static DataSet dsFormInfo = new DataSet();

        public static QuoteManager QM = new QuoteManager();

        public static int BestCount = 5;
        public static RsaCryptorService rsa = new RsaCryptorService("RsaCspParameters_Key_briteVio");

        #region Log

        /// <summary>
        /// Formats "[Exception] form.function : " followed by the exception message and stack trace
        /// joined with no separator, then queues it like a debug entry. Example: formName "frmMain"
        /// and functionName "Load" give a line starting "[Exception] frmMain.Load : ".
        /// </summary>
        public static void FillExceptionLog(string formName, string functionName, Exception ex)
        {
            // Any failure while logging is swallowed, so a caller reporting an error from its own
            // catch block does not get a second exception.
            try
            {
                // The lock keeps the counter read-and-increment and the enqueue together, so queue
                // order matches MsgCounter order even with several threads logging.
                lock (queDebugLog)
                {
                    string msg = "[Exception] " + formName + "." + functionName + " : " + ex.Message + ex.StackTrace;
                    queDebugLog.Enqueue(new LogMessage(false, MsgCounter++, msg));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same path as FillExceptionLog with the text used unchanged; it shares MsgCounter with
        /// the other two log methods.
        /// </summary>
        public static void FillDebugLog(string msg)
        {
            try
            {
                lock (queDebugLog)
                {
                    queDebugLog.Enqueue(new LogMessage(false, MsgCounter++, msg));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Differs from FillDebugLog only by passing true as the first LogMessage argument, which
        /// lets the reader of queDebugLog tell these entries apart while all three share one queue
        /// and one counter.
        /// </summary>
        public static void FillMsgLog(string msg)
        {
            try
            {
                lock (queDebugLog)
                {
                    queDebugLog.Enqueue(new LogMessage(true, MsgCounter++, msg));
                }
            }
            catch
            {
            }
        }

        #endregion Log

        /// <summary>
        /// Copies three fields into the shared setting object instead of replacing it, so every
        /// other setting already held keeps its value.
        /// </summary>
        public static void LastCommodityCallBack(PersonalSetting setting)
        {
            ps.LastCommodityArea = setting.LastCommodityArea;
            ps.LastCommodityKind = setting.LastCommodityKind;
            ps.LastCommodityName = setting.LastCommodityName;
        }

        /// <summary>
        /// Overwrites the three shared trade identity fields together; passing empty strings clears
        /// them.
        /// </summary>
        public static void LastAccountCallBack(string company, string account, string trader)
        {
            TradeCompany = company;
            TradeAccount = account;
            TradeTrader = trader;
        }

        #region 自訂停損停利

        /// <summary>
        /// Inserts or updates the row keyed by CMDID in dtCustomStopPL. The StopProfit and StopLoss
        /// switch arguments appear only in the debug line; the row stores point counts, and a
        /// switch is derived later from whether a count is non-zero. Example: an existing row with
        /// ProfitPTs 8, called with kind StopLoss and StopLossPoint 5, ends with LossPTs 5 and
        /// ProfitPTs still 8.
        /// </summary>
        public static void AddCustomStopPL(string comid, CustomStopPLKind kind, int StopProfit, int StopLoss, int StopProfinPoint, int StopLossPoint)
        {
            // Logged before the null check, so a call made while dtCustomStopPL is null still
            // leaves a log line even though nothing is stored.
            FillDebugLog("增加自訂停損/停利 : " + comid + "  停利 ( " + StopProfit + " ) " + StopProfinPoint + " 停損 ( " + StopLoss + " ) " + StopLossPoint);
            if (dtCustomStopPL == null)
            {
                return;
            }

            // Finds the row by exact CMDID text; if several rows match, only the first is edited.
            DataRow[] drFound = dtCustomStopPL.Select("CMDID = '" + comid + "'");
            // A new row is filled first and appended only at the end, while a found row is edited
            // in place; Del and CMDID are set only on the new row because a found row already
            // carries them.
            bool isNewRow = drFound.Length == 0;
            DataRow dr;
            if (isNewRow)
            {
                dr = dtCustomStopPL.NewRow();
                dr["Del"] = "X";
                dr["CMDID"] = comid;
            }
            else
            {
                dr = drFound[0];
            }

            switch (kind)
            {
                case CustomStopPLKind.All:
                    // Zero is stored as an empty cell rather than 0; GetCustomStopPL fails to
                    // parse the empty text and treats it as 0, so both mean off. The object cast
                    // lets the int and string branches share one result type.
                    dr["ProfitPTs"] = (StopProfinPoint != 0) ? (object)StopProfinPoint : "";
                    dr["LossPTs"] = (StopLossPoint != 0) ? (object)StopLossPoint : "";
                    break;
                case CustomStopPLKind.StopLoss:
                    dr["LossPTs"] = (StopLossPoint != 0) ? (object)StopLossPoint : "";
                    break;
                case CustomStopPLKind.StopProfit:
                    dr["ProfitPTs"] = (StopProfinPoint != 0) ? (object)StopProfinPoint : "";
                    break;
            }

            if (isNewRow)
            {
                dtCustomStopPL.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Looks up the commodity's row, then the Default row, and only when neither exists returns
        /// the global StopPLJob. Example: a row with LossPTs "5" and ProfitPTs "" gives StopLoss 1,
        /// StopLossPoint 5, StopProfit 0, StopProfitPoint 0. A matching row whose two cells are
        /// both empty yields an all-zero job, switching both sides off instead of falling through
        /// to Default.
        /// </summary>
        public static _StopPLJob GetCustomStopPL(string cmdid)
        {
            if (dtCustomStopPL == null)
            {
                return StopPLJob;
            }

            // Every field is assigned before use because a struct local must be definitely
            // assigned before it is returned.
            _StopPLJob job;
            job.StopLoss = 0;
            job.StopLossPoint = 0;
            job.StopProfit = 0;
            job.StopProfitPoint = 0;

            // Only the first match is used when several rows share a CMDID.
            DataRow[] drFound = dtCustomStopPL.Select("CMDID = '" + cmdid + "'");
            if (drFound == null || drFound.Length == 0)
            {
                // A row whose CMDID is literally Default serves every commodity that has no row of
                // its own.
                drFound = dtCustomStopPL.Select("CMDID = 'Default'");
                if (drFound == null || drFound.Length == 0)
                {
                    return StopPLJob;
                }
            }

            int points = 0;
            // ToString turns a DBNull or empty cell into text that fails TryParse, leaving 0; any
            // non-zero number, negative included, switches the side on.
            int.TryParse(drFound[0]["LossPTs"].ToString(), out points);
            if (points != 0)
            {
                job.StopLoss = 1;
                job.StopLossPoint = points;
            }
            points = 0;
            int.TryParse(drFound[0]["ProfitPTs"].ToString(), out points);
            if (points != 0)
            {
                job.StopProfit = 1;
                job.StopProfitPoint = points;
            }
            return job;
        }

        #endregion 自訂停損停利

        /// <summary>
        /// Case-sensitive comparison, so "b" or "c" give false.
        /// </summary>
        public static bool TrialFeeAndTax
        {
            get { return UserDefineVersion == "B" || UserDefineVersion == "C"; }
        }

        #region 商品保護

        /// <summary>
        /// No duplicates are stored, so this equals the number of distinct protected symbols.
        /// </summary>
        public static int ProtectedSymbolCount
        {
            get { return ProtectedSymbol_.Count; }
        }

        /// <summary>
        /// A symbol already present is ignored with no event and no log. Otherwise the list changes
        /// first, so ProtectedCmdAdded handlers already see the symbol through isProtectedSymbol,
        /// and the log line is written only after the handlers return.
        /// </summary>
        public static void AddProtectedSymbol(string symbol)
        {
            if (ProtectedSymbol_.Contains(symbol))
            {
                return;
            }
            ProtectedSymbol_.Add(symbol);
            onSystemBoardCastingEvent(BoardCastingKind.ProtectedCmdAdded, symbol);
            FillDebugLog("商品保護加入 " + symbol);
        }

        /// <summary>
        /// Mirror of AddProtectedSymbol: an absent symbol is ignored; otherwise it is removed
        /// before ProtectedCmdRemoved handlers run, then logged.
        /// </summary>
        public static void RemoveProtectedSymbol(string symbol)
        {
            if (!ProtectedSymbol_.Contains(symbol))
            {
                return;
            }
            ProtectedSymbol_.Remove(symbol);
            onSystemBoardCastingEvent(BoardCastingKind.ProtectedCmdRemoved, symbol);
            FillDebugLog("商品保護移除 " + symbol);
        }

        /// <summary>
        /// Builds a clause to append to an existing row-filter expression, so it starts with "and"
        /// and needs a condition before it. Example: symbols A and B give "and (ComID &lt;&gt;
        /// 'A'and ComID &lt;&gt; 'B')"; an empty list gives an empty string, leaving the caller's
        /// filter as it was.
        /// </summary>
        public static string GetProtectedSymbolFilter()
        {
            if (ProtectedSymbol_.Count <= 0)
            {
                return string.Empty;
            }
            string filter = "and (";
            for (int i = 0; i < ProtectedSymbol_.Count; i++)
            {
                if (i == 0)
                {
                    filter = filter + "ComID <> '" + ProtectedSymbol_[i] + "'";
                }
                else
                {
                    filter = filter + "and ComID <> '" + ProtectedSymbol_[i] + "'";
                }
            }
            filter += ")";
            return filter;
        }

        /// <summary>
        /// Exact, case-sensitive match through List.Contains.
        /// </summary>
        public static bool isProtectedSymbol(string symbol)
        {
            return ProtectedSymbol_.Contains(symbol);
        }

        #endregion 商品保護

        #region 群組下單

        /// <summary>
        /// Accounts are unique in the list, so this equals the number of distinct participating
        /// accounts.
        /// </summary>
        public static int GetGroupAccountCount()
        {
            return GroupAccounts_.Count;
        }

        /// <summary>
        /// Sum of all weights, 0 for an empty list. Example: weights 1 and 2 give 3, the divisor
        /// SendGroupTradeOrder uses.
        /// </summary>
        public static int GetGroupAccountQty()
        {
            if (GroupAccounts_.Count <= 0)
            {
                return 0;
            }
            int qty = 0;
            for (int i = 0; i < GroupAccounts_.Count; i++)
            {
                qty += GroupAccounts_[i].Qty;
            }
            return qty;
        }

        /// <summary>
        /// The return value tells what happened: -1 when the account exists with the same qty and
        /// nothing changed, the existing index when only the qty was updated, or the new Count
        /// after appending. Example: on an empty list, adding A returns 1, adding B returns 2,
        /// adding A again with the same qty returns -1, and with a new qty returns 0. An update
        /// keeps the old FullAccountMsg.
        /// </summary>
        public static int AddGroupAccount(string account, int qty, string fullmsg)
        {
            lock (GroupAccounts_)
            {
                for (int i = 0; i < GroupAccounts_.Count; i++)
                {
                    if (GroupAccounts_[i].Account == account)
                    {
                        if (GroupAccounts_[i].Qty == qty)
                        {
                            return -1;
                        }
                        GroupAccounts_[i].Qty = qty;
                        return i;
                    }
                }
                GroupAccount ga = new GroupAccount();
                ga.Account = account;
                ga.Qty = qty;
                ga.FullAccountMsg = fullmsg;
                GroupAccounts_.Add(ga);
                return GroupAccounts_.Count;
            }
        }

        /// <summary>
        /// Matches by Account text; since AddGroupAccount keeps one entry per account, this drops
        /// at most that entry and the rest keep their order.
        /// </summary>
        public static void RemoveGroupAccount(string account)
        {
            lock (GroupAccounts_)
            {
                for (int i = 0; i < GroupAccounts_.Count; i++)
                {
                    if (GroupAccounts_[i].Account == account)
                    {
                        GroupAccounts_.Remove(GroupAccounts_[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Splits tradeItem.Qty across the group by weight: the per-unit share is the total divided
        /// by the summed weights with integer division, and each account gets share times its
        /// weight. Example: total 10 with weights 1 and 2 gives share 3 and orders of 3 and 6; the
        /// remaining lot is not sent. When the total is below the weight sum, every share is 0 and
        /// each account's order still goes through TradeBoxAction with qty 0.
        /// </summary>
        public static void SendGroupTradeOrder(ref LanverelDataGridView dgvTradeBox, int rowid, int colid, TradeBoxInfo tradeInfo, TradeBoxItem tradeItem, double lastMatchPrice)
        {
            int totalQty = tradeItem.Qty;
            int unitQty = totalQty / GetGroupAccountQty();
            for (int i = 0; i < GroupAccounts_.Count; i++)
            {
                GroupAccount ga = GroupAccounts_[i];
                // Each group entry gets its own copy of tradeItem, so setting its Qty and account
                // leaves the caller's item as it was.
                ga.TBItem = tradeItem.Copy();
                // Continuing the example, a weight of 2 with share 3 sets this copy's Qty to 6.
                ga.TBItem.Qty = unitQty * ga.Qty;
                // Points this copy at the participant's own account by parsing its stored account
                // text into TAccount.
                ga.TBItem.TAccount.Parse(ga.FullAccountMsg);
                // Orders go out one at a time on the caller's thread, in list order.
                TradeBoxFunction.TradeBoxAction(ref dgvTradeBox, rowid, colid, tradeInfo, ga.TBItem, ga.TBItem.LastMatchPrice);
            }
        }

        /// <summary>
        /// Returns null when idx is at or past Count, which also covers an empty list.
        /// </summary>
        public static GroupAccount GetGroupAccount(int idx)
        {
            if (idx >= GroupAccounts_.Count || GroupAccounts_.Count == 0)
            {
                return null;
            }
            return GroupAccounts_[idx];
        }

        #endregion 群組下單

        #region 帳號/口數控制

        /// <summary>
        /// Reloads AccountToCMDID from OrderByAccountControl.txt under pathExport, clearing it
        /// first so removed lines disappear. Each line must hold exactly two non-empty
        /// comma-separated fields; other lines are skipped. A missing file leaves the map empty,
        /// and an exception is logged while whatever was read before it stays in the map.
        /// </summary>
        public static void ReadOrderByAccountSetting()
        {
            try
            {
                AccountToCMDID.Clear();
                if (File.Exists(pathExport + "\\OrderByAccountControl.txt"))
                {
                    using (StreamReader sr = new StreamReader(pathExport + "\\OrderByAccountControl.txt"))
                    {
                        // Peek returns -1 at the end of the stream, which ends the loop.
                        while (sr.Peek() > 0)
                        {
                            // Split keeps empty fields, so "A1," yields two items and fails the
                            // empty check, while "A1,X,Y" yields three and fails the length check.
                            string[] items = sr.ReadLine().Split(new char[] { ',' });
                            if (items.Length == 2 && !string.IsNullOrEmpty(items[0]) && !string.IsNullOrEmpty(items[1]))
                            {
                                if (!AccountToCMDID.ContainsKey(items[0]))
                                {
                                    AccountToCMDID.Add(items[0], new List<string>());
                                }
                                AccountToCMDID[items[0]].Add(items[1]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FillDebugLog(" [Exception] ReadOrderByAccountSetting : " + ex.Message);
            }
        }

        /// <summary>
        /// Replace-or-insert under the commodity key: any setting for the same account and trader
        /// is removed, then one new setting is appended, so a pair never holds two limits for one
        /// commodity. A new key gets a new one-item list.
        /// </summary>
        public static void SetOrderControl(string account, string trader, string cmd, int qty)
        {
            lock (MaxOrderControl_)
            {
                if (MaxOrderControl_.ContainsKey(cmd))
                {
                    OrderControlSetting setting = null;
                    // Walks backwards so removing an item does not shift the indexes still to be
                    // visited.
                    for (int i = MaxOrderControl_[cmd].Count - 1; i >= 0; i--)
                    {
                        setting = MaxOrderControl_[cmd][i];
                        if (setting.account == account && setting.trader == trader)
                        {
                            MaxOrderControl_[cmd].Remove(setting);
                        }
                    }
                    setting = new OrderControlSetting();
                    setting.account = account;
                    setting.trader = trader;
                    setting.cmd = cmd;
                    setting.qty = qty;
                    MaxOrderControl_[cmd].Add(setting);
                }
                else
                {
                    List<OrderControlSetting> list = new List<OrderControlSetting>();
                    OrderControlSetting setting = new OrderControlSetting();
                    setting.account = account;
                    setting.trader = trader;
                    setting.cmd = cmd;
                    setting.qty = qty;
                    list.Add(setting);
                    MaxOrderControl_.Add(cmd, list);
                }
            }
        }

        /// <summary>
        /// Returns the stored limit for the account and trader on that commodity, or 0 when the
        /// commodity has no list or no matching pair; a stored limit of 0 looks the same to the
        /// caller.
        /// </summary>
        public static int GetMaxOrderQty(string account, string trader, string cmd)
        {
            if (!MaxOrderControl_.ContainsKey(cmd))
            {
                return 0;
            }
            foreach (OrderControlSetting setting in MaxOrderControl_[cmd])
            {
                if (setting.account == account && setting.trader == trader)
                {
                    return setting.qty;
                }
            }
            return 0;
        }

        /// <summary>
        /// Removes the pair's setting but keeps the commodity key, possibly with an empty list,
        /// which SaveOrderControlSetting then writes as no lines and GetMaxOrderQty reads as 0.
        /// </summary>
        public static void DelOrderControl(string account, string trader, string cmd)
        {
            lock (MaxOrderControl_)
            {
                if (MaxOrderControl_.ContainsKey(cmd))
                {
                    for (int i = MaxOrderControl_[cmd].Count - 1; i >= 0; i--)
                    {
                        OrderControlSetting setting = MaxOrderControl_[cmd][i];
                        if (setting.account == account && setting.trader == trader)
                        {
                            MaxOrderControl_[cmd].Remove(setting);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads lines in the order commodity, account, trader, qty, the layout
        /// SaveOrderControlSetting writes, and reorders them for SetOrderControl. It merges into
        /// the current settings without clearing them, so an entry loaded twice is replaced, not
        /// doubled. A quantity that is not an integer makes Convert.ToInt32 throw out of this
        /// method, keeping the lines read before it.
        /// </summary>
        public static void LoadOrderControlSetting()
        {
            if (File.Exists(pathExport + "\\MaxOrderControlSetting.txt"))
            {
                using (StreamReader sr = new StreamReader(pathExport + "\\MaxOrderControlSetting.txt"))
                {
                    while (sr.Peek() > 0)
                    {
                        // A line needs four fields with commodity, account and qty non-empty; the
                        // trader may be empty, so "X,A1,,5" is accepted.
                        string[] items = sr.ReadLine().Split(new char[] { ',' });
                        if (items.Length == 4 && !string.IsNullOrEmpty(items[0]) && !string.IsNullOrEmpty(items[1]) && !string.IsNullOrEmpty(items[3]))
                        {
                            SetOrderControl(items[1], items[2], items[0], Convert.ToInt32(items[3]));
                        }
                    }
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Rewrites MaxOrderControlSetting.txt from scratch: the old file is deleted, then every
        /// setting becomes one line. Example: commodity X with account A1, trader T1 and qty 5
        /// becomes "X,A1,T1,5", which LoadOrderControlSetting reads back into the same setting. The
        /// lock is held while writing so no setting changes mid-save.
        /// </summary>
        public static void SaveOrderControlSetting()
        {
            if (File.Exists(pathExport + "\\MaxOrderControlSetting.txt"))
            {
                File.Delete(pathExport + "\\MaxOrderControlSetting.txt");
            }
            using (StreamWriter sw = new StreamWriter(pathExport + "\\MaxOrderControlSetting.txt"))
            {
                lock (MaxOrderControl_)
                {
                    foreach (KeyValuePair<string, List<OrderControlSetting>> kv in MaxOrderControl_)
                    {
                        string cmd = kv.Key;
                        foreach (OrderControlSetting setting in kv.Value)
                        {
                            sw.WriteLine(cmd + "," + setting.account + "," + setting.trader + "," + setting.qty.ToString());
                        }
                    }
                }
                sw.Flush();
                sw.Close();
            }
        }

        #endregion 帳號/口數控制

        #region 106新版FILS

        #region 106 Delegate

        /// <summary>
        /// The payload travels with the kind: onSystemBoardCasting carries text and
        /// onSystemBoardCastingSymbol carries a CommodityBase. AddProtectedSymbol and
        /// RemoveProtectedSymbol raise the two Protected kinds with the symbol as the text.
        /// </summary>
        public enum BoardCastingKind
        {
            NewAccountAdded, MarketButtonChange, ProtectedCmdAdded, ProtectedCmdRemoved, IndexPriceShown, FocusPriceShown,
            GroupAccountChange, BasketTradeChange, QuoteBoardBA, QuoteBoardClick, QuoteBoardSymbol, PositionMonitorChange
        }

        /// <summary>
        /// A static event keeps each subscribed handler, and the object behind it, reachable until
        /// it unsubscribes, so a form that subscribes should remove its handler when it closes or
        /// it stays referenced.
        /// </summary>
        public static event OMReconeryStartHandle onOMReconeryStart;

        public delegate void OMReconeryStartHandle(string Company, string ActNo);

        /// <summary>
        /// Raisers here check for subscribers first because invoking a null event throws. This one
        /// also swallows any handler exception, so an exception ends that invocation without
        /// reaching the caller.
        /// </summary>
        public static void onOMReconeryStartEvent(string Company, string ActNo)
        {
            try
            {
                if (null != onOMReconeryStart)
                {
                    onOMReconeryStart(Company, ActNo);
                }
            }
            catch
            {
            }
        }

        public static event OMReconeryStopHandle onOMReconeryStop;

        public delegate void OMReconeryStopHandle(string Company, string ActNo);

        /// <summary>
        /// Same swallowing raiser as the start event, with the same company and account arguments.
        /// </summary>
        public static void onOMReconeryStopEvent(string Company, string ActNo)
        {
            try
            {
                if (null != onOMReconeryStop)
                {
                    onOMReconeryStop(Company, ActNo);
                }
            }
            catch
            {
            }
        }

        public static event FrmSetupHandle onFrmSetup;

        public delegate void FrmSetupHandle(bool Voice, bool QtyKey, string Qty1, string Qty2, string Qty3, string Qty4, string Qty5, string Qty6, string Qty7, string Qty8, string Qty9, string Qty10, string Qty11, string Qty12, bool BSDelKey);

        /// <summary>
        /// Forwards the voice and quantity-key switches, twelve quantity texts and the delete-key
        /// switch in that order; handlers depend on position because all twelve quantities share
        /// one type.
        /// </summary>
        public static void onFrmSetupEvent(bool Voice, bool QtyKey, string Qty1, string Qty2, string Qty3, string Qty4, string Qty5, string Qty6, string Qty7, string Qty8, string Qty9, string Qty10, string Qty11, string Qty12, bool BSDelKey)
        {
            if (null != onFrmSetup)
            {
                onFrmSetup(Voice, QtyKey, Qty1, Qty2, Qty3, Qty4, Qty5, Qty6, Qty7, Qty8, Qty9, Qty10, Qty11, Qty12, BSDelKey);
            }
        }

        public static event TradeListActNoChangeHandle onTradeListActNoChange;

        public delegate void TradeListActNoChangeHandle(string Actno);

        /// <summary>
        /// Unlike the OM raisers, this one and those below it, except On1609RecvFinishingEvent, let
        /// a handler exception reach the caller.
        /// </summary>
        public static void onTradeListActNoChangeEvent(string Actno)
        {
            if (null != onTradeListActNoChange)
            {
                onTradeListActNoChange(Actno);
            }
        }

        public static event SystemBoardCastingHandle onSystemBoardCasting;

        public delegate void SystemBoardCastingHandle(BoardCastingKind kind, string msg);

        /// <summary>
        /// Handlers run synchronously on the caller's thread in subscription order, so the
        /// protected-symbol methods wait for all of them before logging.
        /// </summary>
        public static void onSystemBoardCastingEvent(BoardCastingKind kind, string msg)
        {
            if (null != onSystemBoardCasting)
            {
                onSystemBoardCasting(kind, msg);
            }
        }

        public static event SystemBoardCastingSymbolHandle onSystemBoardCastingSymbol;

        public delegate void SystemBoardCastingSymbolHandle(BoardCastingKind kind, CommodityBase cb);

        /// <summary>
        /// Same dispatch as onSystemBoardCastingEvent, with a commodity object instead of text for
        /// the kinds that need one.
        /// </summary>
        public static void onSystemBoardCastingSymbolEvent(BoardCastingKind kind, CommodityBase cb)
        {
            if (null != onSystemBoardCastingSymbol)
            {
                onSystemBoardCastingSymbol(kind, cb);
            }
        }

        public static event WizardHandel OnWizardEnable;

        public delegate void WizardHandel(int type, bool enabled);

        public static void OnWizardEnableEvent(int type, bool enabled)
        {
            if (null != OnWizardEnable)
            {
                OnWizardEnable(type, enabled);
            }
        }

        public static event TradeReturnHandle onTradeReturn;

        public delegate void TradeReturnHandle(string Company, string ActNo, string OrderNo, string ComID, string RtnType, string BS);

        public static void onTradeReturnEvent(string Company, string ActNo, string OrderNo, string ComID, string RtnType, string BS)
        {
            if (null != onTradeReturn)
            {
                onTradeReturn(Company, ActNo, OrderNo, ComID, RtnType, BS);
            }
        }

        public static event TradeBoxUserDefineHandle onTradeBoxUserDefineHandle;

        public delegate void TradeBoxUserDefineHandle();

        public static void onTradeBoxUserDefineEvent()
        {
            if (null != onTradeBoxUserDefineHandle)
            {
                onTradeBoxUserDefineHandle();
            }
        }

        public static event FITSSystemMessageHandle onFITSSystemMessage;

        public delegate void FITSSystemMessageHandle(string MsgText);

        public static void onFITSSystemMessageEvent(string MsgText)
        {
            onFITSSystemMessage(MsgText);
        }

        public static event On1609RecvFinishingHandle On1609RecvFinishing;

        public delegate void On1609RecvFinishingHandle(PackageBase package);

        /// <summary>
        /// Swallows handler exceptions like the OM raisers, so the code raising it keeps running
        /// whatever a subscriber does.
        /// </summary>
        public static void On1609RecvFinishingEvent(PackageBase package)
        {
            try
            {
                if (null != On1609RecvFinishing)
                {
                    On1609RecvFinishing(package);
                }
            }
            catch
            {
            }
        }

        public static event On1607RecvStartEventHandle On1607RecvStart;

        public delegate void On1607RecvStartEventHandle();

        public static void On1607RecvStartEvent()
        {
            if (null != On1607RecvStart)
            {
                On1607RecvStart();
            }
        }

        public static event On1607RecvFinishingHandle On1607RecvFinishing;

        public delegate void On1607RecvFinishingHandle();

        public static void On1607RecvFinishingEvent()
        {
            if (null != On1607RecvFinishing)
            {
                On1607RecvFinishing();
            }
        }

        public static event On1624RecvFinishingHandle On1624RecvFinishing;

        public delegate void On1624RecvFinishingHandle(PackageBase package);

        /// <summary>
        /// No exception guard here, unlike On1609RecvFinishingEvent, which takes the same
        /// PackageBase argument.
        /// </summary>
        public static void On1624RecvFinishingEvent(PackageBase package)
        {
            if (null != On1624RecvFinishing)
            {
                On1624RecvFinishing(package);
            }
        }

        #endregion 106 Delegate

        #endregion 106新版FILS

        #region 檔案開關

        //---新開檔案新增xml專用---//
        public static void ReadConfig(string StartUpPath)
        {
            // A fresh DataSet per call, so values from an earlier call never mix with this read.
            // When Userinfo.xml is missing, a default table is written to disk first and the same
            // file is then read, so the rest of the method always works from the file's contents.
            DataSet dsSetting = new DataSet();

            if (!File.Exists(StartUpPath + @"\Userinfo.xml"))
            {
                DataTable dtSetting = ixsaFen.Function.UserConfigTable();
                dsSetting.Tables.Add(dtSetting);
                dsSetting.WriteXml(StartUpPath + @"\Userinfo.xml");
            }

            // Columns come from whatever the file holds, which is why most fields below check
            // Columns.Contains before reading.
            dsSetting.ReadXml(StartUpPath + @"\Userinfo.xml");

            if (dsSetting.Tables.Count > 0)
            {
                DataTable dtSetting = dsSetting.Tables[0];
                // An empty file or a table with no rows skips every setting below, yet
                // calculator.ReadFeeSettings still runs at the end.
                if (dtSetting.Rows.Count > 0)
                {
                    // Only the first row is used; any further rows are ignored.
                    DataRow drSetting = dtSetting.Rows[0];
                    if (dtSetting.Columns.Contains("LoginUser"))
                    {
                        ps.LoginUser = drSetting["LoginUser"].ToString();
                    }
                    // Set to the current row height first, so it stays unchanged if the file has
                    // no usable LanverelBoxRowHeight.
                    ps.LanverelBoxRowHeight = GridRowHeightLanverel;

                    if (dtSetting.Columns.Contains("LastCommodityKind"))
                    {
                        // A DBNull kind and a missing column both fall back to 0.
                        if (drSetting["LastCommodityKind"] == System.DBNull.Value)
                        {
                            ps.LastCommodityKind = 0;
                        }
                        else
                        {
                            ps.LastCommodityKind = Convert.ToInt32(drSetting["LastCommodityKind"]);
                        }
                    }
                    else
                    {
                        ps.LastCommodityKind = 0;
                    }
                    if (dtSetting.Columns.Contains("LastCommodityName"))
                    {
                        // A DBNull or missing name resets the kind to 0 along with the name,
                        // overriding the kind read just above.
                        if (drSetting["LastCommodityName"] == System.DBNull.Value)
                        {
                            ps.LastCommodityKind = 0;
                            ps.LastCommodityName = "TXF";
                        }
                        else
                        {
                            ps.LastCommodityName = drSetting["LastCommodityName"].ToString();
                        }
                    }
                    else
                    {
                        ps.LastCommodityKind = 0;
                        ps.LastCommodityName = "TXF";
                    }
                    int i = 0;
                    if (dtSetting.Columns.Contains("LanverelBoxRowHeight"))
                    {
                        if (int.TryParse(drSetting["LanverelBoxRowHeight"].ToString(), out i))
                        {
                            // Heights below 4 are replaced with 20. Example: 3 becomes 20, while 4
                            // is kept. The value updates both the setting and GridRowHeightLanverel.
                            if (i < 4)
                            {
                                i = 20;
                            }
                            ps.LanverelBoxRowHeight = i;
                            GridRowHeightLanverel = i;
                        }
                    }

                    // Size starts at 9 and is replaced only when the column exists and parses; j
                    // is read only after a successful parse.
                    int lanverelBoxFontSize = 9, j;
                    if (dtSetting.Columns.Contains("LanverelBoxFontSize") && int.TryParse(drSetting["LanverelBoxFontSize"].ToString(), out j))
                    {
                        lanverelBoxFontSize = j;
                    }
                    string lanverelBoxFontName = "細明體";
                    if (dtSetting.Columns.Contains("LanverelBoxFontName"))
                    {
                        lanverelBoxFontName = drSetting["LanverelBoxFontName"].ToString();
                    }
                    string lanverelBoxFontNameStyle = drSetting["LanverelBoxFontNameStyle"].ToString().ToUpper();
                    // Size, face name and the upper-cased style text from the row are combined
                    // into the trade-box font.
                    Font f = ixsaFen.Function.GetFont(lanverelBoxFontSize, lanverelBoxFontName, lanverelBoxFontNameStyle);
                    ps.TradeBoxfont = f;
                    // Each colour call names its column and a default colour; AvgBuy and AvgSell
                    // get back colours and alignments below but no fore colours.
                    ps.MITDelBQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITDelBQtyBackColor", Color.White);
                    ps.MITBQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITBQtyBackColor", Color.White);
                    ps.BuyQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "BuyQtyBackColor", Color.White);
                    ps.BidQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "BidQtyBackColor", Color.LightPink);
                    ps.AskQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "AskQtyBackColor", Color.LightGreen);
                    ps.SellQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "SellQtyBackColor", Color.White);
                    ps.PriceListBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "PriceListBackColor", Color.LightYellow);
                    ps.MITDelSQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITDelSQtyBackColor", Color.White);
                    ps.MITSQtyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITSQtyBackColor", Color.White);
                    ps.QuoteBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "QuoteBackColor", Color.Yellow);
                    ps.DayHighPriceBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "DayHighPriceBackColor", Color.Orange);
                    ps.DayLowPriceBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "DayLowPriceBackColor", Color.GreenYellow);
                    ps.AvgBuyBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "AvgBuyBackColor", Color.Red);
                    ps.AvgSellBackColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "AvgSellBackColor", Color.Green);

                    ps.MITDelBQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITDelBQtyForeColor", Color.Black);
                    ps.MITBQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITBQtyForeColor", Color.Black);
                    ps.BuyQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "BuyQtyForeColor", Color.Black);
                    ps.BidQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "BidQtyForeColor", Color.Black);
                    ps.AskQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "AskQtyForeColor", Color.Black);
                    ps.SellQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "SellQtyForeColor", Color.Black);
                    ps.PriceListForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "PriceListForeColor", ForeMatchPriceNormal);
                    ps.MITDelSQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITDelSQtyForeColor", Color.Black);
                    ps.MITSQtyForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "MITSQtyForeColor", Color.Black);
                    ps.QuoteForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "QuoteForeColor", Color.Red);
                    ps.DayHighPriceForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "DayHighPriceForeColor", Color.Black);
                    ps.DayLowPriceForeColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "DayLowPriceForeColor", Color.Black);
                    // Alignment calls take no default argument, unlike the colour calls.
                    ps.MITDelBQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "MITDelBQtyAlign");
                    ps.MITBQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "MITBQtyAlign");
                    ps.BuyQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "BuyQtyAlign");
                    ps.BidQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "BidQtyAlign");
                    ps.AskQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "AskQtyAlign");
                    ps.SellQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "SellQtyAlign");
                    ps.PriceListAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "PriceListAlign");
                    ps.MITDelSQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "MITDelSQtyAlign");
                    ps.MITSQtyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "MITSQtyAlign");
                    ps.QuoteAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "QuoteAlign");
                    ps.DayHighPriceAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "DayHighPriceAlign");
                    ps.DayLowPriceAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "DayLowPriceAlign");
                    ps.AvgBuyAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "AvgBuyAlign");
                    ps.AvgSellAlign = ixsaFen.Function.SetLanverelBoxAlignment(dtSetting, drSetting, "AvgSellAlign");
                    ps.TradeBoxGridColor = ixsaFen.Function.SetLanverelBoxColColor(dtSetting, drSetting, "TradeBoxGridColor", Color.Gray);

                    // These three values carry over from one font block to the next: a block whose
                    // column is missing keeps what the previous block left, not 9 or the default
                    // face. Example: with LanverelListFontName "Arial" and no
                    // LanverelMatchFontName column, the match font is also Arial.
                    int fontSize = 9;
                    string fontName = "細明體";
                    // The default style text is the enum name in upper case.
                    string fontNameStyle = FontStyle.Regular.ToString().ToUpper();

                    // TryParse writes 0 on failure, so the size is set back to 9 only when the
                    // column exists but holds no integer; when the column is absent the size from
                    // the previous block stays.
                    if (dtSetting.Columns.Contains("LanverelListFontSize") && !int.TryParse(drSetting["LanverelListFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("LanverelListFontName"))
                    {
                        fontName = drSetting["LanverelListFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("LanverelListFontNameStyle"))
                    {
                        fontNameStyle = drSetting["LanverelListFontNameStyle"].ToString();
                    }
                    // First block, so it starts from the defaults set above rather than from
                    // another font's values.
                    ps.TradeListFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);

                    if (dtSetting.Columns.Contains("LanverelMatchFontSize") && !int.TryParse(drSetting["LanverelMatchFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("LanverelMatchFontName"))
                    {
                        fontName = drSetting["LanverelMatchFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("LanverelMatchFontNameStyle"))
                    {
                        fontNameStyle = drSetting["LanverelMatchFontNameStyle"].ToString();
                    }
                    ps.TradeMatchFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);

                    if (dtSetting.Columns.Contains("OISummaryFontSize") && !int.TryParse(drSetting["OISummaryFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("OISummaryFontName"))
                    {
                        fontName = drSetting["OISummaryFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("OISummaryFontNameStyle"))
                    {
                        fontNameStyle = drSetting["OISummaryFontNameStyle"].ToString();
                    }
                    ps.OISummaryFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);

                    if (dtSetting.Columns.Contains("OIFontSize") && !int.TryParse(drSetting["OIFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("OIFontName"))
                    {
                        fontName = drSetting["OIFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("OIFontNameStyle"))
                    {
                        fontNameStyle = drSetting["OIFontNameStyle"].ToString();
                    }
                    ps.OIFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);

                    if (dtSetting.Columns.Contains("OrderSummaryFontSize") && !int.TryParse(drSetting["OrderSummaryFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("OrderSummaryFontName"))
                    {
                        fontName = drSetting["OrderSummaryFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("OrderSummaryFontNameStyle"))
                    {
                        fontNameStyle = drSetting["OrderSummaryFontNameStyle"].ToString();
                    }
                    ps.OrderSummaryFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);

                    if (dtSetting.Columns.Contains("OffsetDetailFontSize") && !int.TryParse(drSetting["OffsetDetailFontSize"].ToString(), out fontSize))
                    {
                        fontSize = 9;
                    }
                    if (dtSetting.Columns.Contains("OffsetDetailFontName"))
                    {
                        fontName = drSetting["OffsetDetailFontName"].ToString();
                    }
                    if (dtSetting.Columns.Contains("OffsetDetailFontNameStyle"))
                    {
                        fontNameStyle = drSetting["OffsetDetailFontNameStyle"].ToString();
                    }
                    ps.OffsetDetailFont = ixsaFen.Function.GetFont(fontSize, fontName, fontNameStyle);
                }
            }
            // Fee settings load from the same start-up folder whether or not Userinfo.xml had a
            // row.
            calculator.ReadFeeSettings(StartUpPath);
        }

        /// <summary>
        /// Loads Template.xml into dsTemplate or, when that leaves no tables, seeds a default table
        /// and writes it. It returns true and sets defaultTemplate to the first row marked in
        /// IsDefault; otherwise it returns false and leaves defaultTemplate unchanged.
        /// </summary>
        public static bool ReadTemplate(ref string defaultTemplate)
        {
            if (File.Exists(pathExport + "\\Template.xml"))
            {
                dsTemplate.ReadXml(pathExport + "\\Template.xml");
            }
            if (dsTemplate.Tables.Count == 0)
            {
                DataTable dtDefaultTemplate = ixsaFen.Function.TemplateSetup();
                dsTemplate.Tables.Add(dtDefaultTemplate);
                dsTemplate.WriteXml(pathExport + "\\Template.xml");
            }
            else
            {
                // Keys the loaded table by TemplateName so each name is unique; setting the key
                // throws if the file holds two rows with the same name.
                dsTemplate.Tables[0].PrimaryKey = new DataColumn[] { dsTemplate.Tables[0].Columns["TemplateName"] };
            }
            // The filter matches the full-width asterisk only; a plain asterisk does not mark a
            // default.
            DataRow[] drFound = dsTemplate.Tables[0].Select("IsDefault='＊'");
            if (drFound.Length > 0)
            {
                defaultTemplate = drFound[0]["TemplateName"].ToString();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds the match-detail and order tables, named from TradeTableList as "matchdetail" and
        /// "order", plus the short-key and special-function tables. A DataSet rejects a second
        /// table with the same name, so this must run only once per process.
        /// </summary>
        public static void CreateTradeTable()
        {
            dsTrade.Tables.Add(ixsaFen.Function.MatchTable(PublicVar.TradeTableList.matchdetail.ToString()));
            dsTrade.Tables.Add(ixsaFen.Function.OrderTable(PublicVar.TradeTableList.order.ToString()));
            dsShortKey.Tables.Add(ixsaFen.Function.ShortKey());
            dsSpecialFun.Tables.Add(ixsaFen.Function.SpecialFun());
        }

        /// <summary>
        /// Reads the first row of SpecialFunction.xml under pathLog into the shared user-function
        /// settings. When the file is missing, dsSpecialFun is written out as it stands and then
        /// read back, so its table must already exist for the new file to carry columns.
        /// </summary>
        public static void ReadSpecialFunction()
        {
            if (!File.Exists(pathLog + @"\" + SpecialFunFile))
            {
                dsSpecialFun.WriteXml(pathLog + @"\" + SpecialFunFile);
            }

            dsSpecialFun.ReadXml(pathLog + @"\" + SpecialFunFile);

            #region 初始化一些特殊功能的欄位，避免EXACT未定義到

            // These defaults stand when the table has no rows; with a row, each is overwritten by
            // its cell, or by the same default when the cell is DBNull. Fields not set here keep
            // their earlier values when there is no row.
            fn.AutoReConnect = true;
            fn.AutoReConnectGap = 5;
            fn.OffsetTickNum = 3;
            fn.ChangePriceFuntion = false;
            fn.PositionDisplayMode = 1;
            fn.QtyMaximum = false;
            fn.QtyMaximumNum = 100;
            fn.QuoteDisplayMode = 1;

            #endregion 初始化一些特殊功能的欄位，避免EXACT未定義到

            if (dsSpecialFun.Tables.Count > 0)
            {
                DataTable dtSpecialFun = dsSpecialFun.Tables[0];

                if (dtSpecialFun.Rows.Count > 0)
                {
                    // Every column named below must exist in the table, because DataRow's string
                    // indexer throws for an unknown column. The usual form, not DBNull and true,
                    // makes a DBNull cell read as false.
                    fn.Voice = (dtSpecialFun.Rows[0]["Voice"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["Voice"]));
                    fn.KeyFun = (dtSpecialFun.Rows[0]["KeyFun"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["KeyFun"]));

                    // DBNull key cells become empty text.
                    fn.Key1 = (dtSpecialFun.Rows[0]["Key1"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key1"].ToString();
                    fn.Key2 = (dtSpecialFun.Rows[0]["Key2"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key2"].ToString();
                    fn.Key3 = (dtSpecialFun.Rows[0]["Key3"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key3"].ToString();
                    fn.Key4 = (dtSpecialFun.Rows[0]["Key4"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key4"].ToString();

                    fn.Key5 = (dtSpecialFun.Rows[0]["Key5"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key5"].ToString();
                    fn.Key6 = (dtSpecialFun.Rows[0]["Key6"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key6"].ToString();
                    fn.Key7 = (dtSpecialFun.Rows[0]["Key7"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key7"].ToString();
                    fn.Key8 = (dtSpecialFun.Rows[0]["Key8"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key8"].ToString();

                    fn.Key9 = (dtSpecialFun.Rows[0]["Key9"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key9"].ToString();
                    fn.Key10 = (dtSpecialFun.Rows[0]["Key10"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key10"].ToString();
                    fn.Key11 = (dtSpecialFun.Rows[0]["Key11"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key11"].ToString();
                    fn.Key12 = (dtSpecialFun.Rows[0]["Key12"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["Key12"].ToString();

                    // Written as DBNull or true, so a DBNull cell turns this on; MarketBtnVisible
                    // below uses the same form.
                    fn.AutoReConnect = (dtSpecialFun.Rows[0]["AutoReConnect"] == System.DBNull.Value || Convert.ToBoolean(dtSpecialFun.Rows[0]["AutoReConnect"]));
                    fn.AutoReConnectGap = (dtSpecialFun.Rows[0]["AutoReConnectGap"] == System.DBNull.Value) ? 5 : Convert.ToInt32(dtSpecialFun.Rows[0]["AutoReConnectGap"]);
                    fn.Offset = (dtSpecialFun.Rows[0]["Offset"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["Offset"]));
                    fn.OffsetTickNum = (dtSpecialFun.Rows[0]["OffsetTickNum"] == System.DBNull.Value) ? 3 : Convert.ToInt32(dtSpecialFun.Rows[0]["OffsetTickNum"]);
                    fn.AddKeyForQtyConfirm = (dtSpecialFun.Rows[0]["AddKeyForQtyConfirm"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["AddKeyForQtyConfirm"]));
                    fn.ChangePriceFuntion = (dtSpecialFun.Rows[0]["ChangePriceFuntion"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["ChangePriceFuntion"]));
                    // Display modes are converted with ToInt16 and default to 1 on DBNull,
                    // matching the values set above.
                    fn.PositionDisplayMode = (dtSpecialFun.Rows[0]["PositionDisplayMode"] != System.DBNull.Value) ? Convert.ToInt16(dtSpecialFun.Rows[0]["PositionDisplayMode"]) : 1;
                    fn.QtyMaximum = (dtSpecialFun.Rows[0]["QtyMaximum"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["QtyMaximum"]));
                    fn.QtyMaximumNum = (dtSpecialFun.Rows[0]["QtyMaximumNum"] == System.DBNull.Value) ? 100 : Convert.ToInt32(dtSpecialFun.Rows[0]["QtyMaximumNum"]);
                    fn.ShowAveragePrice = (dtSpecialFun.Rows[0]["ShowAveragePrice"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowAveragePrice"]));

                    fn.LanverelQtyCumMode = (dtSpecialFun.Rows[0]["LanverelQtyCumMode"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["LanverelQtyCumMode"]));

                    fn.ShowMarketQty = (dtSpecialFun.Rows[0]["ShowMarketQty"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowMarketQty"]));

                    fn.SaveTradeBoxItems = (dtSpecialFun.Rows[0]["SaveTradeBoxItems"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["SaveTradeBoxItems"]));

                    fn.QuoteDisplayMode = (dtSpecialFun.Rows[0]["QuoteDisplayMode"] != System.DBNull.Value) ? Convert.ToInt16(dtSpecialFun.Rows[0]["QuoteDisplayMode"]) : 1;

                    fn.OrderReportVoice = (dtSpecialFun.Rows[0]["OrderReportVoice"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["OrderReportVoice"]));
                    fn.OrderReportVoicePath = (dtSpecialFun.Rows[0]["OrderReportVoicePath"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["OrderReportVoicePath"].ToString();
                    fn.DealReportVoicePath = (dtSpecialFun.Rows[0]["DealReportVoicePath"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["DealReportVoicePath"].ToString();

                    fn.BSdel = (dtSpecialFun.Rows[0]["BSdel"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["BSdel"]));
                    fn.AutoCancelMIT = (dtSpecialFun.Rows[0]["AutoCancelMIT"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["AutoCancelMIT"]));

                    // The double negation makes DBNull read as true: DBNull gives true, a stored
                    // false gives false and a stored true gives true. ShowNetOffsetGLInTradeBox,
                    // ShowClockInTradeBox, DefaultColor and isNormalMarketOrder use the same form.
                    fn.ShowQuantityOfQuoteInTradeBox = !(dtSpecialFun.Rows[0]["ShowQuantityOfQuoteInTradeBox"] != System.DBNull.Value && !Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowQuantityOfQuoteInTradeBox"]));
                    fn.ShowNetOffsetGLInTradeBox =!(dtSpecialFun.Rows[0]["ShowNetOffsetGLInTradeBox"] != System.DBNull.Value && !Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowNetOffsetGLInTradeBox"]));

                    fn.ShowQuantityHotKeyInTradeBox = (dtSpecialFun.Rows[0]["ShowQuantityHotKeyInTradeBox"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowQuantityHotKeyInTradeBox"]));
                    fn.ShowClockInTradeBox = !(dtSpecialFun.Rows[0]["ShowClockInTradeBox"] != System.DBNull.Value && !Convert.ToBoolean(dtSpecialFun.Rows[0]["ShowClockInTradeBox"]));
                    fn.DefaultColor = !(dtSpecialFun.Rows[0]["DefaultColor"] != System.DBNull.Value && !Convert.ToBoolean(dtSpecialFun.Rows[0]["DefaultColor"]));
                    // Colours are stored as one 32-bit ARGB integer and rebuilt with
                    // Color.FromArgb(int); a DBNull cell takes the literal default instead.
                    fn.ForeColorBidWorking = (dtSpecialFun.Rows[0]["ForeColorBidWorking"] == System.DBNull.Value) ? Color.FromArgb(211, 7, 7) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorBidWorking"]));
                    fn.BackColorBidWorking = (dtSpecialFun.Rows[0]["BackColorBidWorking"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorBidWorking"]));
                    fn.ForeColorBidFail = (dtSpecialFun.Rows[0]["ForeColorBidFail"] == System.DBNull.Value) ? Color.White : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorBidFail"]));
                    fn.BackColorBidFail = (dtSpecialFun.Rows[0]["BackColorBidFail"] == System.DBNull.Value) ? Color.Navy : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorBidFail"]));
                    fn.ForeColorBidAllMatch = (dtSpecialFun.Rows[0]["ForeColorBidAllMatch"] == System.DBNull.Value) ? Color.FromArgb(211, 7, 7) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorBidAllMatch"]));
                    fn.BackColorBidAllMatch = (dtSpecialFun.Rows[0]["BackColorBidAllMatch"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorBidAllMatch"]));
                    fn.ForeColorBidAllDelete = (dtSpecialFun.Rows[0]["ForeColorBidAllDelete"] == System.DBNull.Value) ? Color.FromArgb(211, 7, 7) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorBidAllDelete"]));
                    fn.BackColorBidAllDelete = (dtSpecialFun.Rows[0]["BackColorBidAllDelete"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorBidAllDelete"]));
                    fn.ForeColorAskWorking = (dtSpecialFun.Rows[0]["ForeColorAskWorking"] == System.DBNull.Value) ? Color.FromArgb(1, 127, 1) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorAskWorking"]));
                    fn.BackColorAskWorking = (dtSpecialFun.Rows[0]["BackColorAskWorking"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorAskWorking"]));
                    fn.ForeColorAskFail = (dtSpecialFun.Rows[0]["ForeColorAskFail"] == System.DBNull.Value) ? Color.White : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorAskFail"]));
                    fn.BackColorAskFail = (dtSpecialFun.Rows[0]["BackColorAskFail"] == System.DBNull.Value) ? Color.Navy : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorAskFail"]));
                    fn.ForeColorAskAllMatch = (dtSpecialFun.Rows[0]["ForeColorAskAllMatch"] == System.DBNull.Value) ? Color.FromArgb(1, 127, 1) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorAskAllMatch"]));
                    fn.BackColorAskAllMatch = (dtSpecialFun.Rows[0]["BackColorAskAllMatch"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorAskAllMatch"]));
                    fn.ForeColorAskAllDelete = (dtSpecialFun.Rows[0]["ForeColorAskAllDelete"] == System.DBNull.Value) ? Color.FromArgb(1, 127, 1) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ForeColorAskAllDelete"]));
                    fn.BackColorAskAllDelete = (dtSpecialFun.Rows[0]["BackColorAskAllDelete"] == System.DBNull.Value) ? Color.FromArgb(255, 255, 255) : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["BackColorAskAllDelete"]));

                    fn.DisconnectVoice = (dtSpecialFun.Rows[0]["DisconnectVoice"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["DisconnectVoice"]));
                    fn.DisconnectVoicePath = (dtSpecialFun.Rows[0]["DisconnectVoicePath"] == System.DBNull.Value) ? "" : dtSpecialFun.Rows[0]["DisconnectVoicePath"].ToString();
                    fn.MarketBtnLarge = (dtSpecialFun.Rows[0]["MarketBtnLarge"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["MarketBtnLarge"]));
                    fn.MarketBtnVisible = (dtSpecialFun.Rows[0]["MarketBtnVisible"] == System.DBNull.Value || Convert.ToBoolean(dtSpecialFun.Rows[0]["MarketBtnVisible"]));

                    fn.IndexPriceShown = (dtSpecialFun.Rows[0]["IndexPriceShown"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["IndexPriceShown"]));
                    fn.FocusPriceShown = (dtSpecialFun.Rows[0]["FocusPriceShown"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["FocusPriceShown"]));

                    fn.ComfirmBeforeSendOrder = (dtSpecialFun.Rows[0]["ComfirmBeforeSendOrder"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["ComfirmBeforeSendOrder"]));

                    fn.isCleanOrderBeforeClose = (dtSpecialFun.Rows[0]["isCleanOrderBeforeClose"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["isCleanOrderBeforeClose"]));

                    fn.isNormalMarketOrder = !(dtSpecialFun.Rows[0]["isNormalMarketOrder"] != System.DBNull.Value && !Convert.ToBoolean(dtSpecialFun.Rows[0]["isNormalMarketOrder"]));

                    fn.MatchPriceSPMode = (dtSpecialFun.Rows[0]["MatchPriceSPMode"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["MatchPriceSPMode"]));

                    fn.HomeopathicBackColor = (dtSpecialFun.Rows[0]["HomeopathicBackColor"] == System.DBNull.Value) ? Color.Pink : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["HomeopathicBackColor"]));
                    fn.HomeopathicForeColor = (dtSpecialFun.Rows[0]["HomeopathicForeColor"] == System.DBNull.Value) ? Color.Red : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["HomeopathicForeColor"]));
                    fn.ContrarianBackColor = (dtSpecialFun.Rows[0]["ContrarianBackColor"] == System.DBNull.Value) ? Color.PaleGreen : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ContrarianBackColor"]));
                    fn.ContrarianForeColor = (dtSpecialFun.Rows[0]["ContrarianForeColor"] == System.DBNull.Value) ? Color.Red : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["ContrarianForeColor"]));

                    fn.PositionMonitorAskBackColor = (dtSpecialFun.Rows[0]["PositionMonitorAskBackColor"] == System.DBNull.Value) ? Color.SkyBlue : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["PositionMonitorAskBackColor"]));
                    fn.PositionMonitorAskForeColor = (dtSpecialFun.Rows[0]["PositionMonitorAskForeColor"] == System.DBNull.Value) ? Color.Black : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["PositionMonitorAskForeColor"]));
                    fn.PositionMonitorBidBackColor = (dtSpecialFun.Rows[0]["PositionMonitorBidBackColor"] == System.DBNull.Value) ? Color.Pink : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["PositionMonitorBidBackColor"]));
                    fn.PositionMonitorBidForeColor = (dtSpecialFun.Rows[0]["PositionMonitorBidForeColor"] == System.DBNull.Value) ? Color.Black : Color.FromArgb(Convert.ToInt32(dtSpecialFun.Rows[0]["PositionMonitorBidForeColor"]));
                    fn.PositionMonitorQtyAbs = (dtSpecialFun.Rows[0]["PositionMonitorQtyAbs"] != System.DBNull.Value && Convert.ToBoolean(dtSpecialFun.Rows[0]["PositionMonitorQtyAbs"]));
                }
            }
        }

        #endregion 檔案開關

        //---Job---//
        //透過PopMessage直接指定訊息數量和訊息畫面Location
        protected static int WndCount = 6;

        /// <summary>
        /// PopMessageForm and PopMessageFormTime are parallel lists: index i of one belongs to
        /// index i of the other, and both get WndCount entries from InitPopMessageForm.
        /// </summary>
        protected static List<TaskbarNotifier> PopMessageForm = new List<TaskbarNotifier>();
        protected static List<DateTime> PopMessageFormTime = new List<DateTime>();

        /// <summary>
        /// Creates WndCount notifier windows, each told its own index through WndBaseNo, and stamps
        /// every slot with the current time. Calling it again appends another set, but PopMessage
        /// only reaches the first WndCount entries.
        /// </summary>
        public static void InitPopMessageForm()
        {
            for (int i = 0; i < WndCount; i++)
            {
                TaskbarNotifier pm = new TaskbarNotifier();
                pm.SetBackgroundBitmap((System.Drawing.Image)(Resources.skin), Color.FromArgb(255, 0, 255));
                pm.SetCloseBitmap((Image)(Resources.close), Color.FromArgb(255, 0, 255), new Point(180, 8));
                pm.TitleRectangle = new Rectangle(60, 9, 90, 25);
                pm.ContentRectangle = new Rectangle(8, 40, 160, 70);
                pm.WndBaseNo = i;
                PopMessageForm.Add(pm);
                PopMessageFormTime.Add(DateTime.Now);
            }
        }

        /// <summary>
        /// Shows the message in the first hidden window among slots 1 to WndCount-1; slot 0 is
        /// reached only when none of those is hidden. Then the slot with the oldest stamp is
        /// reused, compared with strict less-than so ties keep the lower index. Only this fallback
        /// updates a stamp. Example: with slots 1 to 5 all showing and their stamps still from
        /// InitPopMessageForm, slot 0 holds the earliest or an equal stamp, so the message goes to
        /// slot 0.
        /// </summary>
        public static void PopMessage(string title, string message)
        {
            for (int i = 1; i < WndCount; i++)
            {
                if (PopMessageForm[i].TaskbarState == TaskbarNotifier.TaskbarStates.hidden)
                {
                    PopMessageForm[i].Show(title, message, 0, 3000, 500);
                    return;
                }
            }
            DateTime dt = PopMessageFormTime[0];
            int idxNo = 0;
            for (int i = 1; i < WndCount; i++)
            {
                if (PopMessageFormTime[i] < dt)
                {
                    dt = PopMessageFormTime[i];
                    idxNo = i;
                }
            }
            PopMessageForm[idxNo].Show(title, message, 0, 3000, 500);
            // Stamping the reused slot makes it the newest, so the next fallback picks a different
            // slot.
            PopMessageFormTime[idxNo] = DateTime.Now;
        }
    }
}
