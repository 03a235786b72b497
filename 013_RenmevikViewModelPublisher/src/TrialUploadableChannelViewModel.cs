/*
 * Stands in the uploadable channel list for a personal channel that does not exist yet, so it can
 * be picked like a real one. Its collection lister is built for document uploads under
 * TrialChannelId. Disposing it passes null to that lister's InitPresenterContext.
 */
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// Stands in the channel list for the personal channel the user can still create; its id is
	/// one no real channel has.
	/// </summary>
	public class TrialUploadableChannelViewModel : DisposableViewModelBase, IUploadableChannelViewModel
	{
		/// <summary>
		/// Id returns this constant, and the collection lister is created with it, so a comparison
		/// with it identifies the proxy.
		/// </summary>
		public const long TrialChannelId = long.MinValue;

		private readonly IPersonalChannel m_personalChannel;
		private readonly UploadableCollectionListerViewModel m_uploadableCollectionLister;

		public TrialUploadableChannelViewModel(IPersonalChannel personalChannel)
		{
			m_personalChannel = personalChannel;
			m_uploadableCollectionLister = new UploadableCollectionListerViewModel(ContentPoolInfoServiceKind.DocumentUpload, TrialChannelId);
		}

		public long Id
		{
			get { return TrialChannelId; }
		}

		public string Name
		{
			get { return Resources.PublisherViewModelStrings.IDS_CHANNEL_PERSONAL; }
		}

		public bool IsTrialProxy
		{
			get { return true; }
		}

		public IPersonalChannel PersonalChannel
		{
			get { return m_personalChannel; }
		}

		public IUploadableCollectionListerViewModel UploadableCollectionListViewModel
		{
			get { return m_uploadableCollectionLister; }
		}

		protected override void DisposeDerived()
		{
			m_uploadableCollectionLister.InitPresenterContext(null);
		}
	}
}
