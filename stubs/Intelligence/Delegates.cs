// Stands in for the event delegates of the broker's quote connection (namespace Intelligence).
namespace Intelligence
{
    public delegate void OnRcvMessage_EventHandler(object sender, Package.PackageBase package);
    public delegate void OnGetStatus_EventHandler(object sender, COM_STATUS status, byte[] msg);
    public delegate void OnRecover_EvenHandler(object sender, string Topic, RECOVER_STATUS status, uint RecoverCount);
}
