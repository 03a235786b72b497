/*
 * Abstract factory for platform services: timers, dispatcher, network, lifecycle, visual tree,
 * media info, settings storage and device info. ActivityTracker reaches it through
 * PlatformCommonFactorySupplier.Factory.
 */
using System;

namespace Renmevik.Common
{
	public interface IPlatformCommonFactory
	{
		IRecurrentEventTimer CreateRecurrentTimer ();
		IExtendedDispatcher CreateExtendedDispatcher ();
		
		INetworkInformation CreateNetworkInformation();

		IApplicationLifeCycle CreateApplicationLifeCycle();
		
		IOneTimeActionTimer CreateOneTimeActionTimer (long msec, Action action); // eg. a keep alive timer
		
		IVisualTreeTraveller CreateVisualTreeTraveler ();

		Renmevik.Model.Session.IMediaInfo CreateAssetMediaInfo (System.Uri uri);
		
		ISettingsPersister CreateSettingsPersister ();
		
		IDeviceInfo CreateDeviceInfo();
	}
	
}
