/*
 * Reports network state to the app through properties that query the ConnectivityManager each time
 * they are read, plus helpers for local IPv4 addresses, the wlan0 hardware address and a portal
 * reachability check. Setting ActivityContext is what makes the availability properties live.
 * Without a context they fall back to true. On API level 21 and up, setting it also registers a
 * connectivity callback. That callback raises PropertyChanged for all state properties whenever a
 * network appears or is lost, so bound listeners re-read the computed values.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using Android.Content;
using Android.Net;
using Renmevik.Common;
using System.Threading.Tasks;

namespace Renmevik.PlatformCommon.NetAndroid
{
    public sealed class NetworkInformation : BindableObject, Renmevik.Common.INetworkInformation
    {
		/// <summary>
		/// m_isRegistered keeps the connectivity callback from being registered more than once per
		/// instance.
		/// </summary>
		bool m_isInitialized = false;
		bool m_isRegistered = false;
        Context m_activityContext;
        NetworkInformationCallback m_networkInformationCallback;
        NetworkRequest.Builder m_builder;
        /// <summary>
        /// The portal flag starts as true and only its private setter changes it.
        /// </summary>
        bool m_isRenmevikTvAvailable = true;

        /// <summary>
        /// The internal constructor limits creation to this assembly; the factory creates the
        /// instance and sets ActivityContext in the same expression.
        /// </summary>
        internal NetworkInformation()
        {
        }

        /// <summary>
        /// Returns true is network is reachable
        /// </summary>
        /// <value>True if network available.</value>
        public bool IsNetworkAvailable
        {
            get
            {
                // Without a context, or when the query throws, the property reports the network as
                // available rather than missing.
                if (m_activityContext != null)
                {
                    try
                    {
                        var connectivityManager = (ConnectivityManager)m_activityContext.GetSystemService(Context.ConnectivityService);
                        var activeConnection = connectivityManager.ActiveNetworkInfo;

                        // A null active network info means no network is currently active.
                        return (activeConnection != null) ;
                    }
                    catch (Exception)
                    {
                    }
                }
                
                return true;
            }
        }

        /// <summary>
        /// Returns true is wifi network is or can be reachable
        /// </summary>
        /// <value>True if wifi network is available.</value>
        public bool IsWifiNetworkAvailable
        {
            get
            {
                // GetNetworkInfo can return null, and the resulting exception is caught. Then, as
                // without a context, the answer falls back to general network availability.
                if (m_activityContext != null)
                {
                    try
                    {
                        var connectivityManager = (ConnectivityManager)m_activityContext.GetSystemService(Context.ConnectivityService);
                        var wifiInfo = connectivityManager.GetNetworkInfo(ConnectivityType.Wifi);

                        return wifiInfo.IsConnected;
                    }
                    catch (Exception)
                    {
                    }
                }
                
                return IsNetworkAvailable;
            }
        }

		/// <summary>
		/// Returns true if the network informations are correctly initialized, 
		/// to know if the all network datas are correctly set
		/// </summary>
		/// <value>True if the network are informartions are initialized</value>
		public bool IsInitialized
		{
			get { return m_isInitialized; }
			private set
			{
				m_isInitialized = value;
			}
		}

        /// <summary>
        /// Whether the video portal can be reached
        /// </summary>
        /// <value><c>True</c> if the video portal is reachable; otherwise, <c>false</c>.</value>
        public bool IsRenmevikTvReachable
        {
            get 
            { 
                return m_isRenmevikTvAvailable;    
            }
            private set 
            { 
                m_isRenmevikTvAvailable = value;
            }
        }
        
        /// <summary>
        /// Checks whether the video portal is reachable.
        /// </summary>
        public async Task<bool> IsRenmevikTvReachableAsync ()
        {
            var tcs = new TaskCompletionSource <bool>();

            var HTTPRequest = (HttpWebRequest)WebRequest.Create("https://www.videoportal.example/IsAlive");
            // Setting the proxy to null sends the request straight to the host instead of through
            // a configured proxy.
            HTTPRequest.Proxy = null;
            HTTPRequest.Timeout = 2000; // timeout=2s;
            HTTPRequest.Method = "HEAD"; // Only the Header is requested, without any content

            try
            {
                // HttpWebRequest throws for error statuses and timeouts, so those reach the catch
                // and give false. Only a completed response with status 200 gives true.
                var HTTPResponse = (HttpWebResponse)(await HTTPRequest.GetResponseAsync() );

                tcs.SetResult (HTTPResponse.StatusCode == HttpStatusCode.OK);
                return (HTTPResponse.StatusCode == HttpStatusCode.OK);
            }
            catch (Exception)
            {
                Console.WriteLine("NetworkInformation: Can not reach videoportal.example");
                tcs.SetResult (false);
                return false;
            }
        }

        /// <summary>
        /// Gets all IPV4 addresses.
        /// </summary>
        /// <returns>An array containing all IPV4 addresses</returns>
        public IPAddress[] GetAllLocalIPv4(bool removeLoopbackAddress)
        {
            // Only interfaces that are Up and only IPv4 unicast addresses are collected. With
            // removeLoopbackAddress true, loopback addresses are dropped. With false, they are
            // kept. No matching address gives an empty array.
            System.Collections.Generic.List<IPAddress> ips = new System.Collections.Generic.List<IPAddress>();

            foreach (System.Net.NetworkInformation.NetworkInterface netInter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (netInter.OperationalStatus == OperationalStatus.Up)
                {
                    foreach (var addrInfo in netInter.GetIPProperties().UnicastAddresses)
                    {
                        if (addrInfo.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            if (!removeLoopbackAddress || !IPAddress.IsLoopback(addrInfo.Address))
                            {
                                ips.Add(addrInfo.Address);
                            }
                        }
                    }
                }
            }
            return ips.ToArray();
        }

        public string GetMacAddr()
        {
            try
            {
                foreach (Java.Net.NetworkInterface intf in Java.Util.Collections.List(Java.Net.NetworkInterface.NetworkInterfaces))
                {
                    // The comparison is case-insensitive, and the first interface named wlan0
                    // decides the result; the others are skipped.
                    if (intf.Name.ToLower() != "wlan0") continue;

                    byte[] mac = intf.GetHardwareAddress();

                    // A wlan0 interface with no readable hardware address gives an empty string,
                    // not the fallback value at the end.
                    if (mac == null)
                        return "";
                    StringBuilder buf = new StringBuilder();
                    foreach (byte aMac in mac)
                    {
                        // Each byte becomes two uppercase hex digits followed by a colon, and the
                        // trailing colon is then removed: bytes 0x0A, 0xFF give "0A:FF".
                        buf.Append(aMac.ToString("X2"));
                        buf.Append(":");
                    }
                    if (buf.Length > 0)
                        buf.Remove(buf.Length - 1, 1);
                    return buf.ToString();
                }
            }
            catch (Exception)
            {
            }
            // Returned when no wlan0 interface exists or enumeration throws.
            return "02:00:00:00:00:00";
        }
 
        public object ActivityContext
        {
            get
            {
                return m_activityContext;
            }
            set
            {
                // Assigning the current value returns early. That includes assigning null while no
                // context is set, which would otherwise fail the type check below.
                if (m_activityContext == value)
                {
                    return;
                }

                // Any value that is not a Context, null included once a context is set, throws
                // InvalidCastException, and the stored context is left unchanged.
                if (!(value is Context))
                {
                    throw new InvalidCastException();
                }

                m_activityContext = value as Context;

                // Registration happens once, with the first context that arrives. A later context
                // replaces the one the properties query but does not register a second callback.
                if(m_activityContext != null && !m_isRegistered && (int)Android.OS.Build.VERSION.SdkInt >=21)
                {
                    var connectivityManager = (ConnectivityManager)m_activityContext.GetSystemService(Context.ConnectivityService);

                    m_builder = new NetworkRequest.Builder();
                    m_networkInformationCallback = new NetworkInformationCallback(this);

                    // A default-built request is registered, so the callback fires for network
                    // changes of any kind.
                    connectivityManager.RegisterNetworkCallback(m_builder.Build(), m_networkInformationCallback);
                    m_isRegistered = true;
                }
            }
        }

        /// <summary>
        /// The notifications carry no values. Listeners re-read the properties, which re-query the
        /// connectivity service.
        /// </summary>
        void RaiseAllPropertyChanged()
        {
            RaisePropertyChanged(nameof(IsNetworkAvailable));
            RaisePropertyChanged(nameof(IsWifiNetworkAvailable));
            RaisePropertyChanged(nameof(IsRenmevikTvReachable));
            RaisePropertyChanged(nameof(IsInitialized));
        }

        /// <summary>
        /// The callback keeps a reference to its owner so that availability changes reach
        /// RaiseAllPropertyChanged.
        /// </summary>
        private class NetworkInformationCallback : ConnectivityManager.NetworkCallback
        {
            private NetworkInformation m_networkInformation;

            internal NetworkInformationCallback(NetworkInformation networkInformation)
            {
                m_networkInformation = networkInformation;
            }

            public override void OnAvailable(Network network)
            {
                m_networkInformation.RaiseAllPropertyChanged();
            }

            public override void OnLost(Network network)
            {
                m_networkInformation.RaiseAllPropertyChanged();
            }
        }
    }
}
