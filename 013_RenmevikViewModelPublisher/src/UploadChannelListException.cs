/*
 * Wraps a failure to retrieve the channel list, keeping the cause as inner exception.
 */
using System;
using Renmevik.ViewModel.Publisher.Resources;

namespace Renmevik.ViewModel.Publisher
{
	public class UploadChannelListException : Exception
	{
		public UploadChannelListException(Exception innerException)
			: base(PublisherViewModelStrings.IDS_CANNOTRETRIEVE_CHANNELS, innerException)
		{
		}
	}
}
