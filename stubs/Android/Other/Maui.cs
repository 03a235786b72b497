// Stands in for the Android-only members of Microsoft.Maui: Platform.Init, WebAuthenticator and
// WebAuthenticatorCallbackActivity. The authenticator opens the sign-in page as a browser intent and
// completes when the callback activity is started with the redirect address.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;

namespace Microsoft.Maui.ApplicationModel
{
	public static class Platform
	{
		internal static Application Application { get; private set; }

		public static void Init (Application application)
		{
			Application = application;
		}
	}
}

namespace Microsoft.Maui.Authentication
{
	public sealed class WebAuthenticatorOptions
	{
		public Uri Url { get; set; }
		public Uri CallbackUrl { get; set; }
		public bool PrefersEphemeralWebBrowserSession { get; set; }
	}

	public sealed class WebAuthenticatorResult
	{
		internal WebAuthenticatorResult (Uri callback)
		{
			foreach (var part in (callback.Query.TrimStart ('?') + "&" + callback.Fragment.TrimStart ('#')).Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				var pair = part.Split ('=', 2);
				Properties[Uri.UnescapeDataString (pair[0])] = pair.Length > 1 ? Uri.UnescapeDataString (pair[1]) : "";
			}
		}

		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string> ();
	}

	public interface IWebAuthenticator
	{
		Task<WebAuthenticatorResult> AuthenticateAsync (WebAuthenticatorOptions webAuthenticatorOptions);
	}

	public static class WebAuthenticator
	{
		public static IWebAuthenticator Default { get; } = new BrowserAuthenticator ();

		/// <summary>Opens the page in the browser; the session ends when the callback activity receives the redirect.</summary>
		sealed class BrowserAuthenticator : IWebAuthenticator
		{
			public Task<WebAuthenticatorResult> AuthenticateAsync (WebAuthenticatorOptions options)
			{
				var pending = new TaskCompletionSource<WebAuthenticatorResult> ();
				WebAuthenticatorCallbackActivity.Pending = (pending, options.CallbackUrl);
				var intent = new Intent (Intent.ActionView, Android.Net.Uri.Parse (options.Url.AbsoluteUri));
				ApplicationModel.Platform.Application.StartActivity (intent);
				return pending.Task;
			}
		}
	}

	/// <summary>Started with the redirect address as its data: completes the pending sign-in (or cancels
	/// it when started without one) and closes.</summary>
	public class WebAuthenticatorCallbackActivity : Activity
	{
		internal static (TaskCompletionSource<WebAuthenticatorResult> Task, Uri Callback) Pending;

		protected internal override void OnCreate (Android.OS.Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			var pending = Pending;
			Pending = default;
			var data = Intent.Data;
			if (data == null)
				pending.Task?.TrySetCanceled ();
			else
				pending.Task?.TrySetResult (new WebAuthenticatorResult (new Uri (data.ToString ())));
			Finish ();
		}
	}
}

namespace Microsoft.AppCenter
{
	/// <summary>Records nothing: the stand-in device sends no analytics or crash reports.</summary>
	public static class AppCenter
	{
		public static void Start (string appSecret, params Type[] services)
		{
		}
	}
}

namespace Microsoft.AppCenter.Analytics
{
	public sealed class Analytics
	{
	}
}

namespace Microsoft.AppCenter.Crashes
{
	public sealed class Crashes
	{
	}
}
