using System;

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
        /// Finalizer. Always throws, since the object must be disposed explicitly and then not finalized
        /// </summary>
        ~DisposableObject()
        {
            // The finalizer always throws. Dispose calls SuppressFinalize, so it only runs for
            // objects that were never disposed.
            if (m_disposed)
            {
                throw new InvalidOperationException("~DisposableObject(): Object already disposed:" + GetType());
            }
            else
            {
                throw new InvalidOperationException("~DisposableObject(): Object has never been disposed:" + GetType() + ". Client must explicitly call Dispose() on all DisposableObject objects");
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
