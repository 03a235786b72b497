using System;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A view model that releases what it holds once, when disposed; a second Dispose does nothing.
	/// </summary>
	public abstract class DisposableViewModelBase : ViewModelBase, IDisposable
	{
		private bool m_disposed;

		/// <summary>
		/// Releases what the derived view model holds; overrides call the base.
		/// </summary>
		protected virtual void DisposeDerived()
		{
		}

		public void Dispose()
		{
			if (m_disposed) return;
			DisposeDerived();
			m_disposed = true;
			GC.SuppressFinalize(this);
		}
	}
}
