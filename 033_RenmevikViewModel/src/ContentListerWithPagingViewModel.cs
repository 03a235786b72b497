using Renmevik.Model.Session;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A list of content retrieved page by page while it is active.
	/// </summary>
	public abstract class ContentListerWithPagingViewModel : ViewModelBase, IContentListerWithPagingViewModel
	{
		private PagingViewModel m_pagingViewModel;
		private bool m_isActivated;
		private bool m_isRetrievingData;

		public abstract bool HasContentData { get; }
		public abstract int ContentCount { get; }
		public abstract void DisplayContent();
		public abstract void Reset();
		public abstract void ClearContent();

		public PagingViewModel PagingViewModel
		{
			get { return m_pagingViewModel; }
			set
			{
				m_pagingViewModel = value;
				RaisePropertyChanged("PagingViewModel");
			}
		}

		public bool IsActivated
		{
			get { return m_isActivated; }
		}

		/// <summary>
		/// Shown, the list loads its content.
		/// </summary>
		public void Activate(bool isActive)
		{
			m_isActivated = isActive;
			RaisePropertyChanged("IsActivated");
			if (isActive) DisplayContent();
		}

		public bool IsRetrievingData
		{
			get { return m_isRetrievingData; }
		}

		/// <summary>
		/// The freeze context names the retrieval; a lister freezes only itself, through
		/// IsRetrievingData.
		/// </summary>
		protected void SetRetrievingData(bool isRetrievingData, FreezeContext freezeContext)
		{
			m_isRetrievingData = isRetrievingData;
			RaisePropertyChanged("IsRetrievingData");
		}
	}
}
