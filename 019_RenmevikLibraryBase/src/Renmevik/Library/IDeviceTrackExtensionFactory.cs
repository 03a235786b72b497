namespace Renmevik.Library
{
    /// <summary>
    /// Creates the extensions attached to the device tracks of a document.
    /// </summary>
    public interface IDeviceTrackExtensionFactory
    {
    }
}
