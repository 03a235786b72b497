/*
 * A medialess publisher view model whose source is a write-only presenter tagging template.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Publisher
{
	public interface ITaggingTemplatePublisherViewModel : IMedialessPublisherViewModel
	{
		IPresenterItemTaggingTemplate SourceTaggingTemplate { set; }
	}
}
