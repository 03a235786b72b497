/*
 * Wraps a presenter channel as an aggregated view model. Clone returns an empty instance, and
 * InitAggregate then attaches the channel. Every getter reads that one field, so each returns null
 * until a channel is attached.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Channel wrapper with no commands.
	/// </summary>
	public class PIChannelViewModel : PresenterItemViewModelBase, IPresenterItemChannelViewModel
	{
		private IPresenterItemChannel m_channel;

		public IAggregatedObject Clone()
		{
			return new PIChannelViewModel();
		}

		public void InitAggregate(Object aggregatingObject)
		{
			// The cast gives null for anything that is not a channel, which leaves every property
			// null. Only PresenterItem and Channel are notified.
			m_channel = aggregatingObject as IPresenterItemChannel;
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("Channel");
		}

		public IPresenterItem PresenterItem
		{
			get { return m_channel; }
		}

		public DCPReference PresentContentReference
		{
			get { return m_channel == null ? null : m_channel.ContentReference; }
		}

		public IPresenterItemChannel Channel
		{
			get { return m_channel; }
		}
	}
}
