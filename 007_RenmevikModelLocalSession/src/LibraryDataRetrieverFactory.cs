using System;
using Renmevik.Model.Session;

namespace Renmevik.Model.LocalSession
{
	/// <summary>
	/// Creation factory of a specific implementation of LibraryDataRetriever matching the session type
	/// </summary>
	public class LibraryDataRetrieverFactory : ILibraryDataRetrieverFactory
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public LibraryDataRetrieverFactory()
		{
		}

		#region Public methods

		/// <summary>
		/// Creates a specific implementation of INavigationGroupListDataRetriever
		/// </summary>
		public INavigationGroupListDataRetriever CreateNavigationGroupListDataRetriever()
		{
			// Callers receive null rather than an exception, so they must check the result before
			// use.
			return null;
		}

		/// <summary>
		/// Creates a specific implementation of IFilterListDataRetriever
		/// </summary>
		public IFilterListDataRetriever CreateFilterListDataRetriever()
		{
			// Only the filter list retriever has a local implementation here.
			return new FilterListDataRetriever();
		}

		/// <summary>
		/// Creates a specific implementation of IChannelListDataRetriever
		/// </summary>
		public IChannelListDataRetriever CreateChannelListDataRetriever()
		{
			// Channels, collections, share URLs and keyword templates have no local
			// implementation; asking for one throws.
			throw new NotImplementedException();
		}

		/// <summary>
		/// Creates a specific implementation of ICollectionListDataRetriever
		/// </summary>
		public ICollectionListDataRetriever CreateCollectionListDataRetriever()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Creates a specific implementation of IShareUrlDataRetriever
		/// </summary>
		public IShareUrlDataRetriever CreateShareUrlDataRetriever()
		{
			throw new NotImplementedException();
		}
		public IChannelKeywordTemplateDataRetriever CreateChannelKeywordTemplateDataRetriever()
		{
			throw new NotImplementedException();
		}

		#endregion Public methods
	}
}
