using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.Model.Presenter;



namespace Renmevik.ViewModel.Presenter
{
    /// <summary>
    /// View model for a playlist.
    /// </summary>
    public class PIPlaylistBaseViewModel : PresenterItemViewModelBase, IPresenterItemPlaylistBaseViewModel
    {

        #region Constructors / Destructors

        public PIPlaylistBaseViewModel()
        {
            // Playlists start expanded so their sections are visible at once.
            IsExpanded = true;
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
            // A non-IPlaylistBase argument leaves the field null, and the getters then return
            // null.
            m_playlistBase = aggregatingObject as IPlaylistBase;

            // PresenterItem and PlaylistBase share this field, so both are raised to refresh bound
            // views.
            RaisePropertyChanged("PresenterItem");
            RaisePropertyChanged("PlaylistBase");
        }

        /// <summary>
        /// Clones the model.
        /// </summary>
        public virtual IAggregatedObject Clone()
        {
            // The clone carries over no playlist; InitAggregate must be called on it separately.
            PIPlaylistBaseViewModel view = new PIPlaylistBaseViewModel();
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
            get { return m_playlistBase; }
        }

        /// <summary>
        /// Gets the content reference.
        /// </summary>
        /// <value>The content reference.</value>
        public Renmevik.Library.Base.DCPReference PresentContentReference
        {
            // Null when no playlist is wrapped, so callers must check before using the reference.
            get { return m_playlistBase == null ? null : m_playlistBase.ContentReference; }
        }

        #endregion


        #region IPIPlaylistBaseViewModel Members
        /// <summary>
        /// Gets the playlist base.
        /// </summary>
        /// <value>The playlist base.</value>
        public IPlaylistBase PlaylistBase
        {
            get { return m_playlistBase; }
        }
        #endregion

        #region Private Methods

        private void InitCommandBindings()
        {
        }

        #endregion

        private IPlaylistBase m_playlistBase;

    }
}
