using Renmevik.Library;
using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.Model.Presenter;



namespace Renmevik.ViewModel.Presenter
{
    /// <summary>
    /// View model for a playlist sector.
    /// </summary>
    public class PIPlaylistSectorViewModel : PresenterItemViewModelBase, IPresenterItemPlaylistSectorViewModel
    {
        #region Constructors / Destructors

        public PIPlaylistSectorViewModel()
        {
            // Sectors start expanded, like the other playlist items.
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
            // A non-IPlaylistSector argument leaves the field null, which the getters below treat
            // as "not yet initialized".
            m_playlistSector = aggregatingObject as IPlaylistSector;

            // PresenterItem, Sector and PlaylistSector all return this field; only two of them are
            // raised here, so a view bound to Sector is not told of the change.
            RaisePropertyChanged("PresenterItem");
            RaisePropertyChanged("PlaylistSector");
        }

        /// <summary>
        /// Clones the model.
        /// </summary>
        public virtual IAggregatedObject Clone()
        {
            // The clone wraps no sector until InitAggregate is called on it.
            PIPlaylistSectorViewModel view = new PIPlaylistSectorViewModel();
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
            get { return m_playlistSector; }
        }

        /// <summary>
        /// Gets the content reference.
        /// </summary>
        /// <value>The content reference.</value>
        public Renmevik.Library.Base.DCPReference PresentContentReference
        {
            // Null when no sector is wrapped, matching the other presenter item view models.
            get { return m_playlistSector == null ? null : m_playlistSector.ContentReference; }
        }

        #endregion

        #region IPresenterItemSectorViewModel Members

        /// <summary>
        /// Gets the sector.
        /// </summary>
        /// <value>The sector.</value>
        public IPresenterItemSector Sector
        {
            get { return m_playlistSector; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is duration not zero.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is duration not zero; otherwise, <c>false</c>.
        /// </value>
        public bool IsDurationNotZero
        {
            // With no sector the duration is reported as non-zero, so an uninitialized item is not
            // shown or handled as empty.
            get { return m_playlistSector == null ? true : m_playlistSector.IsDurationNotZero; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is annotatable.
        /// </summary>
        /// <value><c>true</c> if this instance is annotatable; otherwise, <c>false</c>.</value>
        public bool IsAnnotatable
        {
            // Sectors in a playlist never accept annotations, whatever the wrapped sector is.
            get { return false; }
        }

        #endregion

        #region IPIPlaylistSectorViewModel Members

        /// <summary>
        /// Gets the playlist sector.
        /// </summary>
        /// <value>The playlist sector.</value>
        public IPlaylistSector PlaylistSector
        {
            get { return m_playlistSector; }
        }
        #endregion

        #region Private Methods

        private void InitCommandBindings()
        {
        }

        #endregion

        private IPlaylistSector m_playlistSector;
    }
}
