using System;
using System.Collections.Generic;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// One device's track of a scene: its kind (Guid.Empty for video), id, media and offset on the scene timeline.
    /// </summary>
    public class DeviceTrack
    {
        public Guid Kind { get; set; }

        public int TrackId { get; set; }

        public List<TrimmedMedia> MediaList { get; set; }

        public TimeSpan SynchOffset { get; set; }
    }
}
