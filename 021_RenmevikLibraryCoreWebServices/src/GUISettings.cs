using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// Display settings of the uploader.
    /// </summary>
    [DataContract]
    public class GUISettings
    {
    }
}
