using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A recorded audio comment attached to an item.
    /// </summary>
    [DataContract]
    public class AudioComment
    {
        /// <summary>
        /// The recorded sound file.
        /// </summary>
        public string MediaPath { get; set; }
    }
}
