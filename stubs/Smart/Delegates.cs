// Stands in for the event delegates and the symbol record of the broker's trade connection (namespace Smart).
using System;

namespace Smart
{
    public delegate void OnRcvMessage_EventHandler(object sender, Package.PackageBase package);
    public delegate void OnGetStatus_EventHandler(object sender, Intelligence.COM_STATUS status, byte[] msg);
    public delegate void OnRcvServerTime_EventHandler(object sender, DateTime serverTime, int ConnQuality);
    public delegate void OnRecover_EvenHandler(object sender, string Topic, Intelligence.RECOVER_STATUS status, uint RecoverCount);

    /// <summary>The parts of a spread symbol as AnalysisFSymbol takes them apart.</summary>
    public class TBasicSymbol
    {
        public string ComID = "";
        public string ComYM = "";
        public string ComYM2 = "";
    }
}
