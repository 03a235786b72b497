using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A navigation tree: the levels a user browses content by.
    /// </summary>
    [DataContract]
    public class NavigationTreeDefinition
    {
    }
}
