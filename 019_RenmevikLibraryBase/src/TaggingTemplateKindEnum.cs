using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Kind of tagging template.
    /// </summary>
    [DataContract]
    public enum TaggingTemplateKindEnum
    {
        [EnumMember]
        Standard,

        [EnumMember]
        Team,
    }
}
