using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Basic information of a scene as the mobile device service lists it.
    /// </summary>
    [DataContract]
    public class MDSceneBasic
    {
    }
}
