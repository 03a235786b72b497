using System;
using System.ComponentModel;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// A channel's status: whether it takes uploads, and what its owner may do about its limits.
	/// </summary>
	public interface IChannelManagerViewModel : INotifyPropertyChanged
	{
		ChannelStatusStateEnum ChannelStatus { get; }
		bool CanUploadTo { get; }
		bool CanExtendFeatures { get; }
		bool CanExpandQuota { get; }
		bool CanExtendValidity { get; }
		Exception Error { get; }
		void Refresh();
	}
}
