/*
 * Lists the collections of one channel. They arrive through AddUploadableCollection or through a
 * retriever that InitPresenterContext creates from the session's factory. DisplayContent starts a
 * paged retrieval, and the handlers either fill the list or set Error, then end the retrieving
 * state. Every read and write of the list takes a lock on the list itself, and CollectionList
 * hands out copies. The selection is kept as an id and resolved against the current list on each
 * read.
 */
using System;
using System.Collections.Generic;
using Renmevik.Model.Session;
using Renmevik.LibraryCore.WebServices;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The collections of one channel: given by the channel lister, or retrieved for the channel
	/// alone when shown.
	/// </summary>
	public class UploadableCollectionListerViewModel : ContentListerWithPagingViewModel, IUploadableCollectionListerViewModel
	{
		private readonly ContentPoolInfoServiceKind m_serviceKind;
		private readonly long m_channelId;
		private readonly List<IUploadableCollectionViewModel> m_collectionList = new List<IUploadableCollectionViewModel>();
		private ICollectionListDataRetriever m_collectionListDataRetriever;
		private ISessionContext m_sessionContext;
		private Exception m_error;

		public UploadableCollectionListerViewModel(ContentPoolInfoServiceKind serviceKind, long channelId)
		{
			m_serviceKind = serviceKind;
			m_channelId = channelId;
		}

		public List<IUploadableCollectionViewModel> CollectionList
		{
			get
			{
				lock (m_collectionList)
				{
					// A copy, so callers can enumerate it while items are added; changes to the
					// copy don't reach the lister.
					return new List<IUploadableCollectionViewModel>(m_collectionList);
				}
			}
		}

		public Exception Error
		{
			get { return m_error; }
			private set
			{
				m_error = value;
				RaisePropertyChanged("Error");
			}
		}

		/// <summary>
		/// The text searched; the collections are listed whatever it is.
		/// </summary>
		public string StringToSearch { get; private set; }

		public void InitPresenterContext(ISessionContext sessionContext)
		{
			// The old retriever is unhooked before it is replaced. A context that is null or has
			// no factory leaves no retriever, and DisplayContent then does nothing.
			if (m_collectionListDataRetriever != null)
			{
				m_collectionListDataRetriever.CollectionListRetrieved -= OnCollectionListRetrieved;
				m_collectionListDataRetriever.CollectionListError -= OnCollectionListError;
				m_collectionListDataRetriever = null;
			}
			m_sessionContext = sessionContext;
			if (m_sessionContext != null && m_sessionContext.LibraryDataRetrieverFactory != null)
			{
				m_collectionListDataRetriever = m_sessionContext.LibraryDataRetrieverFactory.CreateCollectionListDataRetriever();
				m_collectionListDataRetriever.CollectionListRetrieved += OnCollectionListRetrieved;
				m_collectionListDataRetriever.CollectionListError += OnCollectionListError;
			}
		}

		public void Search(string stringToSearch)
		{
			StringToSearch = stringToSearch;
			RaisePropertyChanged("StringToSearch");
		}

		public void ClearSearch()
		{
			Search(null);
		}

		/// <summary>
		/// -1 selects nothing, unless a collection's id is -1.
		/// </summary>
		private long m_selectedCollectionId = -1;

		/// <summary>
		/// The listed collection whose id is SelectedCollectionId, or null.
		/// </summary>
		public IUploadableCollectionViewModel SelectedCollection
		{
			get
			{
				lock (m_collectionList)
				{
					// Because the id is resolved on each read, an id set before its collection
					// arrives matches once the collection is added. That add raises only
					// CollectionList.
					return m_collectionList.Find(c => c.Id == m_selectedCollectionId);
				}
			}
		}

		public long SelectedCollectionId
		{
			get { return m_selectedCollectionId; }
			set
			{
				// Setting the same id again raises nothing.
				if (m_selectedCollectionId == value) return;
				m_selectedCollectionId = value;
				RaisePropertyChanged("SelectedCollectionId");
				RaisePropertyChanged("SelectedCollection");
			}
		}

		public void AddUploadableCollection(IUploadableCollectionViewModel collection)
		{
			lock (m_collectionList)
			{
				m_collectionList.Add(collection);
			}
			// Raised outside the lock, so handlers that read the list don't wait on it.
			RaisePropertyChanged("CollectionList");
		}

		public override bool HasContentData
		{
			get { return ContentCount > 0; }
		}

		public override int ContentCount
		{
			get
			{
				lock (m_collectionList)
				{
					return m_collectionList.Count;
				}
			}
		}

		public override void DisplayContent()
		{
			// Without activation, a retriever, a session and a non-empty token, nothing happens
			// and the old list and Error stay as they were.
			if (!IsActivated || m_collectionListDataRetriever == null || m_sessionContext == null || String.IsNullOrEmpty(m_sessionContext.SessionManager.SecurityToken))
				return;
			Error = null;
			SetRetrievingData(true, FreezeContext.UploadableCollectionRetrieve);
			// Asks for the paging range from FirstItemIndex to MaxLastItemIndex. The answer comes
			// back through OnCollectionListRetrieved or OnCollectionListError.
			m_collectionListDataRetriever.RetrieveCollection(m_serviceKind, m_sessionContext.SessionManager, m_channelId, PagingViewModel.FirstItemIndex, PagingViewModel.MaxLastItemIndex);
		}

		public override void Reset()
		{
			ClearContent();
			PagingViewModel.ResetPageIndexAndTotalItemCount();
		}

		public override void ClearContent()
		{
			lock (m_collectionList)
			{
				m_collectionList.Clear();
			}
			RaisePropertyChanged("CollectionList");
		}

		void OnCollectionListRetrieved(IEnumerable<PoolCollectionInfo> collectionInfoList)
		{
			// When the paging says not to append, the new page replaces the list; otherwise its
			// items are appended.
			if (!PagingViewModel.ShouldAddItems()) ClearContent();
			foreach (PoolCollectionInfo collection in collectionInfoList)
			{
				// Entries of another channel are skipped: for channel 12, a collection with PoolId
				// 15 is not added.
				if (collection.PoolId == m_channelId) AddUploadableCollection(new CollectionViewModel(collection));
			}
			SetRetrievingData(false, FreezeContext.UploadableCollectionRetrieve);
		}

		void OnCollectionListError(Exception exception)
		{
			// Error gets the resource message with the original exception inside, and the list is
			// left as it was.
			Error = new UploadCollectionListException(exception);
			SetRetrievingData(false, FreezeContext.UploadableCollectionRetrieve);
		}
	}
}
