/*
 * Supplies the Android implementations of the common platform services; each Create method returns
 * a new instance. The application context given to the constructor is passed to the two services
 * that need it, network information and settings persistence.
 */
using System;
using Android.Content;
using Android.OS;
using Renmevik.Common;
using Renmevik.Model.Session;
using Renmevik.PlatformCommon.NetAndroid;

namespace Renmevik.PlatformCommon.NetAndroid
{
    public class PlatformCommonFactory : Renmevik.Common.PlatformCommonFactory, Renmevik.Common.IPlatformCommonFactory
    {
        Context m_applicationContext;
        
        public PlatformCommonFactory(Context applicationContext)
        {
            m_applicationContext = applicationContext;
        }
        
		public override IExtendedDispatcher CreateExtendedDispatcher ()
		{
			return new ExtendedDispatcher();
		}
		
		public override IRecurrentEventTimer CreateRecurrentTimer ()
		{
			return new ReccurentEventTimer();
		}
		
		public override INetworkInformation CreateNetworkInformation ()
		{
			// The object initializer sets ActivityContext, which on API level 21 and up also
			// registers the connectivity callback. The returned instance is therefore already
			// live.
			return new NetworkInformation() {
                ActivityContext = m_applicationContext
            };
		}

		public override IApplicationLifeCycle CreateApplicationLifeCycle ()
        {
            // Application life cycle has no Android-specific type here, so the base factory's
            // result is returned.
            return base.CreateApplicationLifeCycle ();
        }
		
		public override IOneTimeActionTimer CreateOneTimeActionTimer (long msec, Action action)
		{
			return new OneTimeActionTimer(msec, action);
		}
		
		public override IVisualTreeTraveller CreateVisualTreeTraveler ()
		{
            return new VisualTreeTraveller();
		}
		
		/// <summary>
		/// Uri is System.Uri in this file, so the ContentMediaInfo constructor that re-parses its
		/// original string as an Android uri is the one used.
		/// </summary>
		public override IMediaInfo CreateAssetMediaInfo (Uri uri)
		{
			return new ContentMediaInfo(uri);
		}

		public override IDeviceInfo CreateDeviceInfo() {
			return new DeviceInfo();
		}

		public override ISettingsPersister CreateSettingsPersister()
		{
			return new SettingsPersister(m_applicationContext);
		}
    }
}
