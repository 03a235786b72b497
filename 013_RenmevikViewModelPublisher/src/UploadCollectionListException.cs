/*
 * Wraps a failure to retrieve a channel's collections; OnCollectionListError sets it as the
 * lister's Error.
 */
using System;
using Renmevik.ViewModel.Publisher.Resources;

namespace Renmevik.ViewModel.Publisher
{
	public class UploadCollectionListException : Exception
	{
		public UploadCollectionListException(Exception innerException)
			: base(PublisherViewModelStrings.IDS_CANNOTRETRIEVE_COLLECTIONS, innerException)
		{
		}
	}
}
