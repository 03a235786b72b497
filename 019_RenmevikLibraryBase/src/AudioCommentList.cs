using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The audio comments of an item.
    /// </summary>
    [CollectionDataContract]
    public class AudioCommentList : ListWithOwnership<AudioComment>
    {
    }
}
