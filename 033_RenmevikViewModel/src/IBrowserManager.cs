/*
 * Browser services for view models: cookies set, read and cleared by key, scripts run, pages
 * opened in a chosen NavigateTarget or a sized window, URL encoding, and facts about the current
 * location, popup blocking and progressive download support.
 */
using System;

namespace Renmevik.ViewModel
{
	public interface IBrowserManager
	{
		void ClearCookie(string key);
		void SetCookie(string key, string value, int expDays);
		void SetCookie(string key, string value, int expDays, bool escape);
		string GetCookie(string key);
		bool ExecuteScript(string code);
		void NavigateInSamePage(Uri navigateToUri);
		void NavigateInNewPage(Uri navigateToUri);
		void Navigate(Uri navigateToUri, NavigateTarget target);
		void Navigate(Uri navigateToUri, NavigateTarget target, int width, int height, bool showLocation, bool showScrollbars);
		string GetNavigateTargetString(NavigateTarget target);
		string UrlEncode(string url);
		string WindowLocation { get; }
		bool BrowserBlocksPopup { get; }
		bool BrowserSupportsAdvancedProgressiveDownload { get; }
	}
}
