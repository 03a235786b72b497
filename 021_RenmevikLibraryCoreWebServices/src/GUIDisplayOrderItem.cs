using System.Runtime.Serialization;

namespace Renmevik.LibraryCore.WebServices
{
    /// <summary>
    /// One entry of the display order of the uploader's screens.
    /// </summary>
    [DataContract]
    public class GUIDisplayOrderItem
    {
    }
}
