using System;
using System.Diagnostics;

namespace Renmevik.Common
{
    public abstract class DisposableObject : IDisposable
    {
        /// <summary>
        /// Has this class been disposed? 
        /// </summary>
        protected bool m_disposed;

        /// <summary>
        /// Perform object-specific disposal.
        /// </summary>
        protected abstract void DisposeDerived();

        /// <summary>
        /// Finalizer. Always reports, since the object must be disposed explicitly and then not finalized
        /// </summary>
        ~DisposableObject()
        {
            // The finalizer always reports a trace message. Dispose calls SuppressFinalize, so it only runs for
            // objects that were never disposed.
            if (m_disposed)
            {
                Trace.WriteLine("~DisposableObject(): Object already disposed:" + GetType());
            }
            else
            {
                Trace.WriteLine("~DisposableObject(): Object has never been disposed:" + GetType() + ". Client must explicitly call Dispose() on all DisposableObject objects");
            }
        }

        /// <summary>
        /// Dispose the object
        /// </summary>
        public virtual void Dispose()
        {
            // Disposing twice throws, so owners must dispose exactly once.
            if (m_disposed)
            {
                throw new ObjectDisposedException("DisposableObject.Dispose(): Object already disposed:" + GetType());
            }
            DisposeDerived();
            // The flag is set only after DisposeDerived returns. If it throws, the object stays
            // undisposed and can be finalized later.
            m_disposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// If the given object is instance of IDisposable, it gets disposed calling Dispose() on it, otherwise no operation
        /// is performed.
        /// </summary>
        /// <param name="o"></param>
        public static void TryDispose(Object o)
        {
            if ((o is IDisposable) == false)
            {
                return;
            }
            IDisposable d = (IDisposable)o;
            d.Dispose();
        }
    }
}
