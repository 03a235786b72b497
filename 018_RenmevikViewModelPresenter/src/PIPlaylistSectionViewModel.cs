using Renmevik.Library;
using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.Model.Presenter;




namespace Renmevik.ViewModel.Presenter
{
    /// <summary>
    /// View model for a playlist section.
    /// </summary>
    public class PIPlaylistSectionViewModel : PresenterItemViewModelBase, IPresenterItemPlaylistSectionVievModel
    {
        #region Constructors / Destructors

        public PIPlaylistSectionViewModel()
        {
            // Sections start expanded so their children are visible as soon as the view binds.
            IsExpanded = true;

            // load the commands 
            InitCommandBindings();
        }

        #endregion

        #region IAggregatedObject Members

        /// <summary>
        /// Initializes the aggregated object.
        /// </summary>
        /// <param name="aggregatingObject">The aggregating object.</param>
        public virtual void InitAggregate(object aggregatingObject)
        {
            // The cast yields null when the argument is not an IPlaylistSection, so every getter
            // below must tolerate an unset section.
            m_playlistSection = aggregatingObject as IPlaylistSection;

            // Both names are raised because PresenterItem and PlaylistSection read the same field
            // and bound views must refresh each.
            RaisePropertyChanged("PresenterItem");
            RaisePropertyChanged("PlaylistSection");
        }

        /// <summary>
        /// Clones the model.
        /// </summary>
        public virtual IAggregatedObject Clone()
        {
            // The copy starts with no wrapped section; the caller has to run InitAggregate on it
            // before it shows any content.
            PIPlaylistSectionViewModel view = new PIPlaylistSectionViewModel();
            return view;
        }

        #endregion

        #region IPresenterItemViewModel Members

        /// <summary>
        /// Gets the presenter item wrapped by this instance.
        /// </summary>
        /// <value>The presenter item.</value>
        public IPresenterItem PresenterItem
        {
            get { return m_playlistSection; }
        }

        /// <summary>
        /// Gets the content reference.
        /// </summary>
        /// <value>The content reference.</value>
        public Renmevik.Library.Base.DCPReference PresentContentReference
        {
            // Without a wrapped section there is no content reference, so null is returned rather
            // than throwing.
            get { return m_playlistSection == null ? null : m_playlistSection.ContentReference; }
        }

        #endregion

        #region IPIPlaylistSectionViewModel Members

        /// <summary>
        /// Gets the playlist section.
        /// </summary>
        /// <value>The playlist section.</value>
        public IPlaylistSection PlaylistSection
        {
            get { return m_playlistSection; }
        }
        #endregion

        #region Private Methods

        private void InitCommandBindings()
        {
        }

        #endregion

        private IPlaylistSection m_playlistSection;
    }
}
