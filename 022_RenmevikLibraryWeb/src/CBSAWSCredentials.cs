using System.Runtime.Serialization;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// Temporary storage credentials the server gives with an upload context.
    /// </summary>
    [DataContract]
    public class CBSAWSCredentials
    {
    }
}
