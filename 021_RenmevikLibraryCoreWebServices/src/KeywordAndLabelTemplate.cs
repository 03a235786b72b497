using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A keyword template with its label.
    /// </summary>
    [DataContract]
    public class KeywordAndLabelTemplate
    {
    }
}
