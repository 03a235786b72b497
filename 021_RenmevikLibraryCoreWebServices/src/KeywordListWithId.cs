using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// The keywords of one item (a segment), with the item's id, as the service sends them.
    /// </summary>
    [DataContract]
    public class KeywordListWithId
    {
    }
}
