using Renmevik.Common;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The page of a content list to retrieve: item indexes from 0, ItemPerPage to a page. The
	/// total is the lister's content count once it has content.
	/// </summary>
	public class PagingViewModel : BindableObject
	{
		private readonly IContentListerWithPagingViewModel m_lister;
		private readonly int m_itemPerPage;
		private long m_pageIndex;

		public PagingViewModel(IContentListerWithPagingViewModel lister, int itemPerPage)
		{
			m_lister = lister;
			m_itemPerPage = itemPerPage;
		}

		public int ItemPerPage
		{
			get { return m_itemPerPage; }
		}

		public PagingMode PagingMode { get; set; }

		public long FirstItemIndex
		{
			get { return m_pageIndex * m_itemPerPage; }
		}

		/// <summary>
		/// The last index the page can hold.
		/// </summary>
		public long MaxLastItemIndex
		{
			get { return FirstItemIndex + m_itemPerPage - 1; }
		}

		/// <summary>
		/// The last index of the page, within the items the lister has.
		/// </summary>
		public long LastItemIndex
		{
			get { return m_lister.HasContentData ? System.Math.Min(MaxLastItemIndex, FirstItemIndex + m_lister.ContentCount - 1) : MaxLastItemIndex; }
		}

		public void ResetPageIndexAndTotalItemCount()
		{
			m_pageIndex = 0;
			RaisePropertyChanged("FirstItemIndex");
		}

		/// <summary>
		/// True when a retrieved page is added to those shown rather than replacing them.
		/// </summary>
		public bool ShouldAddItems()
		{
			return PagingMode == PagingMode.PageUpDown && m_pageIndex > 0;
		}

		public void GoToFirstPage()
		{
			ResetPageIndexAndTotalItemCount();
			m_lister.DisplayContent();
		}
	}
}
