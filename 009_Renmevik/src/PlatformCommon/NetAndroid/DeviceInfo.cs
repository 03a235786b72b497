using Renmevik.Common;

namespace Renmevik.PlatformCommon.NetAndroid
{
	public class DeviceInfo : IDeviceInfo
    {
		public DeviceInfo ()
        {
        }

        public string OS {
			get { return "Android"; }
		}

		public string OSVersion {
			get { return Android.OS.Build.VERSION.Release; }
		}

		public string DeviceName {
			get { return Android.OS.Build.Manufacturer; }
		}

		/// <summary>
		/// Amount of free storage to save video, really high number because it is not available on Android
		/// </summary>
		public ulong InternalFreeDiskSpace {
			get { 
				// A fixed 1 GiB (1073741824 bytes) stands in for free space.
				return 1024 * 1024 * 1024;
			}
		}
    }
}
