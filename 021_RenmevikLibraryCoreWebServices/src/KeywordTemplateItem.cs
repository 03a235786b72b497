using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// One keyword of a keyword template.
    /// </summary>
    [DataContract]
    public class KeywordTemplateItem
    {
        [DataContract]
        public enum ValueListValidityEnum
        {
        }
    }
}
