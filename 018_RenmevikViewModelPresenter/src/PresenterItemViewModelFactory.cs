using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Presenter
{
    /// <summary>
    /// The class is used to create view models based on presenter items that
    /// are bound to visual elements and assigned a layout.
    /// </summary>
    public class PresenterItemViewModelFactory : IPresenterItemExtensionFactory
    {
        #region IPresenterItemExtensionFactory interface impl.

        /// <summary>
        /// Create a view model based on a presenter item.
        /// </summary>
        /// <param name="presenterItem">presenter item that is the basis for the
        /// view model</param>
        /// <returns>a new view model that can be used to bind to visual
        /// elements</returns>
        public IAggregatedObject CreateExtension(IPresenterItem presenterItem)
        {
            // The order of the type tests matters when an item implements several interfaces; the
            // first match wins.
            if (presenterItem is IPresenterItemMatch)
			{
                IPresenterItemMatchViewModel viewModel;

                // The web or local variant is chosen once, from the context at creation;
                // PresenterContext must not be null.
                if (presenterItem.PresenterContext.IsWeb)
                {
                    viewModel = new WebPIMatchViewModel();
                }
                else
                {
                    viewModel = new LocalPIMatchViewModel();
                }

				return viewModel;
			}

			else if (presenterItem is IPresenterItemScene)
			{
				// Scenes have no web or local variant.
				IPresenterItemSceneViewModel viewModel = new PISceneViewModel();
				return viewModel;
			}

			else if (presenterItem is IPresenterItemSegment)
			{
				IPresenterItemSegmentViewModel viewModel;
                if (presenterItem.PresenterContext.IsWeb)
                {
                    viewModel = new WebPISegmentViewModel();
                }
                else
                {
                    viewModel = new LocalPISegmentViewModel();
                }
				return viewModel;
			}

			else if(presenterItem is IPlaylistBase)
			{
				IPresenterItemPlaylistBaseViewModel viewModel =
					new PIPlaylistBaseViewModel();
				return viewModel;
			}

			else if(presenterItem is IPlaylistSection)
			{
				IPresenterItemPlaylistSectionVievModel viewModel =
					new PIPlaylistSectionViewModel();
				return viewModel;
			}

			else if(presenterItem is IPlaylistSector)
			{
				IPresenterItemPlaylistSectorViewModel viewModel =
					new PIPlaylistSectorViewModel();
				return viewModel;
			}

			else if(presenterItem is IPresenterItemChannel)
			{
				IPresenterItemChannelViewModel viewModel =
					new PIChannelViewModel();
				return viewModel;
			}
			else if (presenterItem is IPresenterItemCollection)
			{
				IPresenterItemCollectionViewModel viewModel =
                    new PICollectionViewModel();
				return viewModel;
			}
			else
				return null;
        }

        #endregion
    }
}
