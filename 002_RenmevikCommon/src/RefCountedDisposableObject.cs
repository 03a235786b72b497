/*
 * Shares one object among several owners: the count starts at 1, AddRef adds one atomically, and
 * each Dispose takes one off, so only the call that brings it to zero raises the disposing event,
 * runs the base disposal, then raises the disposed event.
 */
using System.Threading;

namespace Renmevik.Common
{
	public abstract class RefCountedDisposableObject : DisposableObject, IRefCountedDisposable
	{
		protected int m_refCount;

		public event RefCountedObjectDisposingHandler RefCountedObjectDisposing;
		public event RefCountedObjectDisposedHandler RefCountedObjectDisposed;

		public RefCountedDisposableObject()
		{
			m_refCount = 1;
		}

		public void AddRef()
		{
			Interlocked.Increment(ref this.m_refCount);
		}

		public override void Dispose()
		{
			int refCount = Interlocked.Decrement(ref this.m_refCount);

			// Dispose calls beyond the matching count push the count below zero and do nothing.
			if (refCount == 0)
			{
				if (this.RefCountedObjectDisposing != null)
				{
					this.RefCountedObjectDisposing(this);
				}

				base.Dispose();

				if (this.RefCountedObjectDisposed != null)
				{
					this.RefCountedObjectDisposed(this);
				}
			}
		}
	}
}
