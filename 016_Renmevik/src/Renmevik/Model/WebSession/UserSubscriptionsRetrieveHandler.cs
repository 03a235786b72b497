/*
 * Callback signature receiving the sender and a list of access entries.
 */
using System.Collections.Generic;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.WebSession
{
    public delegate void UserSubscriptionsRetrieveHandler(object sender, List<ChannelAndCollectionAccessInfo> subscriptions);
}
