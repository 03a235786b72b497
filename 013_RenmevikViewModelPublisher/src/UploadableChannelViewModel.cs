/*
 * Wraps a channel's short info and an optional channel manager as an upload target. It owns a
 * collection lister built for the channel's id and the given service kind. The manager view model
 * is built on first read and kept. The collection lister gets its session through
 * InitSessionContext and loses it on dispose.
 */
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	public class UploadableChannelViewModel : DisposableViewModelBase, IUploadableChannelViewModel, IChannelManagerViewModelProvider
	{
		private readonly ContentPoolShortInfo m_info;
		private readonly IChannelManager m_channelManager;
		private readonly UploadableCollectionListerViewModel m_uploadableCollectionLister;
		private ChannelManagerViewModel m_channelManagerViewModel;

		public UploadableChannelViewModel(ContentPoolInfoServiceKind serviceKind, ContentPoolShortInfo info, IChannelManager channelManager)
		{
			m_info = info;
			m_channelManager = channelManager;
			// info must not be null; its Id fixes which channel's collections this lister keeps.
			m_uploadableCollectionLister = new UploadableCollectionListerViewModel(serviceKind, info.Id);
		}

		public long Id
		{
			get { return m_info.Id; }
		}

		public string Name
		{
			get { return m_info.Name; }
		}

		public bool IsTrialProxy
		{
			// A real channel, never a trial proxy.
			get { return false; }
		}

		/// <summary>
		/// The channel's manager: its status and the creation of its collections; null when the
		/// account has none for it.
		/// </summary>
		public IChannelManager ChannelManager
		{
			get { return m_channelManager; }
		}

		public IChannelManagerViewModel ChannelManagerViewModel
		{
			get
			{
				// Built once and reused; it stays null when no manager was given, since
				// m_channelManager is readonly.
				if (m_channelManagerViewModel == null && m_channelManager != null)
					m_channelManagerViewModel = new ChannelManagerViewModel(m_channelManager);
				return m_channelManagerViewModel;
			}
		}

		public IUploadableCollectionListerViewModel UploadableCollectionListViewModel
		{
			get { return m_uploadableCollectionLister; }
		}

		/// <summary>
		/// The same instance as UploadableCollectionListViewModel, with its concrete type.
		/// </summary>
		public UploadableCollectionListerViewModel UploadableCollectionLister
		{
			get { return m_uploadableCollectionLister; }
		}

		/// <summary>
		/// The channel's collections are retrieved in the given session.
		/// </summary>
		public void InitSessionContext(ISessionContext sessionContext)
		{
			m_uploadableCollectionLister.InitPresenterContext(sessionContext);
		}

		protected override void DisposeDerived()
		{
			// Passing null unhooks the retriever's events and drops the session, so no later
			// retrieval result reaches the lister.
			m_uploadableCollectionLister.InitPresenterContext(null);
		}
	}
}
