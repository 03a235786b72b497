using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel.Presenter;
using Renmevik.Windows.Input;

namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// The Sport XXXViewModel has three jobs:
  /// 1. It encapsulates access to the XXX model and particularly its server model
  ///     by associating them. In this regard, it is a Decorator for the model.
  /// 2. It adds a ViewModel specificity such as state and ViewModel (ContextualMenu).
  /// 3. It joins the multiple inheritance ViewModels (system, tagging, packaging, selection, preview).
  /// </summary>
  public interface IPresenterItemTaggingTemplateViewModel
	: Renmevik.ViewModel.Presenter.IPresenterItemViewModel
  {
	/// <summary>
	/// The template model this view model wraps.
	/// </summary>
	IPresenterItemTaggingTemplate TaggingTemplate { get; }
  }
}
