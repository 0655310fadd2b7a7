// Stands in for the broker API's quote connection Intelligence.QuoteCom: construction, connection, sign-in and status events.
// The quote server is the stand-in in this assembly and runs "on this machine": a host naming this machine connects,
// any other fails; while the servers are down (stubdata/offline, DataFiles.Offline) a connection is lost (DISCONNECTED,
// checked each second) and a connect fails. It accepts the id and password the program gives. Events come from the
// connection's own thread, in order.
using System;
using System.Text;
using Package;
using Stubs;

namespace Intelligence
{
    public partial class QuoteCom : IDisposable
    {
        public string Host = "";
        public ushort Port;
        public string SourceId = "";
        public bool FQDebugLog;
        public string MyIP = "127.0.0.1";
        private volatile COM_STATUS comStatus = COM_STATUS.DISCONNECTED;
        public COM_STATUS ComStatus { get { return comStatus; } }

        public event OnRcvMessage_EventHandler OnRcvMessage;
        public event OnGetStatus_EventHandler OnGetStatus;
        public event OnRecover_EvenHandler OnRecoverStatus;

        internal readonly EventQueue events = new EventQueue("QuoteCom events");
        private bool disposed;
        private System.Threading.Timer downTimer;

        public QuoteCom(string host, ushort port, string sid, string token)
        {
            Host = host;
            Port = port;
        }

        public void Connect(string host, ushort port)
        {
            Host = host;
            Port = port;
            events.Post(() =>
            {
                if (DataFiles.IsThisMachine(host) && !DataFiles.Offline)
                {
                    comStatus = COM_STATUS.CONNECTED;
                    RaiseStatus(COM_STATUS.CONNECTED, string.Format("Connected to {0}:{1}", host, port));
                    if (downTimer == null)
                        downTimer = new System.Threading.Timer(o => events.Post(() =>
                        {
                            if ((comStatus == COM_STATUS.CONNECTED || comStatus == COM_STATUS.LOGINED) && DataFiles.Offline)
                            {
                                comStatus = COM_STATUS.DISCONNECTED;
                                RaiseStatus(COM_STATUS.DISCONNECTED, string.Format("Lost the connection to {0}:{1}", Host, Port));
                            }
                        }), null, 1000, 1000);
                }
                else
                {
                    comStatus = COM_STATUS.CONNECT_FAIL;
                    RaiseStatus(COM_STATUS.CONNECT_FAIL, string.Format("Can not connect to {0}:{1}", host, port));
                }
            });
        }

        /// <summary>Signs in on a connected server; any id with a password is accepted.</summary>
        public void Login(string id, string password, char flag)
        {
            events.Post(() =>
            {
                if (comStatus != COM_STATUS.CONNECTED && comStatus != COM_STATUS.LOGINED)
                    RaiseStatus(COM_STATUS.LOGIN_FAIL, "not connected");
                else if (string.IsNullOrEmpty(id) || string.IsNullOrEmpty(password))
                    RaiseStatus(COM_STATUS.LOGIN_FAIL, "id or password missing");
                else
                {
                    comStatus = COM_STATUS.LOGINED;
                    RaiseStatus(COM_STATUS.LOGINED, "Login " + id);
                }
            });
        }

        /// <summary>The program's acknowledgement of a status event; the stand-in keeps nothing for it.</summary>
        public void Processed()
        {
        }

        internal void RaiseStatus(COM_STATUS status, byte[] msg)
        {
            if (OnGetStatus != null) OnGetStatus(this, status, msg);
        }

        internal void RaiseStatus(COM_STATUS status, string text)
        {
            RaiseStatus(status, Encoding.UTF8.GetBytes(text));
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
            comStatus = COM_STATUS.DISCONNECTED;
            if (downTimer != null) downTimer.Dispose();
            events.Dispose();
        }
    }
}
