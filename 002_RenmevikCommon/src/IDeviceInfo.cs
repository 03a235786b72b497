/*
 * Reports the operating system, device name and free internal storage in bytes.
 */
namespace Renmevik.Common
{
	public interface IDeviceInfo
	{
		string OS { get; }
		string OSVersion { get; }
		string DeviceName { get; }
	
		// In bytes
		ulong InternalFreeDiskSpace { get; }
	}
}
