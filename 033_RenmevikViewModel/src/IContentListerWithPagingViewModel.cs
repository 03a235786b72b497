using System.ComponentModel;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A list of content retrieved page by page.
	/// </summary>
	public interface IContentListerWithPagingViewModel : INotifyPropertyChanged
	{
		bool HasContentData { get; }
		int ContentCount { get; }
		PagingViewModel PagingViewModel { get; set; }
		bool IsActivated { get; }
		bool IsRetrievingData { get; }
		void Activate(bool isActive);
		void DisplayContent();
		void Reset();
		void ClearContent();
	}
}
