namespace Renmevik.Library.Base
{
    /// <summary>
    /// A track of data recorded by a device; the file it is read from.
    /// </summary>
    public class DeviceTrackProperty
    {
        public string DataSource { get; set; }
    }
}
