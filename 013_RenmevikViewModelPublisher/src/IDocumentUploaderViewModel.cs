/*
 * A medialess publisher view model whose source is a write-only presenter item match.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Publisher
{
	public interface IDocumentUploaderViewModel : IMedialessPublisherViewModel
	{
		IPresenterItemMatch SourceDocument { set; }
	}
}
