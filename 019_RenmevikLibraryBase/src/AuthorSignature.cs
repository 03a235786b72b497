using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Who wrote an annotation, and when.
    /// </summary>
    [DataContract]
    public class AuthorSignature
    {
    }
}
