using System;
using System.Collections.Generic;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The collections of a channel a document can be uploaded to.
	/// </summary>
	public interface IUploadableCollectionListerViewModel : IContentListerWithPagingViewModel
	{
		List<IUploadableCollectionViewModel> CollectionList { get; }
		Exception Error { get; }
		IUploadableCollectionViewModel SelectedCollection { get; }
		long SelectedCollectionId { get; set; }
		void InitPresenterContext(ISessionContext sessionContext);
		void Search(string stringToSearch);
		void ClearSearch();
	}
}
