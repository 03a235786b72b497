/*
 * Callback signature receiving only an enumerable of access entries, without sender.
 */
using System.Collections.Generic;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.WebSession
{
    public delegate void UserSubscriptionsRetrievedHandler(IEnumerable<ChannelAndCollectionAccessInfo> subscriptions);
}
