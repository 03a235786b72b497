/*
 * Searching and filtering offered both as bindable commands and as methods, each paired with a Can
 * check; searching in segments is separate, and the clear actions remove all filters or the
 * search.
 */
using System.Windows.Input;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A view model whose content can be searched.
	/// </summary>
	public interface ISearchViewModel
	{
		ICommand SearchCommand { get; }
		ICommand SearchInSegmentCommand { get; }
		ICommand ClearAllFilterCommand { get; }
		ICommand ClearSearchCommand { get; }
		string StringToSearch { get; }
		bool CanClearAllFilter { get; }
		bool CanClearSearch { get; }
		bool CanSearch(string stringToSearch);
		void Search(string stringToSearch);
		/// <summary>
		/// The FilterMask flags choose where to look: name, keyword or both.
		/// </summary>
		void Search(string stringToSearch, FilterMask filterMask);
		bool CanSearchInSegment(string stringToSearch);
		void SearchInSegment(string stringToSearch);
		void ClearAllFilter();
		void ClearSearch();
	}
}
