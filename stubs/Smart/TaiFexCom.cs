// Stands in for the broker API's trade connection Smart.TaiFexCom: construction, connection, status events and sign-in.
// The trade server it talks to is the stand-in in this assembly; it runs "on this machine", so a host that names
// this machine connects and any other host fails; while the servers are down (stubdata/offline, DataFiles.Offline) a
// connection is lost (CONNECT_LOST, checked each second) and a connect fails. Events come from the connection's own thread, in order.
using System;
using System.Collections.Generic;
using System.Text;
using Intelligence;
using Package;
using Stubs;

namespace Smart
{
    public partial class TaiFexCom : IDisposable
    {
        public bool AutoSubReport;
        public bool AutoRetriveProductInfo;
        public bool AutoRedirectPushLogin;
        public bool AutoSubReportForeign;
        public int LoginTimeout = 5000;
        public string ServerHost = "";
        public string ServerHost2 = "";
        public ushort ServerPort;
        public ushort ServerPort2;
        public int ConnectTimeout = 5000;
        public string MyIP = "127.0.0.1";

        public event OnRcvMessage_EventHandler OnRcvMessage;
        public event OnGetStatus_EventHandler OnGetStatus;
        public event OnRcvServerTime_EventHandler OnRcvServerTime;
        public event OnRecover_EvenHandler OnRecoverStatus;

        internal readonly EventQueue events = new EventQueue("TaiFexCom events");
        private volatile bool connected;
        private bool disposed;
        private System.Threading.Timer serverTimeTimer;
        private LoginForm loginForm;
        // The logins of this connection (the first one signed in with ShowLogin, the others with LoginDirect),
        // keyed by their EncryID, as GetAccountList hands them out.
        private readonly Dictionary<string, P001503> accountList = new Dictionary<string, P001503>();
        private char mainLoginType = ' ';

        public TaiFexCom(string host, ushort port, string terminalType)
        {
            ServerHost = host;
            ServerPort = port;
        }

        public void Connect(string host, ushort port, int timeoutMs)
        {
            ServerHost = host;
            ServerPort = port;
            ConnectTimeout = timeoutMs;
            events.Post(() =>
            {
                if (DataFiles.IsThisMachine(host) && !DataFiles.Offline)
                {
                    connected = true;
                    RaiseStatus(COM_STATUS.CONNECT_READY, string.Format("Connected to {0}:{1}", host, port));
                    if (serverTimeTimer == null)
                        serverTimeTimer = new System.Threading.Timer(o => events.Post(() =>
                        {
                            if (connected && DataFiles.Offline)
                            {
                                connected = false;
                                RaiseStatus(COM_STATUS.CONNECT_LOST, string.Format("Lost the connection to {0}:{1}", ServerHost, ServerPort));
                            }
                            if (connected && OnRcvServerTime != null) OnRcvServerTime(this, DateTime.Now, 0);
                        }), null, 0, 1000);
                }
                else
                {
                    connected = false;
                    RaiseStatus(COM_STATUS.CONNECT_FAIL, string.Format("Can not connect to {0}:{1}", host, port));
                }
            });
        }

        /// <summary>Shows the sign-in window; it signs in when its id and password are right and stays open otherwise.</summary>
        public void ShowLogin()
        {
            if (loginForm == null || loginForm.IsDisposed)
                loginForm = new LoginForm(this);
            loginForm.Show();
            loginForm.Activate();
        }

        /// <summary>Signs in the main login (the sign-in window's). A wrong id or password answers EXCHANGE_LOGIN_FAIL.</summary>
        internal bool SignIn(string id, string password, out string error)
        {
            if (!connected) { error = "尚未連線到交易主機"; events.Post(() => RaiseStatus(COM_STATUS.EXCHANGE_LOGIN_FAIL, "尚未連線到交易主機")); return false; }
            P001503 p1503 = AccountBook.SignIn(id, password, out error);
            if (p1503 == null)
            {
                string reason = error;
                events.Post(() => RaiseStatus(COM_STATUS.EXCHANGE_LOGIN_FAIL, reason));
                return false;
            }
            lock (accountList)
            {
                accountList.Remove(p1503.EncryID);
                Dictionary<string, P001503> others = new Dictionary<string, P001503>(accountList);
                accountList.Clear();
                accountList.Add(p1503.EncryID, p1503);
                foreach (KeyValuePair<string, P001503> pair in others) accountList.Add(pair.Key, pair.Value);
            }
            mainLoginType = p1503.LoginType;
            events.Post(() => SendLogin(p1503, true));
            return true;
        }

        /// <summary>The account list, then (for the main login) EXCHANGE_LOGIN_READY and the product files, then each account's report recovery.</summary>
        private void SendLogin(P001503 p1503, bool mainLogin)
        {
            RaiseMessage(p1503);
            if (mainLogin)
            {
                RaiseStatus(COM_STATUS.EXCHANGE_LOGIN_READY, "登入成功 " + p1503.Name);
                if (AutoRetriveProductInfo)
                {
                    ProductCatalogue catalogue = ProductCatalogue.Default;
                    RaiseRecover("ProductBase.Sv", RECOVER_STATUS.BEGIN, 0);
                    RaiseRecover("ProductBase.Sv", RECOVER_STATUS.RECOVER_END, (uint)catalogue.Products.Count);
                    RaiseRecover("ProductBaseSv1802.xml", RECOVER_STATUS.BEGIN, 0);
                    RaiseRecover("ProductBaseSv1802.xml", RECOVER_STATUS.RECOVER_END, (uint)catalogue.ContractCount);
                }
            }
            foreach (P001503_2 account in p1503.p001503_2)
            {
                // The topic is company-account, with -trader for trader logins; the foreign one ends with "F".
                string topic = account.BrokeId.Trim() + "-" + account.Account.Trim();
                if (p1503.LoginType != 'A') topic += "-" + account.TRADER.Trim();
                if (AutoSubReport)
                {
                    RaiseRecover(topic, RECOVER_STATUS.BEGIN, 0);
                    RaiseRecover(topic, RECOVER_STATUS.RECOVER_END, ReplayReports(account, false));
                }
                if (AutoSubReportForeign)
                {
                    RaiseRecover(topic + "F", RECOVER_STATUS.BEGIN, 0);
                    RaiseRecover(topic + "F", RECOVER_STATUS.RECOVER_END, ReplayReports(account, true));
                }
            }
        }

        /// <summary>Signs in again every login of this connection, as after a reconnect.</summary>
        public void ReDoLogin()
        {
            List<P001503> logins;
            lock (accountList) logins = new List<P001503>(accountList.Values);
            for (int i = 0; i < logins.Count; i++)
            {
                P001503 p1503 = logins[i];
                bool mainLogin = i == 0;
                events.Post(() => { if (connected) SendLogin(p1503, mainLogin); });
            }
        }

        /// <summary>
        /// Signs in further logins without the window: "id,,pwd" or several as "id,,pwd|id2,,pwd2". Each one answers
        /// its account list package 1503; a wrong id or password answers a 1503 with a nonzero Code. 0 when all signed in.
        /// </summary>
        public int LoginDirect(string host, ushort port, string idAndPassword)
        {
            int failed = 0;
            bool reachable = connected && DataFiles.IsThisMachine(host);
            foreach (string entry in (idAndPassword ?? "").Split('|'))
            {
                if (entry.Trim().Length == 0) continue;
                string[] parts = entry.Split(',');
                string id = parts[0].Trim();
                string password = parts.Length > 2 ? parts[2] : (parts.Length > 1 ? parts[1] : "");
                string error;
                P001503 p1503 = reachable ? AccountBook.SignIn(id, password, out error) : null;
                if (p1503 == null)
                {
                    failed++;
                    P001503 refused = new P001503();
                    refused.Code = 1;
                    refused.ID = id;
                    refused.LoginType = mainLoginType;
                    refused.EncryID = AccountBook.KeyOf(id);
                    events.Post(() => RaiseMessage(refused));
                    continue;
                }
                lock (accountList) accountList[p1503.EncryID] = p1503;
                events.Post(() => SendLogin(p1503, false));
            }
            return failed == 0 ? 0 : -1;
        }

        public Dictionary<string, P001503> GetAccountList()
        {
            return accountList;
        }

        /// <summary>The login id behind an EncryID the server handed out ("" for an unknown key).</summary>
        public string GetReadID(string appKey, string encryptedId)
        {
            return AccountBook.IdOfKey(encryptedId);
        }

        /// <summary>The certificate state of a login id; an id with no certificate on file has none usable.</summary>
        public CERT_STATUS CheckCaSignApi(string id)
        {
            LoginAccount login = string.IsNullOrEmpty(id) ? null : AccountBook.Find(id);
            return login == null ? CERT_STATUS.CA_FAILURE : login.Cert;
        }

        internal void RaiseStatus(COM_STATUS status, string text)
        {
            if (OnGetStatus != null) OnGetStatus(this, status, Encoding.UTF8.GetBytes(text));
        }

        internal void RaiseMessage(PackageBase package)
        {
            if (OnRcvMessage != null) OnRcvMessage(this, package);
        }

        internal void RaiseRecover(string topic, RECOVER_STATUS status, uint count)
        {
            if (OnRecoverStatus != null) OnRecoverStatus(this, topic, status, count);
        }

        public void Dispose()
        {
            if (disposed) return;
            disposed = true;
            connected = false;
            if (serverTimeTimer != null) serverTimeTimer.Dispose();
            events.Dispose();
            if (loginForm != null && !loginForm.IsDisposed)
            {
                LoginForm form = loginForm;
                loginForm = null;
                form.CloseQuietly();
            }
        }
    }
}
