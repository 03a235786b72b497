using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A group of items at one navigation level, with its label and count.
    /// </summary>
    [DataContract]
    public class NavigationGroup
    {
    }
}
