/*
 * Static helpers for the trading client. They pick reachable servers from DNS results by pinging
 * each address, match key names against the hotkey table, and subscribe quotes. They also read
 * account flags from PublicVar.AccountList, request open positions and inventory per account, fill
 * account ComboBoxes, list contract months and strikes, and purge earlier-day rows from the order
 * and match tables. The rest step option prices by one tick and play sounds. Most methods read or
 * change shared state held in PublicVar (account list, data sets, quote and trade connections) and
 * send failures to its debug log instead of throwing. Position queries clear the local cache for
 * an area before asking the trade connection to resend it.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

using ixsaFen;
using Package;

using System.Media;
using System.Net;
using System.Net.NetworkInformation;

namespace ZalnoDor
{
    /// <summary>
    /// 公用函式集
    /// </summary>
    class GlobalFunction
    {
        /// <summary>
        /// (Win32)PlaySound
        /// </summary>
        [Flags]
        public enum PlaySoundFlags : int
        {
            /// <summary>
            /// Flags for the winmm PlaySound call, combined with bitwise OR. SND_SYNC is zero, so
            /// it is the mode in effect when no asynchronous flag is set. In this class only
            /// SND_ASYNC is passed.
            /// </summary>
            SND_SYNC = 0x0000, /* play synchronously (默认) */
            SND_ASYNC = 0x0001, /* play asynchronously */
            SND_NODEFAULT = 0x0002, /* silence (!default) if sound not found */
            SND_LOOP = 0x0008, /* loop the sound until next sndPlaySound */
            SND_NOSTOP = 0x0010, /* don't stop any currently playing sound */
            SND_NOWAIT = 0x00002000, /* don't wait if the driver is busy */
            SND_FILENAME = 0x00020000, /* name is file name */
            SND_RESOURCE = 0x00040004, /* name is resource name or atom */
        }

        /// <summary>
        /// Tick跳動方向
        /// </summary>
        public enum TickSide
        {
            /// <summary>
            /// Selects which branch ForeignOptionNextTick takes: Down subtracts one tick from the
            /// price and Up adds one.
            /// </summary>
            Up = 0,
            Down = 1
        }

        /// <summary>
        /// Native entry point for the winmm PlaySound function. Its only caller in this class is
        /// the public PlaySound(string) overload, which passes a zero module handle.
        /// </summary>
        [DllImport("winmm.DLL", EntryPoint = "PlaySound", SetLastError = true)]
        private static extern bool PlaySound(string szSound, IntPtr hMod, PlaySoundFlags flags);

        /// <summary>
        /// 透過 DNS 名稱取得伺服器IP之群組
        /// </summary>
        /// <param name="internalServer">系統文字檔[InternalServer]設定內容</param>
        /// <param name="hostname">DNS名稱</param>
        /// <returns>ArrayList</returns>
        public static ArrayList GetNextTradeServerByDNS(string internalServer, string hostname)
        {
            // Dns.GetHostAddresses throws if the name cannot be resolved, and this overload has no
            // try block, so that exception reaches the caller.
            IPAddress[] iparray = Dns.GetHostAddresses(hostname);
            Ping oPing = new Ping();
            PingOptions oPingOpt = new PingOptions();
            oPingOpt.DontFragment = true;

            ArrayList resultList = new ArrayList();

            // An empty internalServer means none is configured. When one is set it is pinged
            // first, so a reachable internal server heads the returned list ahead of any DNS
            // address.
            if (internalServer != "")
            {
                // Each ping waits at most 100 ms. Pings run one after another, so the total wait
                // grows with the number of candidates.
                PingReply resultPR = oPing.Send(internalServer, 100);
                if (resultPR.Status == IPStatus.Success)
                {
                    resultList.Add(internalServer);
                }
            }

            foreach (IPAddress IP in iparray)
            {
                PingReply resultPR = oPing.Send(IP, 100);
                if (resultPR.Status == IPStatus.Success)
                {
                    resultList.Add(IP.ToString());
                }
            }

            // If no candidate answered, every candidate is returned unfiltered in the same order,
            // so callers still have addresses to try. For example, an internal server plus two DNS
            // addresses with no replies gives a list of three. The list is empty only when no
            // internal server is set and DNS returned nothing.
            if (resultList.Count < 1)
            {
                if (internalServer != "")
                {
                    resultList.Add(internalServer);
                }

                foreach (IPAddress IP in iparray)
                {
                    resultList.Add(IP.ToString());
                }
            }

            return resultList;
        }

        /// <summary>
        /// 透過 DNS 名稱取得一個可用之伺服器IP
        /// </summary>
        /// <param name="server">交易/報價</param>
        /// <param name="hostname">DNS名稱</param>
        /// <param name="validIP">回傳可用的IP</param>
        /// <returns></returns>
        public static bool GetNextTradeServerByDNS(ServerEnum server, string hostname, ref string validIP)
        {
            // This overload returns true with the first DNS address that is not on the invalid
            // list for the given server kind and that answers a ping within 100 ms.
            IPAddress[] iparray = Dns.GetHostAddresses(hostname);
            Ping oPing = new Ping();
            PingOptions oPingOpt = new PingOptions();
            oPingOpt.DontFragment = true;

            // Reset up front so validIP is empty whenever the method returns false.
            validIP = "";
            foreach (IPAddress IP in iparray)
            {
                // Any server value other than server_trade is checked against the quote server
                // list.
                if (server == ServerEnum.server_trade)
                {
                    if (PublicVar.alInvalidTradeServer.Contains(IP.ToString()))
                    {
                        continue;
                    }
                }
                else if (PublicVar.alInvalidQuoteServer.Contains(IP.ToString()))
                {
                    continue;
                }

                // Addresses are tried in DNS order and the loop stops at the first success. Later
                // addresses are not pinged.
                PingReply resultPR = oPing.Send(IP, 100);
                if (resultPR.Status == IPStatus.Success)
                {
                    validIP = IP.ToString();
                    return true;
                }
            }

            // Reached only when every address was skipped or failed to reply. The log message
            // names which kind of server could not be reached.
            if (server == ServerEnum.server_trade)
            {
                PublicVar.FillMsgLog("無可連線的交易伺服器, 請檢查網路狀態!");
            }
            else
            {
                PublicVar.FillMsgLog("無可連線的報價伺服器, 請檢查網路狀態!");
            }

            return false;
        }

        /// <summary>
        /// 鍵盤Key是否為快速鍵
        /// </summary>
        /// <param name="KeyData">鍵盤Key</param>
        /// <returns></returns>
        public static bool IsHotKey(string KeyData)
        {
            // Key names are turned into the labels stored as keys of the ShortKey table. For
            // example, "UP" becomes "↑". Both DIVIDE and OEMQUESTION map to "/". Unmapped names
            // are looked up as given, and the Equals checks are case-sensitive.
            if (KeyData.Equals("SPACE")) KeyData = "空白鍵";
            if (KeyData.Equals("UP")) KeyData = "↑";
            if (KeyData.Equals("DOWN")) KeyData = "↓";
            if (KeyData.Equals("RIGHT")) KeyData = "→";
            if (KeyData.Equals("LEFT")) KeyData = "←";

            if (KeyData.Equals("SUBTRACT")) KeyData = "-";
            if (KeyData.Equals("ADD")) KeyData = "+";
            if (KeyData.Equals("DIVIDE")) KeyData = "/";
            if (KeyData.Equals("OEMQUESTION")) KeyData = "/";
            if (KeyData.Equals("PAUSE")) KeyData = "||";

            // DataRowCollection.Contains searches by primary key, so the ShortKey table needs a
            // primary key set, otherwise it throws.
            if (PublicVar.dsShortKey.Tables["ShortKey"].Rows.Contains(KeyData))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 訂閱指定報價
        /// </summary>
        /// <param name="Symbol"></param>
        public static void GetQuote(string Symbol)
        {
            try
            {                
                // When there is no quote connection, nothing is requested and nothing is logged.
                if (PublicVar.iQ.quoteCom != null)
                {
                    // The last price is requested before the live subscription. The subscription
                    // uses a "TW." prefix, so "TXF" is subscribed as "TW.TXF".
                    PublicVar.iQ.quoteCom.RetriveLastPrice(Symbol);
                    PublicVar.iQ.quoteCom.SubQuote("TW." + Symbol);

                    GetIndexQuote();
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.GetQuote:" + ex.Message);
            }
        }

        /// <summary>
        /// 訂閱指定報價
        /// </summary>
        /// <param name="commBase"></param>
        public static void GetQuote(CommodityBase commBase)
        {
            try
            {
                // Timex commodities use the string overload. All other commodities go through
                // exchange and market-flag mapping.
                if (commBase.IsTimexCommodity)
                { GetQuote(commBase.Symbol); }
                else
                {
                    if (PublicVar.iQ.quoteCom != null)
                    {
                        Intelligence.MARKET_EXCHANGE eExchange = CommodityFunction.GetMarketExchange(commBase.DDSCExchange);
                        // A ComCP of 'C' or 'P' marks an option and selects the OPTION flag.
                        // Anything else is treated as NORMAL.
                        Intelligence.MARKET_FLAG eFlag = commBase.ComCP == 'C' || commBase.ComCP == 'P' ? Intelligence.MARKET_FLAG.OPTION : Intelligence.MARKET_FLAG.NORMAL;

                        // Chooses the snapshot session. If the commodity has at least two trading
                        // sessions and server time falls in the second one (start inclusive, end
                        // exclusive), the TRADING_END_2 snapshot is requested. Times are compared
                        // as six-digit HHmmss integers. For example, 14:05:00 becomes 140500,
                        // which lies inside a second session of StartTime "140000" and EndTime
                        // "163000". A StartTime or EndTime that is not numeric throws, and the
                        // catch below logs it.
                        if (commBase.MarketTimeList.Count >= 2 &&
                            Convert.ToInt32(PublicVar.serverTime.ToString("HHmmss")) >= Convert.ToInt32(commBase.MarketTimeList[1].StartTime) &&
                            Convert.ToInt32(PublicVar.serverTime.ToString("HHmmss")) < Convert.ToInt32(commBase.MarketTimeList[1].EndTime))
                        {
                            PublicVar.iQ.quoteCom.RetriveLastPrice(eExchange, eFlag, Intelligence.FOREIGN_SESSION.TRADING_END_2, commBase.Symbol);
                            PublicVar.FillDebugLog(commBase.Symbol + " EC1");
                        }
                        else
                        {
                            PublicVar.iQ.quoteCom.RetriveLastPrice(eExchange, eFlag, Intelligence.FOREIGN_SESSION.TRADING_END, commBase.Symbol);
                            PublicVar.FillDebugLog(commBase.Symbol + " EC");
                        }

                        // The subscription is made after the last-price request in both session
                        // cases.
                        PublicVar.iQ.quoteCom.SubQuote(eExchange, eFlag, commBase.Symbol);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("TradeBoxFunction.GetQuote:" + ex.Message);
            }
        }

        /// <summary>
        /// 要求回補指數報價資訊
        /// </summary>
        public static void GetIndexQuote()
        {
        }

        /// <summary>
        /// Unpacks the account's company, account and trader and uses the string overload.
        /// </summary>
        public static bool GetDayTrade(LanverelAccount Taccount)
        {
            return GetDayTrade(Taccount.Company, Taccount.Account, Taccount.Trader);
        }

        public static bool GetDayTrade(string company, string account, string trader)
        {
            bool DayTrade = false;
            try
            {
                SmartAccount sAcc = GetAccount(company, account, trader);
                // Returns false when the account is not in AccountList or any step throws.
                if (account != null && sAcc != null)
                {
                    DayTrade = sAcc.DayTrade;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.GetDayTrade:" + ex.Message);
            }
            return DayTrade;
        }

        public static bool GetMITFlag(LanverelAccount Taccount)
        {
            // Unpacks the account's company, account and trader and uses the string overload.
            return GetMITFlag(Taccount.Company, Taccount.Account, Taccount.Trader);
        }

        public static bool GetMITFlag(string company, string account, string trader)
        {
            // Stays false unless the flag is read from an account found in AccountList. Any
            // exception is logged and false is returned.
            bool MIT = false;
            try
            {
                SmartAccount sAcc = GetAccount(company, account, trader);
                if (account != null)
                {
                    MIT = sAcc.MIT;
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.GetMITFlag:" + ex.Message);
            }
            return MIT;
        }

        /// <summary>
        /// 取得帳號
        /// </summary>
        /// <param name="company"></param>
        /// <param name="account"></param>
        /// <param name="trader"></param>
        /// <returns></returns>
        public static SmartAccount GetAccount(string company, string account, string trader)
        {
            try
            {
                // The lookup key is the plain concatenation company + account + trader. It must
                // match the keys used when AccountList was filled. For example, "F001" + "1234567"
                // + "" gives "F0011234567".
                string fullAccount = company + account + trader;
                if (PublicVar.AccountList.Contains(fullAccount))
                {
                    return (SmartAccount)PublicVar.AccountList[fullAccount];
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.GetAccount:" + ex.Message);
            }
            // Returns null when the key is absent or the lookup throws.
            return null;
        }

        /// <summary>
        /// 查詢留倉
        /// </summary>
        public static void GetOI(string areaCode)
        {
            // Sends one position request per account in AccountList, using the per-account
            // overload below.
            foreach (SmartAccount sAccount in PublicVar.AccountList.Values)
            {
                GetOI(areaCode, sAccount);
            }
        }

        /// <summary>
        /// 查詢留倉
        /// </summary>
        public static void GetOI(string areaCode, SmartAccount sAccount)
        {
            try
            {
                // Log label: "I" is domestic, "O" is foreign, and any other code, including "A",
                // gets no label.
                string arealog = (areaCode == "I" ? "[國內]" : (areaCode == "O" ? "[國外]" : ""));
                // For login type 'A' the log line leaves out the trader.
                if (Variables.LoginType == 'A')
                {
                    PublicVar.FillMsgLog(string.Format("取回{0}{1}-{2}留倉檔1616", arealog, sAccount.Company, sAccount.Account));
                }
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回{0}{1}@{2}-{3}留倉檔1616", arealog, sAccount.Trader, sAccount.Company, sAccount.Account));
                }

                // Area code "A" covers both areas: it clears and requests domestic first, then
                // foreign. Each area's cache is cleared before its request so the returned
                // positions fill empty storage instead of adding to stale rows.
                if (areaCode == "A")
                {
                    OpenPosition.Clear("I", sAccount);
                    PublicVar.tct.tfcom.RetrivePositionSum("I", sAccount.Company, sAccount.Account, sAccount.Trader);
                    OpenPosition.Clear("O", sAccount);
                    PublicVar.tct.tfcom.RetrivePositionSum("O", sAccount.Company, sAccount.Account, sAccount.Trader);
                }
                else
                {
                    OpenPosition.Clear(areaCode, sAccount);
                    PublicVar.tct.tfcom.RetrivePositionSum(areaCode, sAccount.Company, sAccount.Account, sAccount.Trader);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("PublicVar.GetOI:" + ex.Message);
            }
        }

        /// <summary>
        /// 查詢留倉明細
        /// </summary>
        public static void GetOIDetail(string areaCode)
        {
            // Sends one position-detail request per account in AccountList, using the per-account
            // overload below.
            foreach (SmartAccount sAccount in PublicVar.AccountList.Values)
            {
                GetOIDetail(areaCode, sAccount);
            }
        }

        /// <summary>
        /// 查詢留倉明細
        /// </summary>
        public static void GetOIDetail(string areaCode, SmartAccount sAccount)
        {
            try
            {
                // Same area labels as GetOI.
                string arealog = (areaCode == "I" ? "[國內]" : (areaCode == "O" ? "[國外]" : "")); ;
                if (Variables.LoginType == 'A')
                {
                    PublicVar.FillMsgLog(string.Format("取回{0}{1}-{2}留倉明細檔1618", arealog, sAccount.Company, sAccount.Account));
                }
                else
                {
                    PublicVar.FillMsgLog(string.Format("取回{0}{1}@{2}-{3}留倉明細檔1618", arealog, sAccount.Trader, sAccount.Company, sAccount.Account));
                }

                // Works like GetOI but uses the detail cache, which is keyed by the account's
                // FullAccount rather than the account object.
                if (areaCode == "A")
                {
                    OpenPositionDetail.Clear("I", sAccount.FullAccount);
                    PublicVar.tct.tfcom.RetrivePositionDetail("I", sAccount.Company, sAccount.Account, sAccount.Trader);
                    OpenPositionDetail.Clear("O", sAccount.FullAccount);
                    PublicVar.tct.tfcom.RetrivePositionDetail("O", sAccount.Company, sAccount.Account, sAccount.Trader);
                }
                else
                {
                    OpenPositionDetail.Clear(areaCode, sAccount.FullAccount);
                    PublicVar.tct.tfcom.RetrivePositionDetail(areaCode, sAccount.Company, sAccount.Account, sAccount.Trader);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("PublicVar.GetOIDetail:" + ex.Message);
            }
        }

        /// <summary>
        /// 查詢庫存明細
        /// </summary>
        public static void GetInventory()
        {
            // Sends one inventory request per account, identified by company and account only. No
            // area code or trader is passed.
            foreach (SmartAccount acc in PublicVar.AccountList.Values)
            {
                PublicVar.FillMsgLog(string.Format("取回{0}-{1}留倉檔1601", acc.Company, acc.Account));
                PublicVar.tct.tfcom.RetiveInventory(acc.Company, acc.Account);
            }
        }

        /// <summary>
        /// 將帳號填入ComboBox
        /// </summary>
        /// <param name="cbo"></param>
        public static void FillAccountToComboBox(ComboBox cbo)
        {
            // Fills the list without the "All" entry.
            FillAccountToComboBox(cbo, false);
        }

        public static void FillAccountToComboBoxAll(ComboBox cbo)
        {
            // Adds an "All" entry at the top when more than one account exists.
            FillAccountToComboBox(cbo, true);
        }

        private static void FillAccountToComboBox(ComboBox cbo, bool addAll)
        {
            //domain 依字母排序
            try
            {
                // Keys are sorted with ArrayList's default comparer, so accounts appear in key
                // order, not in insertion order.
                ArrayList keys = new ArrayList(PublicVar.AccountList.Keys);
                keys.Sort();
                ArrayList data = new ArrayList();
                if (addAll)
                {
                    // The pseudo-account's display text follows UI_Language. It is added only when
                    // there is more than one real account, so a single-account user never sees it.
                    SmartAccount accountAll = new SmartAccount("All", "", "", (Variables.UI_Language == "en-US" ? "All" : "全部"));
                    if (PublicVar.AccountList.Count > 1)                    
                    data.Add(accountAll);
                }
                foreach (string input in keys)
                {
                    data.Add((SmartAccount)PublicVar.AccountList[input]);
                }
                // Binding a new list replaces the ComboBox's items. Each item's value is
                // FullAccount and its display text is AccountName.
                cbo.DataSource = data;
                cbo.ValueMember = "FullAccount";
                cbo.DisplayMember = "AccountName";
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("PublicVar.FillAccountToComboBox:" + ex.Message);
            }
        }

        /// <summary>
        /// 取得商品之月份及履約價清單
        /// </summary>
        /// <param name="comName"></param>
        /// <param name="MonthList"></param>
        /// <param name="StrikeList"></param>
        /// <returns></returns>
        public static bool GetCommodityMonthAndStrike(string comName, ref ArrayList MonthList, ref ArrayList StrikeList)
        {
            // Both ref lists are replaced with new lists before anything else, so callers get
            // fresh lists even when the method returns false.
            MonthList = new ArrayList();
            StrikeList = new ArrayList();

            try
            {
                // A 0.0 strike is always the first entry, added before any product strikes.
                StrikeList.Add(0.0);

                List<PT01802> productlist = new List<PT01802>();
                productlist = PublicVar.tct.tfcom.GetProcuctDetailList(comName);

                for (int i = 0; i < productlist.Count; i++)
                {
                    PT01802 pro = productlist[i];
                    // Each product id is loaded as a TIMEX CommodityBase. Only commodities whose
                    // Checked is true contribute. Duplicates are skipped, so each month and strike
                    // appears once, in order of first appearance.
                    CommodityBase comBase = new CommodityBase(PublicVar.tct.tfcom, "TIMEX", pro.ComId);
                    if (comBase.Checked)
                    {
                        if (!MonthList.Contains(comBase.ComYM1))
                        {
                            MonthList.Add(comBase.ComYM1);
                        }
                        if (!StrikeList.Contains(comBase.ComStrikePrice))
                        {
                            StrikeList.Add(comBase.ComStrikePrice);
                        }
                    }
                }
                // Returns true whenever the product list is non-empty, even if no commodity passed
                // the Checked test.
                if (productlist.Count > 0)
                { return true; }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.GetCommodityMonthList:" + ex.Message);
            }
            return false;
        }

       /// <summary>
        /// 清除昨日委託成交資料
        /// </summary>
        public static void ClearYesterdayTradeData()
        {
            try
            {
                DataTable dt;

                // Locks the order DataTable itself, so other code touching this table must lock
                // the same object to be excluded.
                lock (dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    // TradeDate is compared as text against today's eight-digit yyyyMMdd string.
                    // This orders correctly only while TradeDate uses the same fixed-width format.
                    // Matching rows are gathered by Select first and then removed, so the row
                    // collection is not changed while it is being enumerated.
                    DataRow[] dr = dt.Select("TradeDate<'" + DateTime.Today.ToString("yyyyMMdd") + "'");
                    if (dr.Length > 0)
                    {
                        PublicVar.FillDebugLog("清除前日委託資料, 共" + dr.Length + "筆!");
                        foreach (DataRow row in dr)
                        {
                            dt.Rows.Remove(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.ClearYesterdayTradeData(order):" + ex.Message);
            }

            {
                // The match table has its own try block, so a failure on the order table does not
                // stop its cleanup.
                try
                {
                    DataTable dt;

                    lock (dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()])
                    {
                        dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.matchdetail.ToString()];
                        DataRow[] dr = dt.Select("TradeDate<'" + DateTime.Today.ToString("yyyyMMdd") + "'");
                        if (dr.Length > 0)
                        {
                            PublicVar.FillDebugLog("清除前日成交資料, 共" + dr.Length + "筆!");
                            foreach (DataRow row in dr)
                            {
                                dt.Rows.Remove(row);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    PublicVar.FillDebugLog("GlobalFunction.ClearYesterdayTradeData(match):" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 美期選擇權進退下一檔
        /// </summary>
        /// <param name="exchange">交易所</param>
        /// <param name="symbol">商品代碼</param>
        /// <param name="price">指定價格</param>
        /// <param name="UD">一跳進退方向</param>
        /// <param name="tick_1805">交易所商品檔之商品Tick(備用)</param>
        /// <returns></returns>
        public static decimal ForeignOptionNextTick(string exchange, string symbol, decimal price, TickSide UD, decimal tick_1805)
        {
            // Anything from the first '-' on is dropped, so "OTXA-1" becomes "OTXA". A '-' at
            // position zero leaves the symbol unchanged.
            string newSymbol = symbol;
            if (symbol.IndexOf('-') > 0)
            {
                newSymbol = symbol.Substring(0, symbol.IndexOf('-'));
            }

            decimal factor = 0;
            // OTX symbols on EURX use a fixed tick ladder instead of looked-up factors.
            if (newSymbol.StartsWith("OTX") && exchange == "EURX")
            {
                if (UD == TickSide.Down)
                {
                    // Going down, the step depends on the current price: up to 10 uses 0.1, up to
                    // 50 uses 0.5, up to 500 uses 1, up to 1000 uses 5, and above that 10. For
                    // example, 50 goes down to 49.5.
                    if (price <= 10)
                    {
                        return price - 0.1M;
                    }
                    else if (price <= 50)
                    {
                        return price - 0.5M;
                    }
                    else if (price <= 500)
                    {
                        return price - 1;
                    }
                    else if (price <= 1000)
                    {
                        return price - 5;
                    }
                    else
                    {
                        return price - 10;
                    }
                }
                else
                {
                    // Going up, the bands are checked from the top with >=, so a price on a
                    // boundary takes the larger step. For example, 50 goes up to 51, while going
                    // down it becomes 49.5.
                    if (price >= 1000)
                    {
                        return price + 10;
                    }
                    else if (price >= 500)
                    {
                        return price + 5;
                    }
                    else if (price >= 50)
                    {
                        return price + 1;
                    }
                    else if (price >= 10)
                    {
                        return price + 0.5M;
                    }
                    else
                    {
                        return price + 0.1M;
                    }
                }
            }
            else
            {
                // Other symbols get the tick from Function.GetFactor, using the band at or below 5
                // or the band above it.
                if (UD == TickSide.Down)
                {
                    // The band test differs by direction. Going down, a price of exactly 5 uses
                    // LESS_THAN_5. Going up, 5 uses MORE_THAN_5.
                    if (price <= 5)
                    {
                        factor = Function.GetFactor(exchange, newSymbol, Function.FactorKind.LESS_THAN_5);
                    }
                    else
                    {
                        factor = Function.GetFactor(exchange, newSymbol, Function.FactorKind.MORE_THAN_5);
                    }

                    // A factor of zero means no factor is defined, so tick_1805 from the exchange
                    // commodity file is used instead.
                    if (factor == 0)
                    {
                        return price - tick_1805;
                    }
                    else
                    {
                        return price - factor;
                    }
                }
                else
                {
                    if (price < 5)
                    {
                        factor = Function.GetFactor(exchange, newSymbol, Function.FactorKind.LESS_THAN_5);
                    }
                    else
                    {
                        factor = Function.GetFactor(exchange, newSymbol, Function.FactorKind.MORE_THAN_5);
                    }

                    if (factor == 0)
                    {
                        return price + tick_1805;
                    }
                    else
                    {
                        return price + factor;
                    }
                }
            }
        }

        /// <summary>
        /// 美期選擇權報價中之Symbol轉換為DDSC/交易所中之Symbol
        /// </summary>
        /// <param name="IDC_Symbol"></param>
        /// <returns></returns>
        public static string ForeignOptionSymbolConveter(string IDC_Symbol)
        {
            // The symbol is returned unchanged.
            return IDC_Symbol;
        }

        /// <summary>
        /// 播放音效
        /// </summary>
        public static void PlaySound(string FileName)
        {
            try
            {
                // A null or empty name plays the system exclamation sound instead of a file.
                if (FileName == null || FileName == "")
                {
                    SystemSounds.Exclamation.Play();
                }
                else
                {
                    // SND_ASYNC makes the call return without waiting for playback to finish. The
                    // native call's boolean result is not checked.
                    PlaySound(FileName, IntPtr.Zero, PlaySoundFlags.SND_ASYNC);
                }
            }
            catch (Exception ex)
            {
                PublicVar.FillDebugLog("GlobalFunction.PlaySound:" + ex.Message);
            }
        }
    }
}
