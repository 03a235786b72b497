using System.Collections.Generic;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The tracks of a scene, one per recording device.
    /// </summary>
    public class DeviceTrackList : List<DeviceTrack>
    {
    }
}
