/*
 * Android application object that builds the app-wide ApplicationController when the process
 * starts and then acts as the sign-in callback for the login flow. The constructor first publishes
 * the static Current instance and initializes the platform layer. It then fills a ClientAppInfo
 * from resources and device settings and hands it, together with a presenter UI handler, to the
 * controller; the sign-in properties read through that controller. It also records the installed
 * version code in private preferences. OnCreate starts crash and analytics reporting only when a
 * key is configured.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using AndroidX.Core.Content.PM;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Control.MonoDroid.Presenter;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Web;
using Renmevik.MonoDroidControl;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;

namespace Renmevik.Application.EasyNote
{
    [global::Android.App.Application(Label = "@string/ApplicationName", Icon = "@drawable/icon")]

    public class EasyNoteApp : global::Android.App.Application, ISignInActivityCallback
    {
        private ClientAppInfo m_clientAppInfo;
        #region Constructor

        public override void OnTerminate()
        {
            base.OnTerminate();
        }

        // This override is necessary for Android apps. The name of the constructor, the parameter types, and the base class must match the existing type. JNI Handle and Ownership transfer are used by the runtime.
        public EasyNoteApp(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            // Current is set before anything else, so code reached from the steps below can
            // already find the application through EasyNoteApp.Current.
            Current = this;
            Platform.Init(this);


            // The handler receives the file provider authority built from the package name. The
            // same instance goes to the resumed-activity callback and to the controller.
            PresenterUIHandler presenterUIHandler = new PresenterUIHandler(PackageName + ".fileprovider");
            RegisterActivityLifecycleCallbacks(new ActivityResumedCallback(presenterUIHandler));

            // ClientAppInfo is filled before the controller that receives it is built. The product
            // code is a GUID from a resource, the unique id is the device's Android ID, and the
            // version is the package version name.
            m_clientAppInfo = new ClientAppInfo();
            m_clientAppInfo.ProductCode = new System.Guid(Resources.GetString(Resource.String.DCPSubscriptionGuid));
            m_clientAppInfo.ProductUniqueId = Android.Provider.Settings.Secure.GetString(ContentResolver, Android.Provider.Settings.Secure.AndroidId);
            m_clientAppInfo.ProductVersion = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

            this.ApplicationController = new ApplicationController(presenterUIHandler, m_clientAppInfo, this);

            global::Android.Content.ISharedPreferences settings = GetSharedPreferences("Settings", FileCreationMode.Private);
            if (settings != null)
            {
                global::Android.Content.ISharedPreferencesEditor editor = settings.Edit();
                // A missing VersionCode key means no version has been recorded yet. The key is
                // written just below, so this branch runs only until the first successful commit.
                if (editor != null && !settings.Contains("VersionCode"))
                {
                    // This is an upgrade, set PauseCounter to false
                    this.ApplicationController.ApplicationSettings.PauseCounter = false;
                }

                // Stores the current version code so that later starts find the key. Commit writes
                // it synchronously before the constructor returns.
                long versionCode = PackageInfoCompat.GetLongVersionCode(PackageManager.GetPackageInfo(PackageName, 0));
                editor.PutInt("VersionCode", (int)versionCode);

                editor.Commit();
            }
        }
        #endregion Constructor

        /// <summary>
        /// Drops the last '+' and converts the rest as a TimeSpan to whole seconds. For example,
        /// "01:30+" becomes "01:30", which parses as 1 h 30 min and gives 5400.
        /// </summary>
        private int TimeStringToInt(string timeString)
        {
            if (timeString.Contains("+"))
            {
                // Remove the wildCard
                timeString = timeString.Remove(timeString.LastIndexOf("+"), 1);
            }

            return (int)TimeSpan.Parse(timeString).TotalSeconds;
        }

        public void BackToMainActivity()
        {
        }

        public bool AllowAnonymousLogin
        {
            get { return false; }
        }

        public ILoginViewModel LoginViewModel
        {
            get
            {
                if (this.ApplicationController != null &&
                    this.ApplicationController.ApplicationViewModel != null)
                {
                    return this.ApplicationController.ApplicationViewModel.LoginViewModel;
                }
                return null;
            }
        }

        public Renmevik.DCPSecurity.Base.ClientAppInfo ClientAppInfo
        {
            get { return m_clientAppInfo; }
        }

        public string FacebookAppId
        {
            get { return Resources.GetString(Resource.String.FacebookAppId); }
        }

        public bool SignUpAllowed
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a new configuration on each read, listing Facebook, Google and the RenmevikKey
        /// provider, each mapped to null.
        /// </summary>
        public AuthenticationConfiguration AuthenticationConfiguration
        {
            get
            {
                return new AuthenticationConfiguration(new Dictionary<string, object>()
                {
                    { AuthenticationIdentityProviderEnum.Facebook.ToString(), null },
                    { AuthenticationIdentityProviderEnum.Google.ToString(), null },
					{ AuthenticationConfiguration.RenmevikKey, null } 
                });
            }
        }

        public bool CancelSignInAllowed
        {
            get { return false; }
        }

        public bool FacebookSignInAllowed
        {
            get { return true; }
        }

        public void BackToPromoActivity()
        {
            throw new NotImplementedException();
        }

        public ApplicationController ApplicationController { get; private set; }

        public static EasyNoteApp Current { get; private set; }

        public override void OnCreate()
        {
            // The App Center key is read from resources. With an empty key, reporting is not
            // started and the app runs without it.
            string appKey = Resources.GetString(Resource.String.appcenter_secret);
            if (!string.IsNullOrEmpty(appKey))
            {
                AppCenter.Start(appKey, typeof(Analytics), typeof(Crashes));
            }

            base.OnCreate();
        }
    }

    /// <summary>
    /// Exported, single-top callback activity without history. It receives web authentication
    /// redirects for the MAUI authenticator under a fixed Java class name.
    /// </summary>
    [Activity(Name = "com.renmevik.android.WebAuthenticationCallbackActivity", NoHistory = true, LaunchMode = LaunchMode.SingleTop, Exported = true)]
    public class WebAuthenticationCallbackActivity : Microsoft.Maui.Authentication.WebAuthenticatorCallbackActivity
    {
    }
}
