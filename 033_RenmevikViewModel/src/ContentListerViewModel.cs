/*
 * Base for listers that load their content whole, tracking whether the list is shown and whether
 * it is busy.
 */
namespace Renmevik.ViewModel
{
	/// <summary>
	/// A list of content shown whole, retrieved while it is active.
	/// </summary>
	public abstract class ContentListerViewModel : ViewModelBase
	{
		private bool m_isActivated;
		private bool m_isRetrievingData;

		public abstract bool HasContentData { get; }
		public abstract int ContentCount { get; }
		public abstract void DisplayContent();
		public abstract void Reset();
		public abstract void ClearContent();

		public bool IsActivated
		{
			get { return m_isActivated; }
		}

		public virtual void Activate(bool isActive)
		{
			// Raises IsActivated on every call, even when unchanged, and does not call
			// DisplayContent itself.
			m_isActivated = isActive;
			RaisePropertyChanged("IsActivated");
		}

		public bool IsRetrievingData
		{
			get { return m_isRetrievingData; }
			protected set
			{
				// Equal values return early, so no event fires.
				if (m_isRetrievingData == value)
					return;
				m_isRetrievingData = value;
				RaisePropertyChanged("IsRetrievingData");
			}
		}
	}
}
