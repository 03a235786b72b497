using System;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Runs one asynchronous service call and, by QueryRetryStrategy, sends it again when it fails
    /// for a passing reason (time-out, network, token); the final outcome goes to the completed
    /// handler given at construction.
    /// </summary>
    public class QueryRetry
    {
        private readonly string m_securityToken;
        private readonly Action m_attempt;
        private readonly EventHandler<AsyncCompletedEventArgs> m_completed;
        private int m_attempts;

        public QueryRetry(string securityToken, Action attempt, EventHandler<AsyncCompletedEventArgs> completed)
        {
            m_securityToken = securityToken;
            m_attempt = attempt;
            m_completed = completed;
            AskUserBeforeRetry = QueryRetryStrategy.Instance.AskUserBeforeRetry;
        }

        public QueryRetry(Action attempt, EventHandler<AsyncCompletedEventArgs> completed)
            : this(null, attempt, completed)
        {
        }

        public string Name { get; set; }

        public bool AskUserBeforeRetry { get; set; }

        public void Try()
        {
            m_attempts++;
            m_attempt();
        }

        /// <summary>
        /// The token each attempt sends.
        /// </summary>
        public string GetSecurityToken()
        {
            return m_securityToken;
        }

        public void CompletedAsyncAction(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null && QueryRetryStrategy.Instance.IsRetryable(e.Error))
            {
                QueryRetryStrategy.Instance.HandleFailure(Name, e.Error, m_attempts, AskUserBeforeRetry, Try, () => Complete(sender, e));
                return;
            }
            Complete(sender, e);
        }

        private void Complete(object sender, AsyncCompletedEventArgs e)
        {
            if (m_completed != null)
            {
                m_completed(sender, e);
            }
        }
    }
}
