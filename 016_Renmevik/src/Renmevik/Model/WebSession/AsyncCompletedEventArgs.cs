using System;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The outcome of an asynchronous service call, with its typed result.
    /// </summary>
    public class AsyncCompletedEventArgs<T> : System.ComponentModel.AsyncCompletedEventArgs
    {
        private readonly T m_result;

        public AsyncCompletedEventArgs(T result, bool cancelled, object userState)
            : base(null, cancelled, userState)
        {
            m_result = result;
        }

        public AsyncCompletedEventArgs(Exception error, bool cancelled, object userState)
            : base(error, cancelled, userState)
        {
        }

        public AsyncCompletedEventArgs(T result, bool cancelled)
            : this(result, cancelled, null)
        {
        }

        public AsyncCompletedEventArgs(Exception error, bool cancelled)
            : this(error, cancelled, null)
        {
        }

        public AsyncCompletedEventArgs(Exception error)
            : this(error, false, null)
        {
        }

        /// <summary>
        /// Throws the call's error, wrapped, when the call failed or was cancelled.
        /// </summary>
        public T Result
        {
            get
            {
                RaiseExceptionIfNecessary();
                return m_result;
            }
        }
    }
}
