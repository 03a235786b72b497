using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Reads the user's subscriptions from the service.
    /// </summary>
    public interface IUserSubscriptionsDataRetriever
    {
        event UserSubscriptionsRetrievedHandler UserSubscriptionsRetrieved;

        event DataAccessorErrorHandler UserSubscriptionsError;

        void RetrieveUserSubscriptions(ISessionManager sessionManager);
    }
}
