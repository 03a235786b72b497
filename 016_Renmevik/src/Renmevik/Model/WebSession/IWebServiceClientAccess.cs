/*
 * Declares a public contract for fetching pool collection info by pool id list, index range and
 * security token. The info comes either blocking, as a returned array, or asynchronously, as the
 * same array type delivered through the Completed event.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    public interface IWebServiceClientAccess {
           
        PoolCollectionInfo[] GetPoolCollectionInfo(ContentPoolInfoServiceKind kind,
            long[] poolIdList, int startIndex, int endIndex, string securityToken);
        void GetPoolCollectionInfoAsync(ContentPoolInfoServiceKind kind, long[] poolIdList,
            int startIndex, int endIndex, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<PoolCollectionInfo[]>> GetPoolCollectionInfoCompleted;
    }
}
