// Stands in for Android.Webkit: WebView, WebSettings, WebViewClient, WebChromeClient,
// IWebResourceRequest, WebResourceResponse, CookieManager and IValueCallback. The web view loads a
// page as a browser does: over http(s), following its redirects, and asks its client before each
// navigation whether the app takes it over.
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
	public interface IWebResourceRequest
	{
		Android.Net.Uri Url { get; }
	}

	public class WebResourceResponse : Java.Lang.Object
	{
	}

	public interface IValueCallback
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	public sealed class WebSettings : Java.Lang.Object
	{
		/// <summary>
		/// These settings are only stored, since LoadUrl reads none of them. BlockNetworkLoads does
		/// not stop a load as it does in Android.
		/// </summary>
		public bool JavaScriptEnabled { get; set; }
		public bool DomStorageEnabled { get; set; }
		public bool AllowContentAccess { get; set; }
		public bool BlockNetworkLoads { get; set; }
		public bool BlockNetworkImage { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request)
		{
			return false;
		}

		/// <summary>
		/// LoadUrl here never asks this. Android asks it for each resource the page loads.
		/// </summary>
		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request)
		{
			return null;
		}

		public virtual void OnPageFinished (WebView view, string url)
		{
		}
	}

	public class WebChromeClient : Java.Lang.Object
	{
		public virtual void OnProgressChanged (WebView view, int newProgress)
		{
		}
	}

	public sealed class CookieManager : Java.Lang.Object
	{
		public static CookieManager Instance { get; } = new CookieManager ();

		internal System.Net.CookieContainer Cookies { get; private set; } = new System.Net.CookieContainer ();

		public void RemoveAllCookies (IValueCallback callback)
		{
			Cookies = new System.Net.CookieContainer ();
			callback?.OnReceiveValue (null);
		}

		/// <summary>
		/// Does nothing here. Android writes the cookies to persistent storage.
		/// </summary>
		public void Flush ()
		{
		}
	}

	public class WebView : View
	{
		WebViewClient m_client;
		WebChromeClient m_chromeClient;

		public WebView (Context context) : base (context)
		{
		}

		public WebView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		public WebSettings Settings { get; } = new WebSettings ();

		public string Url { get; private set; }

		public void SetWebViewClient (WebViewClient client)
		{
			m_client = client;
		}

		public void SetWebChromeClient (WebChromeClient client)
		{
			m_chromeClient = client;
		}

		/// <summary>
		/// Does nothing here. Android empties the resource cache, and with includeDiskFiles true
		/// the disk cache too.
		/// </summary>
		public void ClearCache (bool includeDiskFiles)
		{
		}

		public void SaveState (Bundle outState)
		{
			outState.PutString ("url", Url);
		}

		public void RestoreState (Bundle inState)
		{
			Url = inState.GetString ("url");
		}

		/// <summary>Loads the page on a worker; each redirect is a navigation the client may take over.</summary>
		public void LoadUrl (string url)
		{
			Url = url;
			var main = new Handler (Looper.MainLooper);
			Task.Run (async () => {
				using var http = new HttpClient (new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = CookieManager.Instance.Cookies,
					ServerCertificateCustomValidationCallback = (m, c, ch, e) => true });
				var address = new Uri (url);
				for (int hop = 0; hop < 10 && (address.Scheme == "http" || address.Scheme == "https"); hop++) {
					HttpResponseMessage response;
					try {
						response = await http.GetAsync (address);
					} catch (HttpRequestException) {
						return;
					}
					if (response.Headers.Location == null) {
						main.Post (() => {
							m_chromeClient?.OnProgressChanged (this, 100);
							m_client?.OnPageFinished (this, Url);
						});
						return;
					}
					address = new Uri (address, response.Headers.Location);
					var next = address.OriginalString;
					var taken = new TaskCompletionSource<bool> ();
					main.Post (() => {
						Url = next;
						taken.SetResult (m_client != null && m_client.ShouldOverrideUrlLoading (this, new Request (Android.Net.Uri.Parse (next))));
					});
					if (await taken.Task)
						return;
				}
			});
		}

		sealed class Request : Java.Lang.Object, IWebResourceRequest
		{
			public Request (Android.Net.Uri url)
			{
				Url = url;
			}

			public Android.Net.Uri Url { get; }
		}
	}
}
