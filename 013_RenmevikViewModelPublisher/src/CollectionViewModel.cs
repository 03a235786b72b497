/*
 * Presents a PoolCollectionInfo as an uploadable collection, passing Id, PoolId and Name straight
 * through from the object given at construction.
 */
using Renmevik.LibraryCore.WebServices;

namespace Renmevik.ViewModel.Publisher
{
	public class CollectionViewModel : IUploadableCollectionViewModel
	{
		private readonly PoolCollectionInfo m_info;

		public CollectionViewModel(PoolCollectionInfo info)
		{
			m_info = info;
		}

		public long Id
		{
			get { return m_info.Id; }
		}

		/// <summary>
		/// The channel the collection belongs to.
		/// </summary>
		public long PoolId
		{
			get { return m_info.PoolId; }
		}

		public string Name
		{
			get { return m_info.Name; }
		}
	}
}
