// Stands in for Android.Net.ConnectivityManager, NetworkInfo, NetworkRequest, Network and
// ConnectivityType: the device is online while the host has a network interface up, which it
// reports as Wi-Fi.
using System.Collections.Generic;
using System.Threading;

namespace Android.Net
{
	public enum ConnectivityType
	{
		Wifi = 1,
	}

	public sealed class Network : Java.Lang.Object
	{
	}

	public sealed class NetworkInfo : Java.Lang.Object
	{
		public bool IsConnected { get { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable (); } }
	}

	public sealed class NetworkRequest : Java.Lang.Object
	{
		public sealed class Builder : Java.Lang.Object
		{
			public NetworkRequest Build ()
			{
				return new NetworkRequest ();
			}
		}
	}

	public class ConnectivityManager : Java.Lang.Object
	{
		readonly List<NetworkCallback> m_callbacks = new List<NetworkCallback> ();

		public class NetworkCallback : Java.Lang.Object
		{
			public virtual void OnAvailable (Network network)
			{
			}

			public virtual void OnLost (Network network)
			{
			}
		}

		public NetworkInfo ActiveNetworkInfo
		{
			get { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable () ? new NetworkInfo () : null; }
		}

		public NetworkInfo GetNetworkInfo (ConnectivityType networkType)
		{
			return new NetworkInfo ();
		}

		/// <summary>
		/// As on a device, a new callback hears at once, on a connectivity thread, of the network
		/// that is up.
		/// </summary>
		public void RegisterNetworkCallback (NetworkRequest request, NetworkCallback networkCallback)
		{
			lock (m_callbacks) {
				if (m_callbacks.Count == 0)
					System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += OnHostAvailabilityChanged;
				m_callbacks.Add (networkCallback);
			}
			if (ActiveNetworkInfo != null)
				ThreadPool.QueueUserWorkItem (_ => networkCallback.OnAvailable (new Network ()));
		}

		void OnHostAvailabilityChanged (object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
		{
			NetworkCallback[] callbacks;
			lock (m_callbacks)
				callbacks = m_callbacks.ToArray ();
			foreach (var callback in callbacks) {
				if (e.IsAvailable)
					callback.OnAvailable (new Network ());
				else
					callback.OnLost (new Network ());
			}
		}
	}
}
