using System.Collections.Generic;

using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a navigation group list.
    /// </summary>
    public delegate void NavigationGroupListRetrievedHandler(IEnumerable<NavigationGroup> navigationGroupList, QueryToken queryToken);
}
