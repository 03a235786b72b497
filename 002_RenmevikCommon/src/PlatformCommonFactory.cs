using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Base of the platform factories: each platform makes its own implementations; the application
	/// lifecycle state is the same everywhere.
	/// </summary>
	public abstract class PlatformCommonFactory : IPlatformCommonFactory
	{
		public abstract IRecurrentEventTimer CreateRecurrentTimer ();
		public abstract IExtendedDispatcher CreateExtendedDispatcher ();
		public abstract INetworkInformation CreateNetworkInformation ();
		public abstract IOneTimeActionTimer CreateOneTimeActionTimer (long msec, Action action);
		public abstract IVisualTreeTraveller CreateVisualTreeTraveler ();
		public abstract Renmevik.Model.Session.IMediaInfo CreateAssetMediaInfo (Uri uri);
		public abstract ISettingsPersister CreateSettingsPersister ();
		public abstract IDeviceInfo CreateDeviceInfo ();

		public virtual IApplicationLifeCycle CreateApplicationLifeCycle ()
		{
			return new ApplicationLifeCycle ();
		}
	}
}
