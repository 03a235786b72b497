/*
 * Derives an upload destination from the channel lister it creates. When the lister's
 * SelectedChannel changes, it moves its subscriptions to that channel's collection lister and
 * manager view model, then recomputes the destination collection. SetDefaultDestination stores a
 * fallback collection id and chooses the channel by setting the lister's SelectedChannelId.
 * CanUploadTo and DestinationCollection are raised again whenever the manager or the collection
 * list reports a relevant change.
 */
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The destination is the channel selected in the channel lister and, in it, the default
	/// collection, or else the channel's first one.
	/// </summary>
	public class UploadDestinationViewModel : ViewModelBase, IUploadDestinationViewModel
	{
		private readonly UploadableChannelListerViewModel m_channelListerViewModel;
		private IUploadableChannelViewModel m_destinationChannel;
		private IUploadableCollectionViewModel m_destinationCollection;
		private IChannelManagerViewModel m_channelManagerViewModel;
		/// <summary>
		/// -1 stands for no default: with nothing selected and no collection with id -1, the first
		/// listed collection is used.
		/// </summary>
		private long m_defaultCollectionId = -1;

		public UploadDestinationViewModel(ContentPoolInfoServiceKind serviceKind)
		{
			m_channelListerViewModel = new UploadableChannelListerViewModel(serviceKind);
			m_channelListerViewModel.PropertyChanged += OnChannelListerPropertyChanged;
		}

		public IUploadableChannelListerViewModel ChannelListerViewModel
		{
			get { return m_channelListerViewModel; }
		}

		public IUploadableChannelViewModel DestinationChannel
		{
			get { return m_destinationChannel; }
		}

		public IUploadableCollectionViewModel DestinationCollection
		{
			get { return m_destinationCollection; }
		}

		/// <summary>
		/// True when the destination channel's status allows uploads.
		/// </summary>
		public bool CanUploadTo
		{
			get { return m_channelManagerViewModel != null && m_channelManagerViewModel.CanUploadTo; }
		}

		public void SetDefaultDestination(long channelId, long collectionId)
		{
			// Stored before the channel is selected, so that a selection change handled at once
			// already finds the new default.
			m_defaultCollectionId = collectionId;
			m_channelListerViewModel.SelectedChannelId = channelId;
		}

		public void InitSessionContext(ISessionContext sessionContext)
		{
			m_channelListerViewModel.InitSessionContext(sessionContext);
		}

		private void OnChannelListerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Other properties, and a repeat of the current channel, are ignored so that
			// subscriptions are neither moved nor doubled.
			if (!BindableObject.IsProperty(sender, e, "SelectedChannel") || m_destinationChannel == m_channelListerViewModel.SelectedChannel)
				return;

			// Unhook the previous channel first; otherwise its collection list and manager would
			// keep updating this destination.
			if (m_destinationChannel != null)
				m_destinationChannel.UploadableCollectionListViewModel.PropertyChanged -= OnCollectionListPropertyChanged;
			if (m_channelManagerViewModel != null)
				m_channelManagerViewModel.PropertyChanged -= OnChannelManagerPropertyChanged;

			m_destinationChannel = m_channelListerViewModel.SelectedChannel;
			// A channel that provides no manager view model leaves m_channelManagerViewModel null,
			// and CanUploadTo then stays false.
			IChannelManagerViewModelProvider provider = m_destinationChannel as IChannelManagerViewModelProvider;
			m_channelManagerViewModel = provider != null ? provider.ChannelManagerViewModel : null;

			if (m_destinationChannel != null)
				m_destinationChannel.UploadableCollectionListViewModel.PropertyChanged += OnCollectionListPropertyChanged;
			if (m_channelManagerViewModel != null)
				m_channelManagerViewModel.PropertyChanged += OnChannelManagerPropertyChanged;

			RaisePropertyChanged("DestinationChannel");
			RaisePropertyChanged("CanUploadTo");
			// Runs last, so the collection is chosen from the newly subscribed channel.
			UpdateDestinationCollection();
		}

		private void OnCollectionListPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "CollectionList") || BindableObject.IsProperty(sender, e, "SelectedCollection"))
				UpdateDestinationCollection();
		}

		private void OnChannelManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "CanUploadTo"))
				RaisePropertyChanged("CanUploadTo");
		}

		private void UpdateDestinationCollection()
		{
			IUploadableCollectionViewModel collection = null;
			if (m_destinationChannel != null && m_destinationChannel.UploadableCollectionListViewModel.CollectionList != null)
			{
				// The collection the user picked in the list, else the default one, else the first.
				IUploadableCollectionViewModel selected = m_destinationChannel.UploadableCollectionListViewModel.SelectedCollection;
				// Example: ids 5, 8 and 9, nothing selected, default 8. The loop takes 5 while
				// collection is null, then 8 matches and 9 doesn't, giving 8. With default 7, the
				// result is 5. An empty list gives null.
				long wanted = selected != null ? selected.Id : m_defaultCollectionId;
				foreach (IUploadableCollectionViewModel candidate in m_destinationChannel.UploadableCollectionListViewModel.CollectionList)
				{
					// If several ids match, the last match wins.
					if (collection == null || candidate.Id == wanted)
						collection = candidate;
				}
			}
			// Nothing is raised when the result is unchanged, including when both are null.
			if (collection == m_destinationCollection)
				return;
			m_destinationCollection = collection;
			RaisePropertyChanged("DestinationCollection");
		}
	}
}
