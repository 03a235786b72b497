using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A text annotation attached to an item.
    /// </summary>
    [DataContract]
    public class TextualAnnotation
    {
    }
}
