/*
 * Typed form of QueryRetry: the typed completed handler is wrapped in an untyped one that casts
 * the arguments back, so the base retry logic runs unchanged.
 */
using System;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// QueryRetry for a call with a result of type T.
    /// </summary>
    public class QueryRetry<T> : QueryRetry
    {
        public QueryRetry(string securityToken, Action attempt, EventHandler<AsyncCompletedEventArgs<T>> completed)
            : base(securityToken, attempt, completed == null ? null : (sender, e) => completed(sender, (AsyncCompletedEventArgs<T>)e))
        {
        }

        public QueryRetry(Action attempt, EventHandler<AsyncCompletedEventArgs<T>> completed)
            : this(null, attempt, completed)
        {
        }

        public void CompletedAsyncAction(object sender, AsyncCompletedEventArgs<T> e)
        {
            base.CompletedAsyncAction(sender, e);
        }
    }
}
