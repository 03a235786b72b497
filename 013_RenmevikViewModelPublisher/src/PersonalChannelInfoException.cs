/*
 * Wraps a failure to retrieve the personal channel, with the resource message and the cause as
 * inner exception.
 */
using System;
using Renmevik.ViewModel.Publisher.Resources;

namespace Renmevik.ViewModel.Publisher
{
	public class PersonalChannelInfoException : Exception
	{
		public PersonalChannelInfoException(Exception innerException)
			: base(PublisherViewModelStrings.IDS_CANNOTRETRIEVE_PERSONALCHANNEL, innerException)
		{
		}
	}
}
