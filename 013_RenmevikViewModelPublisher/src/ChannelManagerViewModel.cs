/*
 * Reads every value straight from the channel manager's current ChannelStatus on each get, keeping
 * only the last retrieval error. A ChannelStatus change on the manager becomes change
 * notifications for ChannelStatus and CanUploadTo, and a failed retrieval is stored and announced
 * as Error.
 */
using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// Shows the status the channel manager retrieves from the platform.
	/// </summary>
	public class ChannelManagerViewModel : ViewModelBase, IChannelManagerViewModel
	{
		private readonly IChannelManager m_channelManager;
		private Exception m_error;

		public ChannelManagerViewModel(IChannelManager channelManager)
		{
			m_channelManager = channelManager;
			m_channelManager.PropertyChanged += OnChannelManagerPropertyChanged;
			m_channelManager.ChannelStatusRetrieveFailed += OnChannelStatusRetrieveFailed;
		}

		/// <summary>
		/// Ok until the status is known.
		/// </summary>
		public ChannelStatusStateEnum ChannelStatus
		{
			get { return Status != null ? Status.State : ChannelStatusStateEnum.ChannelIsOk; }
		}

		public bool CanUploadTo
		{
			// Needs a known status that both allows uploads and is in the ok state. While the
			// status is unknown this is false, even though ChannelStatus reports ok.
			get { return Status != null && Status.CanUpload && Status.State == ChannelStatusStateEnum.ChannelIsOk; }
		}

		public bool CanExtendFeatures
		{
			get { return Status != null && Status.CanExtendFeatures; }
		}

		public bool CanExpandQuota
		{
			get { return Status != null && Status.CanExpandQuota; }
		}

		public bool CanExtendValidity
		{
			get { return Status != null && Status.CanExtendValidity; }
		}

		public Exception Error
		{
			get { return m_error; }
		}

		/// <summary>
		/// Retrieves the status again, e.g. after an upload changed the storage used.
		/// </summary>
		public void Refresh()
		{
			// Only resets the manager. New values reach this view model through the handlers
			// attached in the constructor.
			m_channelManager.Reset();
		}

		private ChannelStatus Status
		{
			get { return m_channelManager.ChannelStatus; }
		}

		private void OnChannelManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "ChannelStatus"))
			{
				RaisePropertyChanged("ChannelStatus");
				RaisePropertyChanged("CanUploadTo");
			}
		}

		private void OnChannelStatusRetrieveFailed(object sender, Exception exception)
		{
			// The error stays until the next failure, because nothing here clears it.
			m_error = exception;
			RaisePropertyChanged("Error");
		}
	}
}
