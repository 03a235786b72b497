/*
 * Callback signature reporting a failed subscriptions retrieval and its exception.
 */
using System;

namespace Renmevik.Model.WebSession
{
    public delegate void UserSubscriptionsRetrieveFailedHandler(object sender, Exception exception);
}
