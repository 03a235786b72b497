using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// The view model a presenter item gets as its extension.
	/// </summary>
	public interface IPresenterItemViewModel : IAggregatedObject, INotifyPropertyChanged
	{
		IPresenterItem PresenterItem { get; }
		DCPReference PresentContentReference { get; }
		bool IsSelected { get; set; }
	}
}
