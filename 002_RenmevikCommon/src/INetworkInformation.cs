/*
 * Network status that observers can watch through INotifyPropertyChanged. It covers general and
 * Wi-Fi availability and Renmevik TV reachability, also as an awaitable Task. It also gives local
 * IPv4 addresses and the MAC address.
 */
using System.Net;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Renmevik.Common
{
	public interface INetworkInformation: INotifyPropertyChanged
	{
    	bool IsNetworkAvailable { get;}
    	bool IsWifiNetworkAvailable { get;}

    	bool IsInitialized { get;}

    	bool IsRenmevikTvReachable { get; }

    	Task<bool> IsRenmevikTvReachableAsync ();
    	
    	
    	IPAddress[] GetAllLocalIPv4(bool removeLoopbackAddress);
    	
    	string GetMacAddr();

	}
}
