/*
 * Contract for loading the user's channel and collection access list. Retrieve starts the load,
 * and its outcome is reported through either the retrieved event or the failed event.
 */
using System.Collections.Generic;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The channels and collections the signed-in user subscribes to.
    /// </summary>
    public interface IUserSubscriptions
    {
        event UserSubscriptionsRetrieveHandler UserSubscriptionsRetrieved;

        event UserSubscriptionsRetrieveFailedHandler UserSubscriptionsRetrieveFailed;

        bool IsRetrieved { get; }

        void Retrieve();

        List<ChannelAndCollectionAccessInfo> Subscriptions { get; }

        UserCollectionRights UserCollectionRightsOn(DCPReference collection);
    }
}
