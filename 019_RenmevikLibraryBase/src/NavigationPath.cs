using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The navigation steps taken from the root of a navigation tree.
    /// </summary>
    [DataContract]
    public class NavigationPath
    {
    }
}
