using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// A content pool (channel) as the mobile device service describes it.
    /// </summary>
    [DataContract]
    public class MDContentPoolInfo
    {
    }
}
