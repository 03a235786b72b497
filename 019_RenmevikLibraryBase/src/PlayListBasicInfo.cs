using System;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Header of a playlist as the server lists it.
    /// </summary>
    [DataContract]
    public class PlayListBasicInfo
    {
        /// <summary>
        /// What the playlist items point to.
        /// </summary>
        [DataContract]
        public enum ItemKindEnum
        {
            [EnumMember]
            TARGET,
        }

        /// <summary>
        /// What kind of playlist this is.
        /// </summary>
        [DataContract]
        public enum KindEnum
        {
        }

        [DataMember]
        public long Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Thumbnail { get; set; }

        [DataMember]
        public DateTimeOffset CreationDate { get; set; }

        [DataMember]
        public DateTimeOffset ModifiedDate { get; set; }

        [DataMember]
        public int? ItemCount { get; set; }

        [DataMember]
        public ItemKindEnum ItemKind { get; set; }

        [DataMember]
        public long? PoolId { get; set; }
    }
}
