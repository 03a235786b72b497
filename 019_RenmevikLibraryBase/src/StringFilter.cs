using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A filter on a text.
    /// </summary>
    [DataContract]
    public class StringFilter
    {
    }
}
