namespace Renmevik.Library
{
    /// <summary>
    /// Synchronization state of one document of an account: on the device, modified remotely.
    /// </summary>
    public class ItemLocalSynchInfo
    {
    }
}
