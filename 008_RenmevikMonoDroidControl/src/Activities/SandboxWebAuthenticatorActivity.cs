/*
 * Shows an identity provider's login page in an embedded WebView and watches each navigation for
 * the callback URL. The authority URL and force-credentials flag come from intent extras read on
 * each resume. The two web view clients are attached on start and detached on stop; they forward
 * load progress to the progress bar and URL checks back to the activity. A navigation matching
 * SanboxWebAuthenticator.IsCallbackUrl is handed to SanboxWebAuthenticator.Resume and closes the
 * activity, while Back or the Cancel item call SanboxWebAuthenticator.Cancel. The page URL and web
 * view state survive recreation through the saved instance state.
 */
using System;
using System.Text;
using Renmevik.ViewModel.Session;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit; 
using Android.Graphics; 
using Android.Widget; 
using Android.Views; 
     
namespace Renmevik.MonoDroidControl.Activities
      {
    [Activity (Label = "Authentication", Theme="@style/WebviewAuthenticatorTheme", ResizeableActivity = true, WindowSoftInputMode=SoftInput.AdjustResize)]
	public class SandboxWebAuthenticatorActivity : Renmevik.MonoX.UserInteractionTrackerActivity
	{
		#region Constants 
 
		/// <summary>
		/// Intent extra keys; OnResume reads all three from the activity's intent.
		/// </summary>
		public static string AuthorityUrlKey = "AUTHORITY_URL";
		public static string CallbackUrlKey = "CALLBACK_URL";
		public static string ForceCredentialsKey = "FORCE_CREDENTIALS";
		/// <summary>
		/// Id of the Cancel action item, matched in OnOptionsItemSelected.
		/// </summary>
		private const int CANCEL_MENU_ID = 11;
		/// <summary>
		/// Keys under which OnSaveInstanceState stores the page URL and the web view's own state.
		/// </summary>
		private const string CURRENT_URL_TAG = "CurrentUrl";
		private const string WEBVIEW_STATE_TAG = "WebViewState";

		#endregion Constants 

		#region Fields 
 
		private WebView m_webView;
	    private ProgressBar m_progressIndicator;

		private string m_authorityUrl; 
		private string m_callbackUrl; 
		private bool m_forceCredentials;
		#endregion Fields 

		#region Constructors 

		public SandboxWebAuthenticatorActivity ()
		{
		}

		protected SandboxWebAuthenticatorActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
	        : base (javaReference, transfer)
		{
		}

		#endregion Constructors 

		#region Methods 

		protected override void OnCreate (Bundle savedInstanceState) 
		{ 
			base.OnCreate (savedInstanceState); 

			SetContentView(Resource.Layout.sandbox_authenticator_activity);
			// Null-conditional because the theme may supply no action bar.
			SupportActionBar?.SetDisplayShowTitleEnabled(false);

			m_progressIndicator = FindViewById<ProgressBar>(Resource.Id.webview_progressline);
			if (m_progressIndicator != null)
			{
				m_progressIndicator.Visibility = ViewStates.Visible;
			}

			// Found here but configured only in OnResume, once the intent extras have been read.
			m_webView = FindViewById<WebView> (Resource.Id.authwebview);
	    }

		protected void ConfigureWebView (WebView webView)
		{
			if (webView == null)
			{
				return; 
			}
			// A web view that already shows a page (after a pause, or restored after the activity
			// was recreated) keeps it, its history and its cookies.
			if (m_forceCredentials && webView.Url == null)
			{
				// With force credentials, cached content and every cookie are removed before the
				// first load, so no earlier login session is sent to the provider.
				webView.ClearCache (true);
				CookieManager.Instance.RemoveAllCookies (null);
				CookieManager.Instance.Flush();
			}

			webView.SetBackgroundColor (Color.White); 
			// Scripts and DOM storage are turned on for the provider's login page.
			webView.Settings.JavaScriptEnabled = true; 
			webView.Settings.DomStorageEnabled = true; 
			webView.Settings.AllowContentAccess = true; 
			webView.Settings.BlockNetworkLoads = false; 
			webView.Settings.BlockNetworkImage = false; 
			if (webView.Url == null)
			{
				webView.LoadUrl (m_authorityUrl); 
			}
		} 

		protected override void OnStart ()
		{
			base.OnStart();

			// OnStart precedes OnResume, so the clients are attached before ConfigureWebView loads
			// the first page and can catch the callback navigation.
			RegisterUIHandlers (true);
		}

		protected override void OnResume ()
		{
			base.OnResume();

			// Read again on each resume; the authority URL is loaded only into a web view with no
			// page yet.
			m_authorityUrl = Intent.GetStringExtra (AuthorityUrlKey);
			m_callbackUrl = Intent.GetStringExtra (CallbackUrlKey);
			m_forceCredentials = Intent.GetBooleanExtra (ForceCredentialsKey, false);
		    ConfigureWebView(m_webView);
		}

		protected override void OnStop ()
		{
			base.OnStop();

			// While detached, navigations are not checked against the callback URL.
			RegisterUIHandlers (false);
		}

		protected override void OnDestroy ()
		{
			if (m_webView != null)
	        {
				// Clients are dropped before disposal so they no longer call into this activity.
				m_webView.SetWebChromeClient (null); 
				m_webView.SetWebViewClient (null); 
				m_webView.Dispose(); 
				m_webView = null; 
	        }

			if (m_progressIndicator != null)
			{
				m_progressIndicator.Dispose (); 
				m_progressIndicator = null;
			}

			base.OnDestroy(); 
			this.Dispose();
		}

		protected override void OnRestoreInstanceState (Bundle savedInstanceState)
		{
			// Android calls this between OnStart and OnResume, and only when there is saved state;
			// the saved URL is loaded first, then the full web view state is restored.
			base.OnRestoreInstanceState (savedInstanceState);

			if (savedInstanceState.ContainsKey (CURRENT_URL_TAG))
			{
				var url = savedInstanceState.GetString (CURRENT_URL_TAG);
				if (m_webView != null)
				{
					m_webView.LoadUrl (url);
				}
			}
			if (savedInstanceState.ContainsKey(WEBVIEW_STATE_TAG))
			{
				var webviewState = savedInstanceState.GetBundle (WEBVIEW_STATE_TAG);
				if (m_webView != null)
				{
					m_webView.RestoreState (webviewState);
				}
			}

		}

		protected override void OnSaveInstanceState (Bundle outState)
		{
			base.OnSaveInstanceState(outState);

			// A missing web view or page yields an empty string, and no URL entry is written.
			var currentUrl = m_webView?.Url ?? string.Empty;

			if (!string.IsNullOrEmpty (currentUrl))
			{
				outState.PutString (CURRENT_URL_TAG, currentUrl);				
			}
			
			if (m_webView != null)
			{
				var webViewState = new Bundle ();
				m_webView.SaveState (webViewState);
				outState.PutBundle (WEBVIEW_STATE_TAG, webViewState);
			}
		}

		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
		}

		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			base.OnCreateOptionsMenu (menu);
			
			// Always shown in the action bar rather than the overflow menu.
			var cancelItem = menu.Add (0, CANCEL_MENU_ID, 0, "Cancel");
			cancelItem.SetShowAsAction (ShowAsAction.Always);

			return true; 
		}
		public override void OnBackPressed ()
		{
			// Leaving the login page gives up the login, so the waiting caller is told.
			SanboxWebAuthenticator.Cancel();
			base.OnBackPressed();
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			var itemId = item.ItemId; 
			if (itemId == CANCEL_MENU_ID)
			{
				// The waiting caller is told before the activity closes.
				SanboxWebAuthenticator.Cancel();
				Finish();
				return true;
			} 
			
			return base.OnOptionsItemSelected (item);
		}

		private void RegisterUIHandlers (bool register)
        { 
         	if (m_webView != null)
			{
				if (register)
				{
					// New client instances on every start, each holding this activity so they can
					// forward progress and URL checks.
					m_webView.SetWebChromeClient (new CustomWebChromeClient (this));
					m_webView.SetWebViewClient (new CustomWebViewClient (this));
				}
				else
				{
					m_webView.SetWebChromeClient (null); 
					m_webView.SetWebViewClient (null); 
				}
			}
        }

		public void UpdateProgress (int progress)
		{
			if (m_progressIndicator != null)
			{
				m_progressIndicator.Progress = progress;
			}
		}

		public bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request)
		{ 
			// Logs the scheme, authority and path of every navigation through LogError, leaving
			// out the query.
			Renmevik.ViewModel.ViewModelBase.SystemUIHandlerStatic?.LogError($"WebNavigatorActivity.ShouldOverrideUrlLoading with {request?.Url?.Scheme}://{request?.Url?.Authority}{request?.Url?.Path}");

	        if (request?.Url == null)
			{
				return false; 
			}

			// true stops the web view from loading the callback URL; the URL goes to
			// SanboxWebAuthenticator.Resume and the activity closes. Any other URL returns false
			// and loads normally.
			if (SanboxWebAuthenticator.IsCallbackUrl (request.Url.ToString()))
			{
				SanboxWebAuthenticator.Resume (request.Url.ToString());
				Finish();
				return true; 
			}

			return false; 
		}

		#endregion Methods 
    }

	public class CustomWebViewClient : WebViewClient
	{
		#region Fields 

		private SandboxWebAuthenticatorActivity m_webviewAuthenticatorActivity;

		#endregion Fields 

		public CustomWebViewClient (SandboxWebAuthenticatorActivity webNavigatorActivity)
		{
			m_webviewAuthenticatorActivity = webNavigatorActivity;
		}

		#region Methods 

		public override bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request)
		{ 
			return m_webviewAuthenticatorActivity.ShouldOverrideUrlLoading (view, request); 
		}

		public override WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request)
		{
			return base.ShouldInterceptRequest (view, request);
		}

		public override void OnPageFinished (WebView view, string url)
		{
			base.OnPageFinished (view, url);
			// Rebuilds the options menu after each page, which runs OnCreateOptionsMenu again.
			m_webviewAuthenticatorActivity.InvalidateOptionsMenu();
		}

		#endregion Methods 
	}

	public class CustomWebChromeClient : WebChromeClient
	{
		#region Fields 

		private SandboxWebAuthenticatorActivity m_webviewAuthenticatorActivity;

		#endregion Fields 

		public CustomWebChromeClient (SandboxWebAuthenticatorActivity webNavigatorActivity)
		{ 
			m_webviewAuthenticatorActivity = webNavigatorActivity; 
		} 

		#region Methods 

		public override void OnProgressChanged (WebView view, int newProgress)
		{ 
			// Passes the 0 to 100 load progress straight to the progress bar.
			m_webviewAuthenticatorActivity.UpdateProgress (newProgress); 
		} 

		#endregion Methods 
	}
}
