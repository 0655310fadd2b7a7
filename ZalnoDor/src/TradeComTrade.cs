/*
 * Wraps one Smart.TaiFexCom trade connection: it connects to a server picked from a DNS-resolved
 * address list, reacts to the connection's status, recovery and message events, and re-dials on
 * its own after a lost link. Position (cover) queries wait in HashQueryCover, and a one-second
 * timer sends each one once it is older than PublicVar.QueryCoverSleepMilliseconds. Orders are
 * built as OrderObject instances, either from commodity data or from rows of the shared order
 * DataTable, and are sent through tfcom with queTradeLog. Cancels, amendments and price changes
 * pick rows with filter strings whose trader clause depends on the login type. ConnToTaiFexCom
 * must run before anything else, because it creates tfcom and fills the address list that
 * ReConnect walks.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

// The tests (tests/) drive the program's own code.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace ZalnoDor
{
    /// <summary>
    /// Holds the state of one trade session. Status flags and recovery counters are written by
    /// tfcom event handlers and read by the waiting connect loops and by other code through the
    /// public fields.
    /// </summary>
    class TradeComTrade
    {
        #region Parameter
        /// <summary>
        /// Created by ConnToTaiFexCom and used by every query, send, cancel and reconnect in this
        /// class. ConnectDispose disposes it.
        /// </summary>
        public Smart.TaiFexCom tfcom;
        /// <summary>
        /// A synchronized queue handed to every SentOrder call, so orders sent from UI code and
        /// from timer threads share one log queue.
        /// </summary>
        public Queue queTradeLog = Queue.Synchronized(new Queue());
        /// <summary>
        /// Decodes the byte payloads that arrive with connection statuses in tfcom_OnGetStatus.
        /// </summary>
        System.Text.UTF8Encoding encoding = new UTF8Encoding();
        /// <summary>
        /// Pending cover queries, keyed by PositionKey.Key, with StrQueryCover values. A key is
        /// added only if absent, so a repeated request keeps the time of the first one.
        /// QueryTimer_Tick empties and refills it under a lock.
        /// </summary>
        public Hashtable HashQueryCover = new Hashtable();
        public Hashtable HashOffsetGL = new Hashtable();
  
        /// <summary>
        /// Created once, by the first StartQueryTimer call, and ticks every second on a thread-pool
        /// thread.
        /// </summary>
        System.Threading.Timer QueryTimer;
        /// <summary>
        /// Exists only between a CONNECT_LOST and the next CONNECT_READY while auto-reconnect is
        /// on. Its being non-null also tells the CONNECT_READY branch that the new connection came
        /// from ReConnect and needs ReDoLogin.
        /// </summary>
        private System.Threading.Timer reConnectTimer;

        /// <summary>
        /// Set true by CONNECT_READY and false by CONNECT_FAIL. The wait loops in both
        /// ConnToTaiFexCom overloads return this value.
        /// </summary>
        public bool Connected = false;
        /// <summary>
        /// Cleared just before each Connect call and set by CONNECT_FAIL, so the wait loop can end
        /// with Connected still false.
        /// </summary>
        private bool connectFailed = false;
        /// <summary>
        /// Set on CONNECT_LOST. Nothing in this class sets it back to false.
        /// </summary>
        public bool DisConnected = false;
        /// <summary>
        /// Tracks the last login outcome: true on EXCHANGE_LOGIN_READY, false on login failure or
        /// timeout.
        /// </summary>
        public bool LoginSuccess = false;
        /// <summary>
        /// Set by ConnectDispose after the connection and the reconnect timer are released.
        /// </summary>
        public bool ConnDispose = false;
        /// <summary>
        /// Counts RECOVER_END events for account topics. The first counts topics equal to their
        /// rebuilt key, the second counts suffixed topics. Both go back to zero on CONNECT_LOST,
        /// and both are compared with AccountList.Count to decide when recovery has finished.
        /// </summary>
        public int OMRecoverCount = 0,OMRecoverForeighCount=0;
        /// <summary>
        /// Becomes true when one of the product-file topics reports RECOVER_END.
        /// </summary>
        public bool ComDetailRecover = false;
        /// <summary>
        /// Becomes true on any MessageMap.Sv status, whether it is the start or the end of the
        /// transfer.
        /// </summary>
        public bool MessageMapRecover = false;
        /// <summary>
        /// Passed to GlobalFunction.GetNextTradeServerByDNS together with the host name when the
        /// server list is resolved.
        /// </summary>
        public string InternalServer = "";
        /// <summary>
        /// Resolved server addresses in order. Index 0 is dialed first, index 1 becomes
        /// tfcom.ServerHost2, and ReConnect walks the list looking for an address still marked
        /// usable.
        /// </summary>
        private System.Collections.ArrayList alAddressList;
        /// <summary>
        /// Maps each resolved address to a usable flag. Connection failures and losses set the
        /// current host to false. ReConnect sets every address back to true once none is left.
        /// </summary>
        System.Collections.Hashtable alAddressAvalible = new System.Collections.Hashtable();

        /// <summary>
        /// One pending cover query: the position to ask about and the moment it was requested.
        /// </summary>
        public struct StrQueryCover
        {
            public ixsaFen.PositionKey posKey;
            /// <summary>
            /// Local-time ticks wrapped in a TimeSpan so the timer can subtract it from the current
            /// time. When left at its default of zero, the computed age equals the whole current
            /// tick count, so the query is sent on the next tick.
            /// </summary>
            public TimeSpan QueryTime;
        }

        public delegate void GetInitDataHandle();

        public delegate void TradeLoginedHandle(Boolean LoginSuccess);
        /// <summary>
        /// Raised with true on EXCHANGE_LOGIN_READY, and with false on login failure, login
        /// timeout, CONNECT_FAIL and CONNECT_LOST. The status handler invokes it directly, so a
        /// handler should be attached before connecting.
        /// </summary>
        public event TradeLoginedHandle onTradeLogined;

        public delegate void TradeComReceiveMessageHandle(Package.PackageBase package);
        /// <summary>
        /// Receives every package from tfcom, after the account-list package (DT 1503) has been
        /// processed here.
        /// </summary>
        public event TradeComReceiveMessageHandle onTradeComReceiveMessage;
        #endregion
        #region GetCover
        /// <summary>
        /// Builds the position key from the trade box item's company, account, trader, exchange and
        /// symbol, then queues it like any other cover request.
        /// </summary>
        public void GetCOVER(TradeBoxItem items)
        {
            ixsaFen.PositionKey posKey = new ixsaFen.PositionKey(items.Company, items.Actno, items.Trader, items.Exchange, items.Symbol);
            GetCOVER(posKey);
        }
        /// <summary>
        /// Same as the item overload, but takes the five key parts as separate strings.
        /// </summary>
        public void GetCOVER(string company, string actno, string trader, string exchange, string symbol)
        {
            ixsaFen.PositionKey posKey = new ixsaFen.PositionKey(company, actno, trader, exchange, symbol);
            GetCOVER(posKey);
        }
        /// <summary>
        /// Only queues the request; QueryTimer_Tick does the sending once the query is old enough.
        /// For user-defined versions A, D and E, a second, account-wide query with the all-asterisk
        /// symbol is queued for the same company, account, trader and exchange, with the same
        /// timestamp, so both become due on the same tick.
        /// </summary>
        public void GetCOVER(ixsaFen.PositionKey posKey)
        {
            StrQueryCover Query;
            Query = new StrQueryCover();
            Query.posKey = posKey;
            // This timestamp is what QueryTimer_Tick compares against QueryCoverSleepMilliseconds.
            Query.QueryTime = new TimeSpan(DateTime.Now.Ticks);

            // When the key is already pending, this request is dropped, so the delay is measured
            // from the earliest request.
            if (!HashQueryCover.Contains(posKey.Key))
            {
                HashQueryCover.Add(posKey.Key, Query);
            }
            // 對帳作業會多一個"**********"部位
            if (PublicVar.UserDefineVersion == "A" ||
                PublicVar.UserDefineVersion == "D" ||
                PublicVar.UserDefineVersion == "E")
            {
                StrQueryCover QueryAll = new StrQueryCover();
                // Copies every key part except the symbol, which is replaced by the all-asterisk
                // marker that GetCOVER(StrQueryCover) sends as an account-wide query.
                QueryAll.posKey = new ixsaFen.PositionKey(posKey.Company, posKey.Account, posKey.Trader, posKey.Exchange, "**********");
                QueryAll.QueryTime = Query.QueryTime;
                if (!HashQueryCover.Contains(QueryAll.posKey.Key))
                {
                    HashQueryCover.Add(QueryAll.posKey.Key, QueryAll);
                }
            }
        }

        /// <summary>
        /// Queues an account-wide query on TIMEX for the given account. QueryTime is left at zero,
        /// so the query is sent on the next timer tick rather than after the usual delay.
        /// </summary>
        public void GetTotolOffsetGL(ixsaFen.LanverelAccount Taccount)
        {
            StrQueryCover q;

            q = new StrQueryCover();
            // The all-asterisk symbol routes this query to the account-wide branch of
            // GetCOVER(StrQueryCover).
            q.posKey = new ixsaFen.PositionKey(Taccount.Company, Taccount.Account, Taccount.Trader,"TIMEX","**********");
            if (!HashQueryCover.Contains(q.posKey.Key))
            {
                HashQueryCover.Add(q.posKey.Key , q);
            }
        }

        // 啟動QueryTimer定時檢查是否有待查詢之資料
        public void StartQueryTimer()
        {
            try
            {
                // Later calls do nothing once the timer exists, so calling this more than once
                // does not create a second timer.
                if (QueryTimer == null)
                {
                    // Used as both the first due time and the period, so the first tick comes one
                    // second after start and then every second.
                    int iPeriod = 1000;
                    QueryTimer = new System.Threading.Timer(new System.Threading.TimerCallback(QueryTimer_Tick),
                        null, iPeriod, iPeriod);
                }
            }
            catch (Exception Er)
            {
                PublicVar.FillDebugLog("TradeComTrade.StartQueryTimer:" + Er.Message);
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Under the table lock, it sends each query older than
        /// QueryCoverSleepMilliseconds and puts the rest back. Example with a delay of 3000: a
        /// query queued at t=0 has an age of 1000 at the tick at t=1000 and goes back into the
        /// table; at t=4000 its age of 4000 exceeds 3000, so it is sent and not re-added.
        /// </summary>
        private void QueryTimer_Tick(object sender)
        {
            try
            {
                // Skips locking and cloning when nothing is pending.
                if (HashQueryCover.Count > 0)
                {
                    Hashtable haQ;
                    StrQueryCover Q;
                    TimeSpan NowTicks;
                    Int64 SPM;

                    lock (HashQueryCover)
                    {
                        // Iterates over a clone, so adding the not-yet-due entries back into the
                        // emptied original during the loop is allowed.
                        haQ = (Hashtable)HashQueryCover.Clone();
                        HashQueryCover.Clear();

                        foreach (object o in haQ.Values)
                        {
                            Q = (StrQueryCover)o;
                            NowTicks = new TimeSpan(DateTime.Now.Ticks);
                            // The query's age in whole milliseconds, measured from the time stored
                            // when it was queued.
                            SPM = Convert.ToInt64(NowTicks.Subtract(Q.QueryTime).TotalMilliseconds);
                            // The comparison is strictly greater, so a query exactly at the delay
                            // waits one more tick.
                            if (SPM > PublicVar.QueryCoverSleepMilliseconds)
                            {
                                GetCOVER(Q);
                            }
                            else
                            {
                                // Re-added with its original timestamp, so the wait keeps counting
                                // from the first request.
                                HashQueryCover.Add(Q.posKey.Key , Q);
                            }
                        }
                    }
                }
            }
            catch (Exception Er)
            {
                PublicVar.FillDebugLog("TradeComTrade.QueryTimer_Tick:" + Er.Message);
            }
        }

        /// <summary>
        /// Sends one cover query. The all-asterisk symbol asks for the whole account, with empty
        /// commodity fields. Any other symbol is resolved to its commodity base, and that base's
        /// name, month, strike, call/put flag and exchange are passed on. Exceptions are logged,
        /// and the query is not queued again.
        /// </summary>
        public void GetCOVER(StrQueryCover cover)
        {
            try
            {
                // Matches the marker symbol set by GetCOVER(PositionKey) and by GetTotolOffsetGL.
                if (cover.posKey.Symbol == "**********")
                {
                    tfcom.RetriveCOVER(cover.posKey.AreaCode, cover.posKey.Company, cover.posKey.Account, cover.posKey.Trader, "**********", "", "", "", "");
                    PublicVar.FillDebugLog("TradeComTrade.GetCOVER(" + cover.posKey.AreaCode + "," + cover.posKey.Company 
                        + "," + cover.posKey.Account + "," + cover.posKey.Trader + ")");
                }
                else
                {
                    // The commodity is resolved through the shared PublicVar.tct connection rather
                    // than through this instance's tfcom.
                    ixsaFen.CommodityBase CommBase = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, 
                        cover.posKey.CommodityItem.Exchange, cover.posKey.CommodityItem.Symbol);

                    // TIMEX queries are sent without a log entry; queries for other exchanges are
                    // logged first.
                    if (cover.posKey.CommodityItem.Exchange != "TIMEX")
                    {
                        PublicVar.FillDebugLog("TradeComTrade.GetCOVER(" + cover.posKey.AreaCode
                            + "," + cover.posKey.Company + "," + cover.posKey.Account + "," + cover.posKey.Trader + ")");
                    }
                    // The strike price and call/put flag are converted to strings, because
                    // RetriveCOVER takes every field as text.
                    tfcom.RetriveCOVER(cover.posKey.AreaCode, cover.posKey.Company, cover.posKey.Account, cover.posKey.Trader,
                        CommBase.DDSCComName, CommBase.ComYM1, CommBase.ComStrikePrice.ToString(), CommBase.ComCP.ToString(), CommBase.DDSCExchange);
                }
            }
            catch (Exception Er)
            {
                PublicVar.FillDebugLog("TradeComTrade.GetCover():" + Er.Message);
            }
        }

        /// <summary>
        /// Optionally asks tfcom to send reports for the account, then announces that recovery has
        /// started. Any exception thrown by the start event is swallowed, so a failing or missing
        /// handler does not stop the caller.
        /// </summary>
        public void GetOMRecovery(string Company, string ActNo,bool GetReport)
        {
            if (GetReport)
            {
                tfcom.ReceiveReport(Company, ActNo);
            }
            try
            {
                // Raised whether or not reports were requested.
                PublicVar.onOMReconeryStartEvent(Company,ActNo);
            }
            catch
            { }
        }
        #endregion
        #region ConnToTaifex
        /// <summary>
        /// Polls the referenced flag every 500 ms until it becomes true or waitTime seconds have
        /// passed. It returns "S" on success and "F" on timeout. With waitTime 5 and a flag that
        /// never changes, the loop leaves after the first check past 5 seconds, that is after about
        /// 5.5 seconds.
        /// </summary>
        private static string WaitAck(ref bool flg, int waitTime)
        {

            string ret = "S";
            DateTime enterTime = DateTime.Now;
            // The flag is passed by reference, so each check reads the variable's current value,
            // which another thread can set.
            while (!flg)
            {
                TimeSpan span = DateTime.Now.Subtract(enterTime);
                if (span.TotalSeconds > (waitTime))
                {
                    ret = "F";
                    break;
                }
                // The timeout is checked only between sleeps, so a timeout can be overshot by up
                // to half a second.
                System.Threading.Thread.Sleep(500);
            }
            return ret;
        }

        /// <summary>
        /// Resolves the trade server list, connects to the first address, and blocks until the
        /// CONNECT_READY status sets Connected or a CONNECT_FAIL status arrives. The loop has no
        /// timeout, so if neither status arrives, this call never returns.
        /// </summary>
        public bool ConnToTaiFexCom()
        {
            try
            {
                String hostip = "";
                ushort port = 80;
                // The configured trade port replaces the initial value of 80.
                port = (ushort)Properties.Settings.Default.TradePort;
                int iAppVer = Convert.ToInt32(PublicVar.AppVer.Replace(".", ""));
                Boolean autoRedirect = false;

                string dnsName = Properties.Settings.Default.TradeServerHostName;
                hostip = dnsName;
                if (dnsName != "" || dnsName != null)
                {
                    // The resolved list decides the host: its first entry replaces the configured
                    // name, and a second entry turns on automatic redirect.
                    alAddressList = GlobalFunction.GetNextTradeServerByDNS(InternalServer, dnsName);
                    if (alAddressList.Count > 0)
                    {
                        hostip = alAddressList[0].ToString();
                    }
                    if (alAddressList.Count > 1)
                    {
                        autoRedirect = true;
                    }
                }
                // Every resolved address starts out marked usable for ReConnect.
                for (int i = 0; i < alAddressList.Count; i++)
                {
                    alAddressAvalible.Add(alAddressList[i].ToString(), true);
                }
                // Takes the application version without dots and drops its first character. For
                // example, "1.2.3" becomes "123", then "23", giving "TDX23".
                string tType = "TDX" + PublicVar.AppVer.Replace(".", "").Substring(1);
                tfcom = new Smart.TaiFexCom(hostip, port, tType);
                tfcom.AutoSubReport = true;
                tfcom.AutoRetriveProductInfo = true;
                tfcom.AutoRedirectPushLogin = autoRedirect;
                tfcom.LoginTimeout = 5000;
                tfcom.AutoSubReportForeign = true;
                // With at least two addresses, the second one becomes tfcom's backup host on the
                // same port.
                if (alAddressList.Count > 1)
                {
                    tfcom.ServerHost2 = alAddressList[1].ToString();
                    tfcom.ServerPort2 = port;
                }
                // Handlers are attached before Connect, so the status that ends the wait loop
                // cannot arrive unobserved.
                tfcom.OnRcvMessage += new Smart.OnRcvMessage_EventHandler(tfcom_OnRcvMessage);
                tfcom.OnGetStatus += new Smart.OnGetStatus_EventHandler(tfcom_OnGetStatus);
                tfcom.OnRcvServerTime += new Smart.OnRcvServerTime_EventHandler(tfcom_OnRcvServerTime);
                tfcom.OnRecoverStatus += new Smart.OnRecover_EvenHandler(tfcom_OnRecoverStatus);
                PublicVar.FillDebugLog("ConnToTaiFexCom:" + hostip + ":" + port.ToString());
                // Cleared so that a failure from an earlier attempt does not end this wait at
                // once.
                connectFailed = false;
                tfcom.Connect(hostip, port, 5000);
                //轉由 tfcom_OnGetStatus 事件發生時再傳出所需的訊號值
                while (!Connected && !connectFailed)
                {
                    System.Threading.Thread.Sleep(100);
                }
                return Connected;
            }
            catch (Exception er)
            {
                // Covers failures such as an unreadable port setting or version string. The method
                // then falls through and returns the current Connected value.
                PublicVar.FillDebugLog("ConnToTaiFexCom:" + er.Message);
            }
            return this.Connected;
        }
        /// <summary>
        /// Same as the settings-based overload, except the host and the port come from the
        /// arguments. Convert.ToUInt16 throws on a non-numeric or out-of-range port; that is
        /// logged, and the method returns the current Connected value.
        /// </summary>
        public bool ConnToTaiFexCom(string IP, string Port)
        {
            try
            {
                String hostip = "";
                // Valid ports are 0 to 65535; "70000" or "abc" goes to the catch.
                ushort port = Convert.ToUInt16(Port);
                int iAppVer = Convert.ToInt32(PublicVar.AppVer.Replace(".", ""));
                Boolean autoRedirect = false;

                string dnsName = IP;
                hostip = dnsName;
                if (dnsName != "" || dnsName != null)
                {
                    alAddressList = GlobalFunction.GetNextTradeServerByDNS(InternalServer, dnsName);
                    if (alAddressList.Count > 0)
                    {
                        hostip = alAddressList[0].ToString();
                    }
                    if (alAddressList.Count > 1)
                    {
                        autoRedirect = true;
                    }
                }
                for (int i = 0; i < alAddressList.Count; i++)
                {
                    alAddressAvalible.Add(alAddressList[i].ToString(), true);
                }
                string tType = "TDX" + PublicVar.AppVer.Replace(".", "").Substring(1);
                tfcom = new Smart.TaiFexCom(hostip, port, tType);
                tfcom.AutoSubReport = true;
                tfcom.AutoRetriveProductInfo = true;
                tfcom.AutoRedirectPushLogin = autoRedirect;
                tfcom.LoginTimeout = 5000;
                tfcom.AutoSubReportForeign = true;
                if (alAddressList.Count > 1)
                {
                    tfcom.ServerHost2 = alAddressList[1].ToString();
                    tfcom.ServerPort2 = port;
                }
                tfcom.OnRcvMessage += new Smart.OnRcvMessage_EventHandler(tfcom_OnRcvMessage);
                tfcom.OnGetStatus += new Smart.OnGetStatus_EventHandler(tfcom_OnGetStatus);
                tfcom.OnRcvServerTime += new Smart.OnRcvServerTime_EventHandler(tfcom_OnRcvServerTime);
                tfcom.OnRecoverStatus += new Smart.OnRecover_EvenHandler(tfcom_OnRecoverStatus);
                PublicVar.FillDebugLog("ConnToTaiFexCom:" + hostip + ":" + port.ToString());
                connectFailed = false;
                tfcom.Connect(hostip, port, 5000);
                //轉由 tfcom_OnGetStatus 事件發生時再傳出所需的訊號值
                while (!Connected && !connectFailed)
                {
                    System.Threading.Thread.Sleep(100);
                }
                return Connected;
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog("ConnToTaiFexCom:" + er.Message);
            }
            return this.Connected;
        }
        /// <summary>
        /// Keeps the latest server time in a shared field for the rest of the program; the
        /// connection-quality value is not used.
        /// </summary>
        void tfcom_OnRcvServerTime(object sender, DateTime serverTime, int ConnQuality)
        {
            PublicVar.serverTime = serverTime;
        }

        /// <summary>
        /// Handles recovery progress. Fixed topic names (product, inventory and message files) are
        /// logged and return early. Any other topic of at least 15 characters is read as an account
        /// topic, checked against AccountList, and counted on RECOVER_END.
        /// </summary>
        void tfcom_OnRecoverStatus(object sender, string Topic,
            Intelligence.RECOVER_STATUS status, uint RecoverCount)
        {
            #region Recover ProductBase and MessageMap
            // Any status that is not RECOVER_END counts as a start here, so only RECOVER_END sets
            // the end-of-recovery flags.
            switch (Topic)
            {
                case "ProductBase.Sv":
                case "Product.Sv":
                case "ProductBaseSv1802.xml":
                    if (status == Intelligence.RECOVER_STATUS.RECOVER_END)
                    {
                        PublicVar.FillMsgLog("商品檔接收完成, 筆數:" + RecoverCount.ToString());
                        this.ComDetailRecover = true;
                    }
                    else
                    {
                        PublicVar.FillMsgLog("開始接收商品檔........");
                    }
                    return;
                case "Inventory.Sv":
                    if (status == Intelligence.RECOVER_STATUS.RECOVER_END)
                    {
                        PublicVar.FillMsgLog("即時部位接收完成, 筆數:" + RecoverCount.ToString());
                    }
                    else
                    {
                        PublicVar.FillMsgLog("開始接收即時部位........");
                    }
                    return;
                case "MessageMap.Sv":
                    if (status == Intelligence.RECOVER_STATUS.RECOVER_END)
                    {
                        PublicVar.FillMsgLog("訊息檔接收完成, 筆數:" + RecoverCount.ToString());
                    }
                    else
                    {
                        PublicVar.FillMsgLog("開始接收訊息檔........");
                    }
                    // Placed after the if/else, so this flag is set on the start status as well as
                    // on the end.
                    this.MessageMapRecover = true;
                    return;
            }
            #endregion

            #region Band Intelligence Version
            // 回補資訊為商號+帳號    Key=Company+Actno
            // 回補資訊為商號+帳號    Topic=Company+Actno+Trader
            // for 多商號帳號

            if (Topic.Length >= 15)
            {
                // Account topics hold a 7-character company at index 0 and a 7-character account
                // at index 8, with one separator character between them at index 7.
                String company = Topic.Substring(0, 7);
                String actno = Topic.Substring(8, 7);

                // Rebuilt key used to tell plain topics from suffixed ones. For "CCCCCCC-AAAAAAA"
                // the key equals the topic, so RECOVER_END counts toward OMRecoverCount; for a
                // 16-character topic with an extra trailing character, the key differs and
                // OMRecoverForeighCount is counted.
                String keyVersion = company + "-" + actno;

                // Login type 'A' matches accounts on company plus account. The other login types
                // also need a trader taken from the topic.
                if (ixsaFen.Variables.LoginType == 'A')
                {
                    if (!PublicVar.AccountList.Contains(company + actno))
                    {
                        return ;
                    }
                }
                else
                {
                    // Topics of 16 characters or fewer have no trader part and are ignored for
                    // non-'A' logins.
                    if (Topic.Length <=16)
                    {
                        return;
                    }
                    // Takes the trader from index 16 and strips one trailing 'F'. For example,
                    // "CCCCCCC-AAAAAAA-T1F" gives trader "T1" and key "CCCCCCC-AAAAAAA-T1". The
                    // key differs from the topic, so that topic counts as foreign, while
                    // "CCCCCCC-AAAAAAA-T1" counts as plain.
                    String traderid = Topic.Substring(16);
                    if (traderid.EndsWith("F"))
                    {
                        traderid = traderid.Substring(0, traderid.Length - 1);
                    }

                    if (!PublicVar.AccountList.Contains(company + actno + traderid))
                    {
                        return;
                    }

                    // The trader is appended only here, so for login type 'A' the key never
                    // contains a trader.
                    keyVersion = keyVersion+"-"+traderid;
                }
                try
                {

                    if (status == Intelligence.RECOVER_STATUS.RECOVER_END)
                    {
                        PublicVar.FillMsgLog(Topic + "交易檔接收完成.");
                        // Plain and suffixed topics for the same account are counted separately,
                        // so each account must finish both before recovery ends.
                        if (keyVersion == Topic)
                        {
                            OMRecoverCount++;
                        }
                        else
                        {
                            OMRecoverForeighCount++;
                        }
                        // Marked per company plus account, whichever kind of topic finished.
                        if (PublicVar.AccountRecoverCover.ContainsKey(company + actno))
                        {
                            PublicVar.AccountRecoverCover[company + actno] = true;
                        }
                        else
                        {
                            PublicVar.AccountRecoverCover.Add(company + actno, true);
                        }

                        // Recovery ends only when both counters reach the account count. With two
                        // accounts, two plain and two suffixed RECOVER_END events are needed
                        // before isRecover is cleared and the deal summary is rebuilt.
                        if (OMRecoverCount >= PublicVar.AccountList.Count)
                        {
                            if (OMRecoverForeighCount >= PublicVar.AccountList.Count)
                            {
                                PublicVar.isRecover = false;

                                MatchReport.SetDealSummaryData();
                            }
                        }
                        // Raised for every accepted RECOVER_END, even before all accounts are
                        // done.
                        PublicVar.onOMReconeryStopEvent(company, actno);
                    }
                    else
                    {
                        PublicVar.FillMsgLog("開始接收" + Topic + "交易檔........");
                    }

                }
                catch (Exception er)
                {
                    PublicVar.FillDebugLog("tfcom_OnRecoverStatus:(" + Topic + "):" + er.Message);
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns connection statuses into flags, log lines, pop-up messages, sounds and the login
        /// event. It also drives reconnection: failures mark the current host unusable, and a lost
        /// link starts the reconnect timer. Exceptions are logged with source and stack trace.
        /// </summary>
        void tfcom_OnGetStatus(object sender, Intelligence.COM_STATUS staus, byte[] msg)
        {
            try
            {
                string retMsg = null;
                switch (staus)
                {
                    case Intelligence.COM_STATUS.EXCHANGE_LOGIN_READY:
                        // Yesterday's trade data is cleared before subscribers hear that the login
                        // succeeded.
                        GlobalFunction.ClearYesterdayTradeData();
                        PublicVar.FillMsgLog("TradeCom LOGIN READY");
                        LoginSuccess = true;
                        // The handler runs on the thread that raised the status.
                        onTradeLogined(true);
                        break;
                    case Intelligence.COM_STATUS.EXCHANGE_LOGIN_FAIL:
                        LoginSuccess = false;
                        PublicVar.FillMsgLog(string.Format("LOGIN FAIL:[{0}]", encoding.GetString(msg)));
                        onTradeLogined(false);
                        PublicVar.PopMessage("交易錯誤", "登入錯誤");
                        if (PublicVar.fn.DisconnectVoice)
                        {
                            GlobalFunction.PlaySound(PublicVar.fn.DisconnectVoicePath);
                        }
                        break;
                    case Intelligence.COM_STATUS.EXCHANGE_LOGIN_TIMEOUT:
                        LoginSuccess = false;
                        PublicVar.FillMsgLog(string.Format("LOGIN UNKNOW:[{0}]", encoding.GetString(msg)));
                        onTradeLogined(false);
                        break;
                    case Intelligence.COM_STATUS.CONNECT_READY:
                        PublicVar.FillMsgLog("TradeCom.CONNECT_READY:" + tfcom.ServerHost);
                        retMsg = encoding.GetString(msg) + " MyIP=" + tfcom.MyIP;
                        PublicVar.FillMsgLog(retMsg);
                        // Setting this ends the wait loop in ConnToTaiFexCom with true.
                        this.Connected = true;
                        try
                        {
                            // A running reconnect timer means this connection came from ReConnect.
                            // The timer is stopped and the login is redone. Exceptions from that
                            // step are swallowed so that the Connected flag stays set.
                            if (reConnectTimer != null)
                            {
                                reConnectTimer.Dispose();
                                reConnectTimer = null;
                                tfcom.ReDoLogin();
                            }
                        }
                        catch (Exception er)
                        {
                        }
                        break;

                    //the status between connection begins and connection fails
                    case Intelligence.COM_STATUS.CONNECT_FAIL:
                        // The host that just failed is skipped by ReConnect until every address
                        // has failed.
                        if (alAddressAvalible.Contains(tfcom.ServerHost))
                        {
                            alAddressAvalible[tfcom.ServerHost] = false;
                        }
                        retMsg = encoding.GetString(msg);
                        PublicVar.FillMsgLog(retMsg);
                        // Ends the ConnToTaiFexCom wait loop with Connected false.
                        this.connectFailed = true;
                        this.Connected = false;                        
                        onTradeLogined(false);
                        PublicVar.PopMessage("交易錯誤", "連線失敗");
                        if (PublicVar.fn.DisconnectVoice)
                        {
                            GlobalFunction.PlaySound(PublicVar.fn.DisconnectVoicePath);
                        }
                        break;

                    //for client disconnection after CONNECT_READY
                    case Intelligence.COM_STATUS.CONNECT_LOST:
                        if (alAddressAvalible.Contains(tfcom.ServerHost))
                        {
                            alAddressAvalible[tfcom.ServerHost] = false;
                        }
                        retMsg = encoding.GetString(msg);
                        PublicVar.FillMsgLog("Trade:" + retMsg);
                        this.DisConnected = true;
                        onTradeLogined(false);
                        // Clearing the account list and the recovery counters lets the next
                        // account-list package and the next recovery rebuild them from zero.
                        PublicVar.AccountList.Clear();
                        OMRecoverCount = 0;
                        OMRecoverForeighCount = 0;
                        PublicVar.PopMessage("交易錯誤", "交易斷線");
                        if (PublicVar.fn.DisconnectVoice)
                        {
                            GlobalFunction.PlaySound(PublicVar.fn.DisconnectVoicePath);
                        }
                        // Starts a timer only when the system is enabled, auto-reconnect is on,
                        // and no timer is already running. The timer keeps calling ReConnect until
                        // CONNECT_READY disposes it.
                        if (PublicVar.systemEnable && PublicVar.fn.AutoReConnect && reConnectTimer == null)
                        {
                            // The gap is in seconds. For example, a gap of 10 gives a first
                            // attempt after 10000 ms and another every 10000 ms after that.
                            long reConnectTimeMS = System.Convert.ToInt64(PublicVar.fn.AutoReConnectGap * 1000);
                            reConnectTimer = new System.Threading.Timer(new System.Threading.TimerCallback(reConnectTimer_Tick), null, reConnectTimeMS, reConnectTimeMS);
                        }
                        break;

                    //for error under communication
                    case Intelligence.COM_STATUS.COMMUNICATION_INVALID:
                        // Decodes every byte except the last one of the status payload.
                        retMsg = encoding.GetString(msg, 0, msg.Length - 1);
                        PublicVar.FillMsgLog("Trade:" + retMsg);
                        break;

                    //for trader-related information
                    case Intelligence.COM_STATUS.COMMIT_INFORMATION:
                        retMsg = encoding.GetString(msg, 0, msg.Length - 1);
                        PublicVar.FillMsgLog("Trade:" + retMsg);
                        break;

                    case Intelligence.COM_STATUS.ACK_ERROR:
                        // The payload carries the request id as a 64-bit integer in bytes 0 to 7,
                        // read with BitConverter in the machine's byte order, and a kind byte at
                        // index 8.
                        long ReqId = BitConverter.ToInt64(msg, 0);
                        Byte ackKind = msg[8];
                        // Only kind 0 is reported; other kinds pass without notice.
                        if (ackKind == 0)
                        {
                            PublicVar.FillMsgLog(string.Format("交易異常 ACK_REQUESTID=0 RequestID={0}", ReqId.ToString()));
                            PublicVar.PopMessage("交易錯誤", string.Format("交易異常 ACK_REQUESTID=0 RequestID={0}", ReqId.ToString()));
                            if (PublicVar.fn.DisconnectVoice)
                            {
                                GlobalFunction.PlaySound(PublicVar.fn.DisconnectVoicePath);
                            }
                        }
                        break;
                    // Listed but ignored. Statuses that match no case are ignored as well.
                    case Intelligence.COM_STATUS.SYSTEM_STATUS_COMMU_REST:
                        break;
                }
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("tfcom_OnGetStatus--{0}:{1}:{2}", er.Source, er.StackTrace, er.Message));
            }
        }
        /// <summary>
        /// Runs on a thread-pool thread at each reconnect interval until CONNECT_READY disposes the
        /// timer.
        /// </summary>
        private void reConnectTimer_Tick(object sender)
        {
            PublicVar.FillMsgLog("Trade:斷線重連!");
            ReConnect();
        }

        /// <summary>
        /// Every package from tfcom passes through here. The account-list package (DT 1503) first
        /// marks recovery as running and loads the accounts, then all packages are passed on to
        /// onTradeComReceiveMessage. Exceptions are logged.
        /// </summary>
        void tfcom_OnRcvMessage(object sender, Package.PackageBase package)
        {
            try
            {
                // The account list marks the start of a recovery; tfcom_OnRecoverStatus clears
                // isRecover once every account has finished.
                if (package.DT == 1503)
                {
                    PublicVar.isRecover = true;
                    ShowAccountList((Package.P001503)package);
                    // The new-account broadcast is sent only when a message handler is attached.
                    if (onTradeComReceiveMessage != null)
                    {
                        if (package.DT == 1503)
                        {
                            PublicVar.onSystemBoardCastingEvent(PublicVar.BoardCastingKind.NewAccountAdded, "");
                        }
                    }
                }
                // Every package, including DT 1503, reaches subscribers after the steps above.
                if (onTradeComReceiveMessage != null)
                {
                    onTradeComReceiveMessage(package);
                }
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.onRcvMessage:{0}:{1}:{2}", er.Source, er.StackTrace, er.Message));
            }
        }
        /// <summary>
        /// Stops reconnect attempts before disposing the connection, so no timer tick can dial
        /// while it is being torn down.
        /// </summary>
        public void ConnectDispose()
        {
            if (reConnectTimer != null) { reConnectTimer.Dispose(); reConnectTimer = null; }
            if (tfcom != null)
            {
                tfcom.Dispose();
            }
            this.ConnDispose = true;
        }
        #endregion
        #region Trade
        /// <summary>
        /// Resolves the commodity by symbol through the shared PublicVar.tct connection and builds
        /// an order with an empty trader.
        /// </summary>
        public OrderObject GetOrderObject(
            string company,
            string account,
            string pricetype,
            string positioneffect,
            double price,
            int qty,
            string side,
            string symbol,
            string timeinforce,
            string market)
        {
            ixsaFen.CommodityBase commBase = ixsaFen.CommodityFunction.GetCommodityBase(PublicVar.tct.tfcom, symbol);
            return GetOrderObject(
              commBase,
               company,
                account,
                "",
                pricetype,
                positioneffect,
                price,
                qty,
                side,
                timeinforce);
        }

 
        /// <summary>
        /// Builds a new-order object from commodity data. The price is divided by the commodity's
        /// PriceMultiplier; for example, 1500 with a multiplier of 100 becomes 15.
        /// </summary>
        private OrderObject GetOrderObject(ixsaFen.CommodityBase commBase,
            string company,
             string account,
             string trader,
             string pricetype,
             string positioneffect,
             double price,
             int qty,
             string side,
             string timeinforce)
        {
            OrderObject send = new OrderObject(Intelligence.ORDER_TYPE.Send, company, account,trader);
            try
            {
                send.SetMarketFlag(commBase.ComType.ToString());
                send.SetPriceFlag(pricetype);
                // This overload divides by PriceMultiplier; the stop-price overload below does
                // not.
                send.Price = Convert.ToDecimal(price)/commBase.PriceMultiplier ;
                send.SetPositionEffect(positioneffect);
                send.SetSymbol(commBase);
                send.SetSideFlag(side);
                send.SetTimeInForce(timeinforce);
                // The quantity is cast to ushort, so values outside 0 to 65535 wrap around. Any
                // exception in these setters is logged and passed on to the caller.
                send.Qty = (ushort)qty;
            }
            catch (Exception er1)
            {
                PublicVar.FillDebugLog("TradeComTrade.GetOrderObject:" + er1.Message);
                throw;
            }
            return send;
        }

        /// <summary>
        /// Builds a new-order object with a stop price. Price and stop price are taken as given,
        /// without dividing by PriceMultiplier. Exceptions are logged and rethrown.
        /// </summary>
        private OrderObject GetOrderObject(ixsaFen.CommodityBase commBase,
                  string company,
                   string account,
                   string trader,
                   string pricetype,
                   string positioneffect,
                   double price,
                    double stopprice, 
                   int qty,
                   string side,
                   string timeinforce)
        {
            OrderObject send = new OrderObject(Intelligence.ORDER_TYPE.Send, company, account, trader);
            try
            {
                send.SetMarketFlag(commBase.ComType.ToString());
                send.SetPriceFlag(pricetype);
                // Unlike the overload without a stop price, no division by PriceMultiplier happens
                // here.
                send.Price = Convert.ToDecimal(price);
                send.StopPrice = Convert.ToDecimal(stopprice);
                send.SetPositionEffect(positioneffect);
                send.SetSymbol(commBase);
                send.SetSideFlag(side);
                send.SetTimeInForce(timeinforce);
                send.Qty = (ushort)qty;
            }
            catch (Exception er1)
            {
                PublicVar.FillDebugLog("TradeComTrade.GetOrderObject:" + er1.Message);
                throw;
            }
            return send;
        }
        /// <summary>
        /// Sends a limit ("L") order using the trade box item's commodity, account, position
        /// effect, quantity and time-in-force. It goes through the full check path of the commodity
        /// overload.
        /// </summary>
        public void TradeNewOrder(TradeBoxItem tradeItem, string side, double price)
        {

            TradeNewOrder(tradeItem.ComInfo, tradeItem.Company, tradeItem.Actno,tradeItem.Trader, "L", tradeItem.PositionEffect,
            price, tradeItem.Qty, side, tradeItem.TimeInForce);
        }

        /// <summary>
        /// The caller's type becomes the price type, and the stop price is passed on. This path
        /// skips the quantity limit, the confirmation dialog and the stop-side check.
        /// </summary>
        public void TradeNewForeignOrder(TradeBoxItem tradeItem, string side, double price, double stopPrice, string type)
        {
            TradeForeignOrder(tradeItem.ComInfo, tradeItem.Company, tradeItem.Actno, tradeItem.Trader, type,tradeItem.PositionEffect,
                price,stopPrice,tradeItem.Qty, side, tradeItem.TimeInForce);
        }

        /// <summary>
        /// Reports the request id given to the order through ReqID. If building the order throws,
        /// ReqID stays 0. If the send throws after the id was taken, ReqID keeps that id.
        /// Exceptions are not passed on.
        /// </summary>
        public void TradeNewOrder_withReqID(
                ixsaFen.CommodityBase commBase,
                string Company,
                string Account,
                string trader,
                string pricetype,
                string positioneffect,
                double price,
                int qty,
                string side,
                string timeinforce,out long ReqID)
        {
            ReqID = 0 ;
            try
            {
                OrderObject send = GetOrderObject(commBase, Company, Account,trader, pricetype, positioneffect, price, qty, side, timeinforce);
                // The id is taken from tfcom before sending, so the caller can match later reports
                // against it.
                ReqID = tfcom.GetRequestId();
                send.RequestId = ReqID;
                send.SentOrder(tfcom, queTradeLog);
            }
            catch (Exception er1)
            {
            }
        }

        /// <summary>
        /// Sends a new order after three gates: a maximum net-position check, an optional
        /// confirmation dialog, and a check that sends the order as a stop order when its side is a
        /// stop-profit side. Exceptions are logged and not passed on.
        /// </summary>
        public void TradeNewOrder(ixsaFen.CommodityBase commBase, string company, string account,string trader,
                string pricetype,
                string positioneffect,
                double price,
                int qty,
                string side,
                string timeinforce)
        {
            try
            {
                // Uses the absolute value of the limit; a limit of 0 turns the check off.
                int maxQty = Math.Abs(PublicVar.GetMaxOrderQty(account,trader, commBase.Symbol));
                if (PublicVar.bMaxOrderControl && maxQty != 0 && maxQty != 0)
                {
                    #region 超過下單數量之合理限制
			        //取出該商品目前的持倉，委託量都會產生部位，大小範圍都不可超過限定量
			        int totalQty = 0;
                    ixsaFen.PositionKey key = new ixsaFen.PositionKey(company, account,
                        trader,commBase.Exchange,commBase.Symbol);
                    // The position is copied before its quantity is read.
                    ixsaFen.OpenPositionObj onj=OpenPosition.CopyOpenPosition(OpenPosition.GetOpenPosition(key));
        	        totalQty = onj.Qty;
        	        int leaveQty = 0;
        	        DataTable dtOrder = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
        	        DataRow[] drOrder = null;
        	        // Adds up the remaining quantity of working orders for this company, account
        	        // and symbol, plus the trader for non-'A' logins. Buys add and sells subtract,
        	        // giving the net quantity still pending.
        	        string cri = "Company='" + company + "' and ActNo ='" + account + "' and ComID='" + commBase.Symbol + "' and LeaveQty>0 ";
        	        if (ixsaFen.Variables.LoginType != 'A')
        	        {
        	            cri = cri + "and Trader='" + trader + "'";
        	        }
        	        drOrder = dtOrder.Select(cri);
                    if (drOrder != null && drOrder.Count() > 0)
        	        {
        	            foreach (DataRow dr in drOrder)
        	            {
        	                if (dr["BS"].ToString().ToUpper() == "B")
        	                {
        	                    leaveQty += Convert.ToInt32(dr["LeaveQty"]);
        	                }
        	                else
        	                {
        	                    leaveQty -= Convert.ToInt32(dr["LeaveQty"]);
        	                }

        	            }
        	        }
            	    // Projected net position after this order. Example: holding 3 with 2 pending
            	    // on the buy side and a limit of 5. A new sell of 4 gives 3+2-4=1 and passes;
            	    // a new buy of 2 gives 7, which is above 5, so the order is logged and not
            	    // sent.
            	    int currentQty=0;
                    if (side.ToUpper () == "B")
                    {
                        currentQty =totalQty+leaveQty+qty;
                    }
                    else
                    {
                        currentQty =totalQty+leaveQty-qty;
                    }

			        // The limit applies in both directions, so a projected short of -6 against a
			        // limit of 5 is refused too.
			        if ((currentQty >maxQty) || (currentQty <(maxQty ) * -1))
			        {
                        PublicVar.FillMsgLog(string.Format("超過下單限定口數 : 商品{0} 限制口數{1} 持倉口數{2} 委託中{3} 委託{4}",
                            commBase.Symbol, maxQty.ToString(), totalQty.ToString(), leaveQty.ToString(), qty.ToString()));
				        return ;
			        }
                    #endregion
                }
			// The modal dialog blocks the calling thread; choosing Cancel returns without sending.
			if (PublicVar.fn.ComfirmBeforeSendOrder)
			{
				ZalnoDor.TradeBox.frmOrderConfirm frm;
				frm = new ZalnoDor.TradeBox.frmOrderConfirm(account,commBase.Symbol,commBase.ComYM1, side, qty, price, positioneffect,timeinforce);
				frm.ShowDialog();
				if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
				{
					return ;
				}
			}
        	// When the stop-order helper marks this symbol and side, the order goes through
        	// TradeStopOrder in StopLoss mode with an empty match number instead of being sent
        	// directly.
        	if (PublicVar.StopOrderWiz.CheckStopProfitSide(commBase.Symbol, side.ToUpper()))
        	{
        	    TradeStopOrder(commBase, ixsaFen.OrderModeEnum.StopLoss, company, account, trader,
        	        pricetype, positioneffect, price, qty, side, timeinforce, "");
        	}
        	else
        	{
        	    OrderObject send = GetOrderObject(commBase, company, account, trader, pricetype, positioneffect, price, qty, side, timeinforce);
        	    send.SentOrder(tfcom, queTradeLog);
        	}
            }
            catch (Exception er2)
            {
                PublicVar.FillDebugLog("TradeComTrade : " + er2.Message + er2.StackTrace);
            }
        }
        /// <summary>
        /// Sends straight away, with no quantity limit, confirmation or stop-side check. Exceptions
        /// are swallowed.
        /// </summary>
        public void TradeForeignOrder(ixsaFen.CommodityBase commBase, string company, string account, string trader,
              string pricetype,
              string positioneffect,
              double price,
              int qty,
              string side,
              string timeinforce)
        {
            try
            {
                OrderObject send = GetOrderObject(commBase, company, account,trader ,pricetype, positioneffect, price, qty, side, timeinforce);
                send.SentOrder(tfcom, queTradeLog);
            }
            catch (Exception er1)
            {
            }
        }
        /// <summary>
        /// Stop-price variant of the direct send; it too skips the checks, and its exceptions are
        /// swallowed.
        /// </summary>
        public void TradeForeignOrder(ixsaFen.CommodityBase commBase, string company, string account, string trader,
          string pricetype,
          string positioneffect,
          double price,
          double stopprice,
          int qty,
          string side,
          string timeinforce)
        {
            try
            {
                OrderObject send = GetOrderObject(commBase, company, account, trader
                    , pricetype, positioneffect, price,stopprice, qty, side, timeinforce);
                send.SentOrder(tfcom, queTradeLog);
            }
            catch (Exception er1)
            {
            }
        }
        /// <summary>
        /// Sends an order with its own request id. Only when SentOrder reports success is that id
        /// recorded in the stop tables. Exceptions are not passed on.
        /// </summary>
        public void TradeStopOrder(ixsaFen.CommodityBase commBase, ixsaFen.OrderModeEnum order_mode, string company, string account,string trader,
            string pricetype,
            string positioneffect,
            double price,
            int qty,
            string side,
            string timeinforce,
            string MatchNo)
        {

            try
            {
                OrderObject send = GetOrderObject(commBase, company, account, trader,pricetype, positioneffect, price, qty, side, timeinforce);
                // The id is set before sending, so the same value can be used as the key in the
                // tables below.
                send.RequestId = tfcom.GetRequestId();
                if (send.SentOrder(tfcom, queTradeLog))
                {
                    lock (PublicVar.hsStopPLCloseOrder)
                    {
                    	// Every stop order sent successfully is recorded under its request id,
                    	// with -999999 as the value.
                    	PublicVar.hsStopPLCloseOrder.Add(send.RequestId.ToString(), -999999);
                        PublicVar.FillDebugLog("hsStopPLCloseOrder.Add : NID=[" + send.RequestId + "]");
                    }
                    if (order_mode == ixsaFen.OrderModeEnum.StopProfit)
                    {
                        lock (PublicVar.hsStopProfitOrderRequestId)
                        {
                            // Stop-profit links are stored both ways, request id to match number
                            // and match number to request id, with Add. Add throws if either key
                            // already exists.
                            PublicVar.hsStopProfitOrderRequestId.Add(send.RequestId.ToString(), MatchNo);
                            PublicVar.hsStopProfitOrderRequestId.Add(MatchNo, send.RequestId.ToString());
                            PublicVar.FillDebugLog("hsStopProfitOrderRequestId.Add : [" + send.RequestId + "," + MatchNo + "]");
                            // The stop-order helper stores quantity with a sign: positive for
                            // buys, negative for sells. For example, a sell of 3 is stored as -3.
                            if (side.ToUpper() == "B")
                            {
                                PublicVar.StopOrderWiz.AddStopPLOrder(commBase.Symbol, send.RequestId.ToString(), qty);
                            }
                            else
                            {
                                PublicVar.StopOrderWiz.AddStopPLOrder(commBase.Symbol, send.RequestId.ToString(), (-1) * qty);
                            }

                        }
                    }
                    else if (order_mode == ixsaFen.OrderModeEnum.StopLoss)
                    {
                        lock (PublicVar.hsStopLossOrderRequestId)
                        {
                            PublicVar.hsStopLossOrderRequestId.Add(send.RequestId.ToString(), MatchNo);
                            // The reverse link is written through the indexer, so a repeated match
                            // number, such as the empty one from TradeNewOrder, replaces the
                            // earlier request id instead of throwing.
                            PublicVar.hsStopLossOrderRequestId[MatchNo] = send.RequestId.ToString();
                            PublicVar.FillDebugLog("hsStopLossOrderRequestId.Add : [" + send.RequestId + "," + MatchNo + "]");
                        }
                    }
                }
            }
            catch (Exception er1)
            {
            }
        }
        /// <summary>
        /// Sends a quantity amendment for each order row matching company, account, symbol and
        /// order number, plus the trader for non-'A' logins. It holds the order-table lock for the
        /// whole time. A single Amend object is reused and refilled from each row.
        /// </summary>
        public void TradeChangeQty(string BrokerID, string Account,string Trader, string OrderNo,
                string ComID, int oQty)
        {
            lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
            {
                DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];

                string criteria = "";
                // Login type 'A' leaves the trader out of the match.
                if (ixsaFen.Variables.LoginType == 'A')
                {
                    criteria = "Company='" + BrokerID + "' and ActNo='" + Account + "' and ComID='" + ComID + "' and OrderNo='" + OrderNo + "'";
                }
                else
                {
                    criteria = "Company='" + BrokerID + "' and ActNo='" + Account + "' and Trader='" + Trader + "' and ComID='" + ComID + "' and OrderNo='" + OrderNo + "'";
                }

                // DataTable.Select returns an empty array when nothing matches, so nothing is sent
                // in that case.
                DataRow[] rowArray = dt.Select(criteria);

                if (rowArray != null)
                {
                    // The same OrderObject is reused; GetOrigOrder overwrites its fields from each
                    // row before sending.
                    OrderObject ord = new OrderObject(Intelligence.ORDER_TYPE.Amend, BrokerID, Account, Trader);
                    foreach (DataRow row in rowArray)
                    {

                        if (ord.GetOrigOrder(row))
                        {
                            ord.Qty = (ushort)oQty;
                            // For options ("O") outside TIMEX with a dash in the symbol, the row's
                            // price is divided by the list-price factor of the symbol part before
                            // the first dash.
                            if (ord.Market == "O" && ord.Exchange != "TIMEX")
                            {
                                if (ord.Symbol.IndexOf('-') > 0)
                                {
                                    ord.Price = ord.Price / ixsaFen.Function.GetFactor(ord.Exchange, ord.Symbol.Substring(0, ord.Symbol.IndexOf('-')), ixsaFen.Function.FactorKind.ListPrice);
                                }
                            }
                            ord.SentOrder(tfcom, queTradeLog);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels every working order of the account, with protected symbols filtered out when any
        /// are configured.
        /// </summary>
        public void CancelByAccount(string comapny, string actno,string trader)
        {
            try
            {
                // Each condition starts with " and" because TradeDelOrder appends it directly to
                // its own criteria.
                string condition = " and LeaveQty > 0";
                if (PublicVar.ProtectedSymbolCount > 0)
                {
                    // The protected-symbol filter is appended as is, so it must also begin with
                    // its own connecting operator.
                    condition = condition + " " + PublicVar.GetProtectedSymbolFilter();
                }
                TradeDelOrder(comapny, actno, trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelByAccount:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Same as CancelByAccount, but limited to one side given as the BS value.
        /// </summary>
        public void CancelByAccountSide(string comapny, string actno,string trader,string bs)
        {
            try
            {
                string condition = " and BS='"+bs+"' and LeaveQty > 0";
                if (PublicVar.ProtectedSymbolCount > 0)
                {
                    condition = condition + " " + PublicVar.GetProtectedSymbolFilter();
                }
                TradeDelOrder(comapny, actno, trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelByAccount:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Cancels every working order of the item's symbol, both sides, without the
        /// protected-symbol filter.
        /// </summary>
        public void CancelBySymbol(TradeBoxItem item)
        {
            try
            {
                string condition = " and ComID='" + item.Symbol + "' and LeaveQty>0";
                TradeDelOrder(item.Company, item.Actno,item.Trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelBySymbol:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Rows.Find needs the order table's primary key to be Company, account and OrderNo in that
        /// order. When no row is found, an empty trader is passed.
        /// </summary>
        public void CancelByOrderNo(string Company, string Account, string OrderNo, string ComID, string BS)
        {
            // The caller has no trader; the order's own row gives it (a trader's cancel is matched on it).
            DataRow order = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()].Rows.Find(new object[] { Company, Account, OrderNo });
            CancelByOrderNo(Company, Account, order == null ? "" : order["Trader"].ToString(), OrderNo, ComID, BS);
                
        }
        /// <summary>
        /// Cancels the working order matching symbol, order number and side; there is no cancel
        /// when its remaining quantity is 0.
        /// </summary>
        public void CancelByOrderNo(string Company, string Account, string Trader, string OrderNo, string ComID, string BS)
        {
            try
            {
                string condition = " and ComID='" + ComID + "' and OrderNo='" + OrderNo + "' and BS='" + BS + "' and LeaveQty>0";
                TradeDelOrder(Company, Account, Trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelByOrderNo:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Matches OrderPrice exactly against the price's default string form, so only orders at
        /// exactly that price are cancelled.
        /// </summary>
        public void CancelByPrice(TradeBoxItem item, string  bs,double  price)
        {
            try
            {
                string condition = " and ComID='" + item.Symbol + "' and OrderPrice= " + price.ToString() + " and BS='" + bs + "' and LeaveQty>0";
                TradeDelOrder(item.Company, item.Actno, item.Trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelByPrice:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Like CancelBySymbol(item), but limited to one side.
        /// </summary>
        public void CancelBySymbol(TradeBoxItem item, string bs)
        {
            try
            {
                string condition = " and ComID='" + item.Symbol + "' and BS='" + bs + "' and LeaveQty>0 ";
                TradeDelOrder(item.Company, item.Actno, item.Trader, condition);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.CancelBySymbol:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Builds the filter from company and account, plus the trader for non-'A' logins, appends
        /// the caller's condition, and cancels every matching row while holding the order-table
        /// lock. Failures are logged and not passed on.
        /// </summary>
        private void TradeDelOrder(string company,string acccount,string trader,string condition)
        {
            try
            {
                string criteria = "Company='" + company + "' and ActNo ='" + acccount + "'";

                // For login type 'A' the trader is ignored, so all traders' orders on the account
                // are cancelled.
                if (ixsaFen.Variables.LoginType != 'A')
                {
                    criteria = criteria + "and Trader='" + trader + "'";
                }
                // Example result: "Company='X' and ActNo ='Y'and Trader='Z' and LeaveQty > 0".
                criteria = criteria + condition;

                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataRow[] rowArray = null;
                    DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    rowArray = dt.Select(criteria);

                    if (rowArray != null)
                    {
                        // One Cancel object is refilled from each row by GetOrigOrder.
                        OrderObject ord = new OrderObject(Intelligence.ORDER_TYPE.Cancel, company, acccount, trader);
                        foreach (DataRow row in rowArray)
                        {
                            if (ord.GetOrigOrder(row))
                            {
                                // The request id is set to 0 before every send so that no id
                                // carries over from the previous row on the reused object.
                                ord.RequestId = 0;
                                ord.SentOrder(tfcom, queTradeLog);
                            }
                        }
                    }

                }
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog(string.Format("TradeComTrade.TradeDelOrder:{0}:{1}", er.Source, er.Message));
            }
        }
        /// <summary>
        /// Loads the account-list package. It sets the global login type, and for each entry whose
        /// broker id starts with "F00" it updates AccountList, the name map and the login-type map,
        /// and requests open-interest data. Version B also adds summary data and requests
        /// inventory. Exceptions are logged and stop the rest of the loop.
        /// </summary>
        private void ShowAccountList(Package.P001503 p001503)
        {
            try
            {
                String encID = "";
                String trName = p001503.Name.Trim();
                // Set once per package and used across the program to choose trader-aware filters.
                ixsaFen.Variables.LoginType = p001503.LoginType;
                encID = p001503.EncryID;

                foreach (Package.P001503_2 item in p001503.p001503_2)
                {
                    string broker = item.BrokeId.Trim();

                    // Entries whose broker id does not start with "F00" are skipped completely.
                    if (broker.Substring(0, 3) == "F00")
                    {
                        // MIT and day-trade features are turned on if any entry allows them;
                        // nothing here turns them off.
                        if (item.MIT)
                        {
                            PublicVar.MITEnables = true;
                        }
                        if (item.DayTrade)
                        {
                            PublicVar.DayTradeEnables = true;
                        }
                        ixsaFen.SmartAccount taccount = new ixsaFen.SmartAccount(p001503.LoginType, trName, item);
                        // Order reports and fills look the login type up by account and trader; only
                        // type 'A' leaves the trader out of their position keys.
                        ixsaFen.Variables.AccountLoginType[item.Account.Trim() + item.TRADER.Trim()] = p001503.LoginType;

                        // A known full account has its entry replaced. Only new accounts update
                        // the name map and are logged.
                        if (PublicVar.AccountList.Contains(taccount.FullAccount))
                        {
                            PublicVar.AccountList[taccount.FullAccount] = taccount;
                        }
                        else
                        {
                            PublicVar.AccountList.Add(taccount.FullAccount, taccount);
                            // The first name seen for an account is kept; later names for the same
                            // account are not stored.
                            if (!PublicVar.AccNameMap.ContainsKey(taccount.Account)) 
                            {
                                // Stores the second dash-separated part of the account name. For
                                // example, "a-b-c" stores "b"; a name without a dash stores
                                // nothing.
                                String [] accDes=taccount.AccountName.Split ('-');
                                if (accDes.Length >=2)
                                {
                                    PublicVar.AccNameMap.Add(taccount.Account, accDes[1]);    
                                }
                            }
                            if (p001503.LoginType == 'A')
                            {
                                PublicVar.FillMsgLog(string.Format("<{0}-{1}>{2}", broker, item.Account.Trim(), trName));
                            }
                            else
                            {
                                PublicVar.FillMsgLog(string.Format("<{2}@{0}-{1}>{3}", broker, item.Account.Trim(),
                                    item.TRADER.Trim(), item.TRDNAME.Trim()));
                            }
                        }

                        // Open interest is requested for every matching entry, new or updated.
                        GlobalFunction.GetOI("A", taccount);
                        GlobalFunction.GetOIDetail("A", taccount);

                        // Only user-defined version B builds summary data and fetches inventory
                        // here.
                        if (PublicVar.UserDefineVersion == "B")
                        {
                            OpenPosition.OpenPos.AddSummaryData(taccount);
                            GlobalFunction.GetInventory();
                        }
                    }
                }
                // Fetched once through the shared connection, using the package's EncryID; it is
                // skipped once MainUser has a value.
                if (PublicVar.MainUser == "")
                {
                    PublicVar.MainUser=PublicVar.tct.tfcom.GetReadID("YOUR_APP_KEY", encID);
                }
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog("TradeComTrade.ShowAccountList(1503):" + er.Message);
            }
        }
        #endregion

        #region TradeChangePrice
        /// <summary>
        /// Moves the newest working order with a success status to a new price. An order on the
        /// same side is amended in place. If there is none, the newest opposite-side order is
        /// handed to the row overload. If neither exists, a new limit order is placed. The
        /// order-table lock is held throughout.
        /// </summary>
        public void TradeChangePrice(TradeBoxItem tradeItem, String bs, double price)
        {
            try
            {
                lock (PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()])
                {
                    DataTable dt = PublicVar.dsTrade.Tables[PublicVar.TradeTableList.order.ToString()];
                    // Only rows with remaining quantity and this exact status text count as
                    // working orders.
                    string criteria = "Company='" + tradeItem.Company + "' and ActNo='" + tradeItem.Actno + "' and ComID='" + tradeItem.Symbol + "' and LeaveQty>0 and Status='委託成功!'";
                    if (ixsaFen.Variables.LoginType != 'A')
                    {
                        criteria = criteria + " and Trader='" + tradeItem.Trader + "'";
                    }
                    // Newest first: by server time, then by client order number when server times
                    // are equal.
                    string stort = "ServerTime desc, CliOrderNo desc";

                    DataRow[] rowArray = dt.Select(criteria + " and BS='" + bs + "'",stort);
                    if ((rowArray != null) && rowArray.Count() > 0)
                    {
                        // Compared as doubles; if the price is unchanged, a message is logged and
                        // nothing is sent.
                        double pri = Convert.ToDouble(rowArray[0]["OrderPrice"]);
                        if (pri == price)
                        {
                            PublicVar.FillMsgLog(tradeItem.Company + "-" + tradeItem.Actno + "改" + tradeItem.Symbol + "由" + pri.ToString() + "改為" + price.ToString() + "失敗:價格相同!");
                            return;
                        }
                        TradeChangePrice(rowArray[0], bs ,price);
                    }
                    else
                    {
                        // The opposite-side order goes to the row overload with the requested
                        // side, so that overload takes its cancel-and-replace branch.
                        rowArray = dt.Select(criteria + " and BS<>'" + bs + "'",stort);
                        if ((rowArray != null) && rowArray.Count() > 0)
                        {
                            TradeChangePrice(rowArray[0], bs , price);
                        }
                        else
                        {
                            // Goes through the full TradeNewOrder checks, including the quantity
                            // limit and the confirmation dialog.
                            PublicVar.tct.TradeNewOrder(tradeItem.ComInfo, tradeItem.Company, tradeItem.Actno,tradeItem.Trader,  "L", tradeItem.PositionEffect,
                                price, tradeItem.Qty, bs, tradeItem.TimeInForce);
                        }
                    }
                }
            }
            catch (Exception er1)
            {
                PublicVar.FillDebugLog("TradeComTrade.TradeChangePrice:" + er1.Message);
            }
        }

        /// <summary>
        /// Changes the price of one order row. If the requested side equals the row's side, it
        /// sends a price amendment. Otherwise it prepares a new order on the requested side, keeps
        /// it in hsOrderChangePrice_Cancel, and sends a cancel of the original row; the prepared
        /// order is not sent here. Failures are logged.
        /// </summary>
        public void TradeChangePrice(DataRow drow, String BS, double Price)
        {
            try
            {
                string Company = drow["Company"].ToString();
                string ActNo = drow["ActNo"].ToString();
                string Trader = drow["Trader"].ToString();
                string bs = drow["BS"].ToString();
                string OrderNo = drow["OrderNo"].ToString();
                ushort qty = 0;
                // If the remaining quantity cannot be read as a ushort, qty stays 0.
                ushort.TryParse(drow["LeaveQty"].ToString(), out qty);


                string Exchange = drow["Exchange"].ToString();

                // The requested side is compared with the row's side exactly, as text.
                if (BS == bs)
                {
                    OrderObject send = new OrderObject(Intelligence.ORDER_TYPE.AmendPrice, Company, ActNo, Trader);
                    send.GetOrigOrder(drow);
                    send.Price = Convert.ToDecimal(Price);
                    if (send.Market == "O" && Exchange != "TIMEX")
                    {
                        if (send.Symbol.IndexOf('-') > 0)
                        {
                            send.Price = send.Price / ixsaFen.Function.GetFactor(Exchange, send.Symbol.Substring(0, send.Symbol.IndexOf('-')), ixsaFen.Function.FactorKind.ListPrice);
                        }
                    }
                    // TIMEX amendments keep the quantity loaded by GetOrigOrder; other exchanges
                    // send the remaining quantity.
                    if (Exchange != "TIMEX")
                    {
                        send.Qty = qty;
                    }
                    send.SentOrder(tfcom, queTradeLog);
                }
                else
                {
                    // Key for the pending replacement: company and account run together, then a
                    // dash and the order number.
                    string k = Company + ActNo + "-" + OrderNo;
                    OrderObject send = new OrderObject(Intelligence.ORDER_TYPE.Send, Company, ActNo, Trader);
                    send.GetOrigOrder(drow);
                    send.Price = Convert.ToDecimal(Price);
                    // Identifiers copied from the original row are cleared so the replacement is
                    // sent as a new order.
                    send.Cnt = "";
                    send.WebId = "";
                    send.OrderNo = "";
                    send.FCM_Date = "";
                    send.FCM_Company = "";
                    send.FCM_Account = "";
                    // Stays 1 except for options outside TIMEX with a dash in the symbol, where it
                    // is the list-price factor. The replacement price and the cancel price are
                    // both divided by it.
                    decimal factor = 1;
                    if (send.Market == "O" && Exchange != "TIMEX")
                    {
                        if (send.Symbol.IndexOf('-') > 0)
                        {
                            factor = ixsaFen.Function.GetFactor(Exchange, send.Symbol.Substring(0, send.Symbol.IndexOf('-')), ixsaFen.Function.FactorKind.ListPrice);
                            send.Price = send.Price / factor;
                        }
                    }
                    if (Exchange != "TIMEX")
                    {
                        send.Qty = qty;
                    }
                    send.SetSideFlag(BS);
                    // Add throws if a replacement for the same order is already waiting. The
                    // exception is caught by the method's handler, so the cancel below is not sent
                    // in that case.
                    PublicVar.hsOrderChangePrice_Cancel.Add(k, send);
                    OrderObject ord = new OrderObject(Intelligence.ORDER_TYPE.Cancel, Company, ActNo, Trader);
                    ord.GetOrigOrder(drow);
                    // The cancel uses the row's own price scaled by the same factor, not the new
                    // price.
                    ord.Price = ord.Price / factor;
                    ord.SentOrder(tfcom, queTradeLog);
                }
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog("TradeComTrade.TradeChangePrice:" + er.Message);
            }
        }

        /// <summary>
        /// Takes a fresh request id for a prepared order, records that id against the order's
        /// OrderNo in hsOrderChangePrice_New, and then sends the order. Add throws if that id is
        /// already recorded.
        /// </summary>
        public void TradeSentChangePrice(OrderObject ord)
        {
            try
            {
                ord.GetRequestId(tfcom);
                // Recorded before sending, so a report that arrives quickly can already be
                // matched.
                PublicVar.hsOrderChangePrice_New.Add(ord.RequestId.ToString(), ord.OrderNo);
                ord.SentOrder(tfcom, queTradeLog);
            }
            catch (Exception er)
            {
                PublicVar.FillDebugLog("TradeComTrade.TradeSentChangePrice:" + er.Message);
            }
        }
        /// <summary>
        /// Dials again using the address list and the usable flags. The outcome arrives later as a
        /// status in tfcom_OnGetStatus, which marks the host unusable again if it fails.
        /// </summary>
        public void ReConnect() {
            // With no resolved addresses, it redials the current host, port and timeout.
            if (alAddressList.Count == 0)
            {
                PublicVar.FillDebugLog("ReConnectToTaiFexCom:" + tfcom.ServerHost + ":" + tfcom.ServerPort.ToString());
                tfcom.Connect(tfcom.ServerHost, tfcom.ServerPort, tfcom.ConnectTimeout);
                return;
            }
            // Dials the first address still marked usable. For example, with [A, B] where A has
            // failed, B is dialed.
            for (int i = 0; i < alAddressList.Count; i++)
            {
                if ((bool)alAddressAvalible[alAddressList[i].ToString()])
                {
                    PublicVar.FillDebugLog("ReConnectToTaiFexCom:" + alAddressList[i].ToString() + ":" + tfcom.ServerPort.ToString());
                    tfcom.Connect(alAddressList[i].ToString(), tfcom.ServerPort, tfcom.ConnectTimeout);
                    return;
                }
            }
            // All addresses have failed, so they are all marked usable again and the first one is
            // dialed. This restarts the cycle from the top of the list.
            foreach (String ip in alAddressList)
            {
                alAddressAvalible[ip] = true;
            }
            PublicVar.FillDebugLog("ReConnectToTaiFexCom:" + alAddressList[0].ToString() + ":" + tfcom.ServerPort.ToString());
            tfcom.Connect(alAddressList[0].ToString(), tfcom.ServerPort, tfcom.ConnectTimeout);
        }
        #endregion
    }
}
