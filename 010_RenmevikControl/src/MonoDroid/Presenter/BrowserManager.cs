/*
 * Answers the view model's browser-manager contract on Android with fixed results. Cookie,
 * navigation and other void calls have no effect. GetCookie, UrlEncode and WindowLocation give
 * null, ExecuteScript and BrowserBlocksPopup give false, and GetNavigateTargetString gives an
 * empty string. Advanced progressive download is the one capability reported as supported.
 */
using System;

namespace Renmevik.Control.MonoDroid.Presenter
{
    class BrowserManager : Renmevik.ViewModel.IBrowserManager
    {
        #region IBrowserManager Members

        public void ClearCookie(string key)
        {
        }

        public void SetCookie(string key, string value, int expDays)
        {
        }

        public void SetCookie(string key, string value, int expDays, bool escape)
        {
        }

        public string GetCookie(string key)
        {
            // No cookie is ever stored, so every key reads back as null rather than an empty
            // string.
            return null;
        }

        public bool ExecuteScript(string code)
        {
            return false;
        }

        public void NavigateInSamePage(Uri navigateToUri)
        {
            return;
        }

        public void NavigateInNewPage(Uri navigateToUri)
        {
            return;
        }

        public void Navigate(Uri navigateToUri, Renmevik.ViewModel.NavigateTarget target)
        {
            return;
        }

        public void Navigate(Uri navigateToUri, Renmevik.ViewModel.NavigateTarget target, int width, int height, bool showLocation, bool showScrollbars)
        {
            return;
        }

        public string GetNavigateTargetString(Renmevik.ViewModel.NavigateTarget target)
        {
            return string.Empty;
        }

        public string UrlEncode(string url)
        {
            return null;
        }

        public string WindowLocation
        {
            get { return null; }
        }

        public bool BrowserBlocksPopup
        {
            get { return false; }
        }

        public bool BrowserSupportsAdvancedProgressiveDownload
        {
            // This true value is the only capability that callers checking this class see as
            // available.
            get { return true; }
        }

        #endregion
    }
}
