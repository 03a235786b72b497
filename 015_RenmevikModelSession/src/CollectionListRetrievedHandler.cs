using System.Collections.Generic;

using Renmevik.LibraryCore.WebServices;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a collection list.
    /// </summary>
    /// <param name="collectionInfoList">The collection info list.</param>
    public delegate void CollectionListRetrievedHandler(IEnumerable<PoolCollectionInfo> collectionInfoList);
}
