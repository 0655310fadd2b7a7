/*
 * Keeps one QuoteCom connection to a quote server and turns its callbacks into two events.
 * ConnToiQuote resolves an address list, marks every address available and calls
 * LoginToValidServer, which tries the addresses in order, polls each until it connects or times
 * out, and then logs in. Status callbacks drive the rest. On login it requests quotes and quote
 * lists, and it raises onQuoteLogined(true) once every pending list has finished recovering. On a
 * disconnect it marks the host unavailable and starts a timer that retries until logged in, and
 * ConnectDispose stops the timer and releases the connection.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using Intelligence;
using ixsaFen;

namespace ZalnoDor
{
    class iQuote
    {
        #region Event Methods
        /// <summary>
        /// Raised with true once login and the expected quote-list recovery are done, and with
        /// false on a connect failure or a disconnect.
        /// </summary>
        public delegate void QuoteLoginedHandle(bool LoginSuccess);

        /// <summary>
        /// Raised for each received package whose DT value is in one of the sets accepted by
        /// quoteCom_OnRcvMessage.
        /// </summary>
        public delegate void QuoteComReceiveMessageHandle(Package.PackageBase package);

        /// <summary>
        /// Backing field for onQuoteLogined, changed only through the compare-and-swap loops below.
        /// </summary>
        QuoteLoginedHandle eh;

        public event QuoteLoginedHandle onQuoteLogined
        {
            // Lock-free add: combine the handler into a snapshot, then publish it only if the
            // field still holds that snapshot. If another thread changed the field meanwhile,
            // CompareExchange returns the newer value, which differs from tempD, so the loop
            // retries on it. For example, two threads adding A and B at once end with A+B, not
            // just one of them.
            add
            {
                QuoteLoginedHandle tempD;
                QuoteLoginedHandle d = eh;
                do
                {
                    tempD = d;
                    QuoteLoginedHandle q = (QuoteLoginedHandle)Delegate.Combine(tempD, value);
                    d = System.Threading.Interlocked.CompareExchange(ref eh, q, tempD);
                } while (d != tempD);
            }
            // Same retry loop as add, but removing the handler; removing a handler that is not
            // subscribed leaves the delegate unchanged.
            remove
            {
                QuoteLoginedHandle tempEH;
                QuoteLoginedHandle eh = this.eh;
                do
                {
                    tempEH = eh;
                    QuoteLoginedHandle q = (QuoteLoginedHandle)Delegate.Remove(tempEH, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref this.eh, q, tempEH);
                } while (eh != tempEH);
            }
        }

        /// <summary>
        /// Backing field for onQuoteComReceiveMessage, updated the same lock-free way as eh.
        /// </summary>
        QuoteComReceiveMessageHandle eqcr;

        public event QuoteComReceiveMessageHandle onQuoteComReceiveMessage
        {
            add
            {
                QuoteComReceiveMessageHandle tempD;
                QuoteComReceiveMessageHandle d = eqcr;
                do
                {
                    tempD = d;
                    QuoteComReceiveMessageHandle q = (QuoteComReceiveMessageHandle)Delegate.Combine(tempD, value);
                    d = System.Threading.Interlocked.CompareExchange(ref eqcr, q, tempD);
                } while (d != tempD);
            }
            remove
            {
                QuoteComReceiveMessageHandle tempEH;
                QuoteComReceiveMessageHandle eh = this.eqcr;
                do
                {
                    tempEH = eh;
                    QuoteComReceiveMessageHandle q = (QuoteComReceiveMessageHandle)Delegate.Remove(tempEH, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref eqcr, q, tempEH);
                } while (eh != tempEH);
            }
        }
        #endregion

        #region Variables
        /// <summary>
        /// Replaced on every ConnToServer call and also stored in Function._quotecom, so both refer
        /// to the same live instance.
        /// </summary>
        public Intelligence.QuoteCom quoteCom;
        UTF8Encoding encoding = new UTF8Encoding();
        public bool Connected = false;
        public bool DisConnected = false;
        public String InternalServer = "";
        /// <summary>
        /// Topic names whose quote-list recovery is still outstanding after login; when it becomes
        /// empty, onQuoteLogined(true) is raised.
        /// </summary>
        private ArrayList RetrivedQuoteList = new ArrayList();
        private System.Threading.Timer reConnectTimer;
        /// <summary>
        /// 0 when idle and 1 while a reconnect tick runs; switched with Interlocked so that
        /// overlapping timer callbacks skip instead of running together.
        /// </summary>
        private int reConnectBusy = 0;
        /// <summary>
        /// Holds DateTime.Now ticks as a TimeSpan, the start point for the connect timeout in
        /// LoginToValidServer.
        /// </summary>
        private TimeSpan tsLastConnectTime;
        /// <summary>
        /// Maps each address string to whether it may still be tried; connect failures and
        /// disconnects set it to false.
        /// </summary>
        private Hashtable alAddressAvalible = new Hashtable();
        private ArrayList alAddressList;
        /// <summary>
        /// Once true, the reconnect tick returns at once and DISCONNECTED no longer creates a
        /// timer.
        /// </summary>
        public bool ConnDispose = false;
        #endregion

        #region Ctor
        public iQuote()
        {
        }
        #endregion

        #region Connect
        public void ConnectDispose()
        {
            // The flag is set before the timer is disposed, so a tick that is already running or a
            // late DISCONNECTED callback will not start a new connection.
            ConnDispose = true;
            if (this.reConnectTimer != null) { this.reConnectTimer.Dispose(); this.reConnectTimer = null; }
            if (quoteCom != null) quoteCom.Dispose();
        }

        /// <summary>
        /// Must run before LoginToValidServer, which reads alAddressList. Calling it a second time
        /// with the same addresses makes Hashtable.Add throw on the duplicate key; the catch logs
        /// it and the login is not attempted.
        /// </summary>
        public void ConnToiQuote()
        {
            try
            {
                String iQuotehost = ZalnoDor.Properties.Settings.Default.QuoteServerHostName;
                if (iQuotehost != "" || iQuotehost != null)
                {
                    alAddressList = GlobalFunction.GetNextTradeServerByDNS(InternalServer, iQuotehost);
                    // iQuotehost is overwritten with the first resolved address but is not used
                    // after this.
                    if (alAddressList.Count > 0) { iQuotehost = alAddressList[0].ToString(); }
                }
                for (int i = 0; i < alAddressList.Count; i++)
                {
                    alAddressAvalible.Add(alAddressList[i].ToString(), true);
                }
                LoginToValidServer();
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog(string.Format("iQuote.ConnToiQuote:{0}:{1}:{2}", Ex.Source, Ex.StackTrace, Ex.Message));
            }
        }

        /// <summary>
        /// Same flow as the settings-based overload, but it resolves from the given IP; Port is not
        /// used, and ConnToServer still takes the port from settings.
        /// </summary>
        public void ConnToiQuote(String IP, String Port)
        {
            try
            {
                String iQuotehost = IP; ;
                if (iQuotehost != "" || iQuotehost != null)
                {
                    alAddressList = GlobalFunction.GetNextTradeServerByDNS(InternalServer, iQuotehost);
                    if (alAddressList.Count > 0) { iQuotehost = alAddressList[0].ToString(); }
                }
                for (int i = 0; i < alAddressList.Count; i++)
                {
                    alAddressAvalible.Add(alAddressList[i].ToString(), true);
                }
                LoginToValidServer();
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog(string.Format("iQuote.ConnToiQuote:{0}:{1}:{2}", Ex.Source, Ex.StackTrace, Ex.Message));
            }
        }

        void quoteCom_OnRecoverStatus(object sender, string Topic, RECOVER_STATUS status, uint RecoverCount)
        {
            try
            {
                // Only the END status matters here; other recovery statuses pass through without
                // action.
                if (status == RECOVER_STATUS.END)
                {
                    PublicVar.FillMsgLog(string.Format("結束回補[{0}]:{1}筆資料.", Topic, RecoverCount));
                    // Topics that were never registered at login are ignored. With seven
                    // foreign-market topics pending, only the seventh END empties the list and
                    // raises the login event.
                    if (RetrivedQuoteList.Contains(Topic))
                    {
                        RetrivedQuoteList.Remove(Topic);
                        if (RetrivedQuoteList.Count == 0)
                        {
                            this.eh(true);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog(string.Format("quoteCom_OnRecoverStatus:{0}:{1}:{2}", Ex.Source, Ex.StackTrace, Ex.Message));
            }
        }

        /// <summary>
        /// Returns as soon as one server connects and the login request is sent; login success
        /// itself arrives later through quoteCom_OnGetStatus.
        /// </summary>
        public void LoginToValidServer()
        {
            bool ConnSucc = false;
            try
            {
                if (alAddressList.Count <= 0)
                {
                    PublicVar.FillMsgLog("未設定報價伺服器,請檢查設定檔或洽詢系統管理人員!");
                    PublicVar.PopMessage("報價錯誤", "未設定報價伺服器,請檢查設定檔或洽詢系統管理人員!");
                    return;
                }
                for (int i = 0; i < alAddressList.Count; i++)
                {
                    // Addresses marked false by an earlier CONNECT_FAIL or DISCONNECTED are
                    // skipped in this pass.
                    if ((bool)alAddressAvalible[alAddressList[i].ToString()])
                    {
                        tsLastConnectTime = new TimeSpan(DateTime.Now.Ticks);
                        ConnToServer(alAddressList[i].ToString());
                        // Blocks the calling thread, polling every 300 ms. With
                        // ServerTimeOutSecond = 10 that is about 34 polls before this address is
                        // given up.
                        while (quoteCom.ComStatus != COM_STATUS.CONNECTED)
                        {
                            TimeSpan tsCurrent = new TimeSpan(DateTime.Now.Ticks);
                            // Duration makes the difference absolute, so the order of the
                            // subtraction does not matter.
                            if (tsLastConnectTime.Subtract(tsCurrent).Duration().TotalSeconds > PublicVar.ServerTimeOutSecond)
                            {
                                PublicVar.FillDebugLog("連線至報價伺服器[" + alAddressList[i].ToString() + "] TimeOut!");
                                break;
                            }
                            System.Threading.Thread.Sleep(300);
                        }
                        if (quoteCom.ComStatus == COM_STATUS.CONNECTED)
                        {
                            LoginToServer();
                            return;
                        }
                    }
                }
                // No address connected, so every address is marked available again and the next
                // attempt, such as a reconnect tick, starts over with the full list.
                if (!ConnSucc)
                {
                    foreach (String str in alAddressList)
                    {
                        alAddressAvalible[str] = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                PublicVar.FillMsgLog("iQuote.LoginToValidServer:" + Ex.Message);
            }
        }

        public void ConnToServer(String host)
        {
            try
            {
                UInt16 port;
                port = (UInt16)ZalnoDor.Properties.Settings.Default.QuotePort;
                // Handlers are detached before Dispose so that callbacks from the old instance
                // cannot reach this object once a new one is in place.
                if (quoteCom != null)
                {
                    quoteCom.OnRcvMessage -= new OnRcvMessage_EventHandler(quoteCom_OnRcvMessage);
                    quoteCom.OnGetStatus -= new OnGetStatus_EventHandler(quoteCom_OnGetStatus);
                    quoteCom.OnRecoverStatus -= new OnRecover_EvenHandler(quoteCom_OnRecoverStatus);
                    quoteCom.Dispose();
                    quoteCom = null;
                }
                quoteCom = Function._quotecom = new Intelligence.QuoteCom(host, port, "<QUOTE_SID>", "<QUOTE_TOKEN>");
                quoteCom.FQDebugLog = false;
                quoteCom.OnRcvMessage += new OnRcvMessage_EventHandler(quoteCom_OnRcvMessage);
                quoteCom.OnGetStatus += new OnGetStatus_EventHandler(quoteCom_OnGetStatus);
                quoteCom.OnRecoverStatus += new OnRecover_EvenHandler(quoteCom_OnRecoverStatus);
                // Sets the timeout start again just before Connect, so the wait in
                // LoginToValidServer counts from the actual connect request.
                tsLastConnectTime = new TimeSpan(DateTime.Now.Ticks);
                PublicVar.FillDebugLog("連線至報價伺服器:" + host);
                // Connect only starts the connection; the result arrives as a COM_STATUS through
                // quoteCom_OnGetStatus.
                quoteCom.Connect(quoteCom.Host, quoteCom.Port);
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog("iQuote.ConnToValidServer:" + Ex.Message);
            }
        }

        private void LoginToServer()
        {
            string AccessID = "<QUOTE_ACCESS_ID>", PassWord = "<QUOTE_PASSWORD>";
            // Builds the source id from the app version with the dots removed and the first
            // character dropped. For example, "1.2.3" becomes "123", then "23", giving "TDX23". A
            // version with no digits makes Substring throw, and the caller's catch handles it.
            quoteCom.SourceId = "TDX" + PublicVar.AppVer.Replace(".", "").Substring(1);
            quoteCom.Login(AccessID, PassWord, ' ');
            PublicVar.FillDebugLog("quoteCom.Login()");
        }
        #endregion

        #region iQuote_Event
        private void quoteCom_OnRcvMessage(object sender, Package.PackageBase package)
        {
            try
            {
                // All four DT groups forward to the same event; packages with any other DT are
                // dropped without notice.
                if (package.DT == 20020 || package.DT == 20021 ||
                    package.DT == 20080 || package.DT == 20026 ||
                    package.DT == 20022 || package.DT == 20082)
                {
                    if (eqcr != null)
                    {
                        eqcr(package);
                    }
                }
                else if (package.DT == 31001 || package.DT == 32001 || package.DT == 30026)
                {
                    if (eqcr != null)
                    {
                        eqcr(package);
                    }
                }
                else if (package.DT == 31026 || package.DT == 31011)
                {
                    if (eqcr != null)
                    {
                        eqcr(package);
                    }
                }
                else if (package.DT == 40020 || package.DT == 40080 || package.DT == 40026)
                {
                    if (eqcr != null)
                    {
                        eqcr(package);
                    }
                }
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog("iQuote.quoteCom_OnRcvMessage:" + Ex.Message);
            }
        }

        private void quoteCom_OnGetStatus(object sender, COM_STATUS staus, byte[] msg)
        {
            try
            {
                String strmsg = null;
                switch (staus)
                {
                    // Login succeeded, so the reconnect timer is no longer needed and is disposed
                    // here.
                    case COM_STATUS.LOGINED:
                        PublicVar.alInvalidQuoteServer.Clear();
                        if (this.reConnectTimer != null) { this.reConnectTimer.Dispose(); this.reConnectTimer = null; }

                        Hashtable htCommBaseList;
                        Hashtable htCopyCommBaseList;
                        // The commodity table is copied while it is locked, and a quote is
                        // requested for each entry in the copy.
                        lock (htCommBaseList = CommodityFunction.hsCommBaseList)
                        {
                            htCopyCommBaseList = new Hashtable(CommodityFunction.hsCommBaseList);

                            foreach (CommodityBase cb in htCopyCommBaseList.Values)
                            {
                                GlobalFunction.GetQuote(cb);
                            }
                        }
                        // The names registered here must match the topics that later arrive in
                        // quoteCom_OnRecoverStatus; the login event is raised only after all of
                        // them have ended recovery.
                        if (Variables.ShowForeignCommodity)
                        {
                            this.RetrivedQuoteList.Add("IDCSGX.xml");
                            this.RetrivedQuoteList.Add("IDCHKEX.xml");
                            this.RetrivedQuoteList.Add("IDCCME.xml");
                            this.RetrivedQuoteList.Add("IDCCBOT.xml");
                            this.RetrivedQuoteList.Add("IDCEURX.xml");
                            this.RetrivedQuoteList.Add("IDCCOMEX.xml");
                            this.RetrivedQuoteList.Add("IDCNYMEX.xml");
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.CSGX, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.HKEX, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.CME, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.CBOT, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.EUREX, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.COMX, MARKET_FLAG.RealTime);
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.NYMX, MARKET_FLAG.RealTime);
                        }
                        else
                        {
                            this.RetrivedQuoteList.Add("IDCEURX.xml");
                            quoteCom.RetriveQuoteList(MARKET_EXCHANGE.EUREX, MARKET_FLAG.RealTime);
                            // In this branch the login event is raised right away, without waiting
                            // for the EUREX recovery to end.
                            this.eh(true);
                        }
                        break;
                    case COM_STATUS.CONNECTED:
                        strmsg = this.encoding.GetString(msg) + " MyIP=" + this.quoteCom.MyIP;
                        PublicVar.FillMsgLog("Quote:" + strmsg);
                        Connected = true;
                        // Asks for the quote list as soon as the connection is up, before login
                        // completes.
                        quoteCom.RetriveQuoteList();
                        break;
                    case COM_STATUS.LOGIN_FAIL:
                        PublicVar.FillMsgLog("Quote.OM_STATUS.LOGIN_FAIL!");
                        PublicVar.PopMessage("行情錯誤", "登入失敗");
                        break;
                    case COM_STATUS.CONNECT_FAIL:
                        // Marks this host unavailable so that the next LoginToValidServer pass
                        // moves on to the following address.
                        if (alAddressAvalible.Contains((string)quoteCom.Host))
                        {
                            alAddressAvalible[(String)quoteCom.Host] = false;
                        }
                        strmsg = this.encoding.GetString(msg);
                        PublicVar.FillMsgLog("Quote.OM_STATUS.CONNECT_FAIL:" + strmsg);
                        PublicVar.PopMessage("行情錯誤", "連線失敗");
                        this.Connected = false;
                        this.eh(false);
                        break;
                    case COM_STATUS.DISCONNECTED:
                        try
                        {
                            if (alAddressAvalible.Contains((string)quoteCom.Host))
                            {
                                alAddressAvalible[(String)quoteCom.Host] = false;
                            }
                            strmsg = this.encoding.GetString(msg);
                            PublicVar.FillMsgLog("Quote:" + strmsg);
                            Connected = false;
                            DisConnected = true;

                            // A timer is created only when the system is enabled, auto-reconnect
                            // is on, no timer exists yet and ConnectDispose has not been called.
                            if (PublicVar.systemEnable && PublicVar.fn.AutoReConnect && this.reConnectTimer == null && !ConnDispose)
                            {
                                // The gap is in seconds and the timer takes milliseconds. A gap of
                                // 5 gives 5000 ms for both the first delay and the period.
                                long period = Convert.ToInt64(PublicVar.fn.AutoReConnectGap * 1000);
                                this.reConnectTimer = new System.Threading.Timer(new System.Threading.TimerCallback(reConnectTimer_Tick), null, period, period);
                            }
                            if (this.eh != null)
                            {
                                this.eh(false);
                            }
                        }
                        catch (Exception Ex)
                        {
                            PublicVar.FillDebugLog("Quote.COM_STATUS.DISCONNECTED:" + Ex.Message);
                        }
                        break;
                    case COM_STATUS.REQID:
                        // Reads the first 8 bytes of msg as the request id, in machine byte order.
                        Int64 RequestIndex = System.BitConverter.ToInt64(msg, 0);
                        PublicVar.FillMsgLog("Request Id BACK: " + RequestIndex + " Status=" + staus);
                        break;
                    case COM_STATUS.RETRIVE_QUOTELIST:
                        // Byte 0 is a flag and the remaining bytes are UTF-8 text; a flag of 1
                        // marks the end of a list.
                        strmsg = encoding.GetString(msg, 1, msg.Length - 1);
                        if (msg[0] == 1)
                        {
                            PublicVar.FillMsgLog(string.Format("結束回補:[{0}]", strmsg));
                        }
                        break;
                }
                // Runs after every status, including ones with no matching case, but is skipped if
                // an exception is thrown before it.
                quoteCom.Processed();
            }
            catch (Exception Ex)
            {
                PublicVar.FillDebugLog(string.Format("iQuote.onGetStatus:{0}:{1}:{2}", Ex.Source, Ex.StackTrace, Ex.Message));
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread once per period until the LOGINED handler disposes the
        /// timer.
        /// </summary>
        private void reConnectTimer_Tick(Object sender)
        {
            if (ConnDispose) return;
            // Because LoginToValidServer can block for the full timeout, a later tick may fire
            // while it still runs; that tick sees 1 and returns.
            if (System.Threading.Interlocked.CompareExchange(ref reConnectBusy, 1, 0) != 0) return;
            try
            {
                if (quoteCom.ComStatus != COM_STATUS.LOGINED)
                {
                    PublicVar.FillMsgLog("Quote:斷線重連!");
                    LoginToValidServer();
                }
            }
            finally
            {
                // Released in finally so that an exception inside the login attempt cannot leave
                // reconnects blocked for good.
                System.Threading.Interlocked.Exchange(ref reConnectBusy, 0);
            }
        }
        #endregion
    }
}
