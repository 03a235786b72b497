using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Video properties of a media; durations in 100-ns ticks.
    /// </summary>
    [DataContract]
    public class MediaProperties
    {
        [DataMember]
        public long Duration { get; set; }

        [DataMember]
        public long AverageTimePerFrame { get; set; }

        [DataMember]
        public int Width { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public double PixelAspectRatio { get; set; }
    }
}
