using Renmevik.Common;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Presenter;
using Renmevik.Windows.Input;

namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// The XXXViewModel has three jobs:
  /// 1. It encapsulates access to the XXX model and particularly its server model
  ///     by associating them. In this regard, it is a Decorator for the model.
  /// 2. It adds a ViewModel specificity such as state (Selected) and ViewModel (ContextualMenu).
  /// 3. It joins the multiple inheritance ViewModels (system, tagging, packaging, selection, preview).
  /// </summary>
  public interface IPresenterItemSegmentViewModel
	: Renmevik.ViewModel.Presenter.IPresenterItemSegmentViewModel
  {
    /// <summary>
    /// Adds a favorite flag that can be both read and written, on top of the base segment view
    /// model.
    /// </summary>
    bool IsFavorite
    {
      get;
      set;
    }

	/// <summary>
	/// Read-only text listing the segment's keywords, ready for display.
	/// </summary>
	string KeywordListForDisplay
	{
	  get;
	}
  }
}
