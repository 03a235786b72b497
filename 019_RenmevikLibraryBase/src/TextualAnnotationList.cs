using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The text annotations of an item.
    /// </summary>
    [CollectionDataContract]
    public class TextualAnnotationList : ListWithOwnership<TextualAnnotation>
    {
    }
}
