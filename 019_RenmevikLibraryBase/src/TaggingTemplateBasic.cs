using System;
using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Basic information of a tagging template as the server lists it.
    /// </summary>
    [DataContract]
    public class TaggingTemplateBasic
    {
        /// <summary>
        /// The template's channel (pool) and id (kept in MatchId).
        /// </summary>
        [DataMember]
        public DCPReference Reference { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public DateTime CreatedDate { get; set; }
    }
}
