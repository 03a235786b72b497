using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Extended information of a scene (tracks, media) as the server sends it.
    /// </summary>
    [DataContract]
    public class SceneExtended
    {
    }
}
