/*
 * Hosts the sign-in screen. On first creation it adds the authentication fragment. While resumed,
 * it listens to that fragment's sign-up, sign-in and cancel events and sends them to the inherited
 * relay login or back to the main activity. A login view-model change to a logged-in or anonymous
 * user also ends the screen through the application's callback. Seven quick touch releases toggle
 * a hidden bottom panel, and the base class reads that panel's visibility as development mode when
 * choosing production or not.
 */
using System;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.MonoDroidControl.Fragments;
using Renmevik.MonoX;

using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using Android.OS;
using AndroidX.Fragment.App;
using Android.Views;
using Android.Widget;

namespace Renmevik.MonoDroidControl.Activities
{
	[Activity (Label = "AuthenticationActivity", WindowSoftInputMode=SoftInput.AdjustResize | SoftInput.StateHidden, Theme = "@style/DialogWhenLargeNoTitle")]
	public class AuthenticationActivity : FacebookSignInActivity
	{
		#region Fields

		/// <summary>
		/// Touch releases counted since the first one of the current burst; the timed callback or a
		/// toggle sets it back to zero.
		/// </summary>
		private long m_nbrTouchUps;
		#endregion Fields

		#region Constructors

		public AuthenticationActivity()
		{
		}

		public AuthenticationActivity (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		#endregion Constructors

		#region Methods

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);

			if (ScreenLayout.IsSmallOrNormal (Resources) && (int)Build.VERSION.SdkInt > 27)
			{
				RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;
			}		
			
			// Touching outside the dialog-styled window does not close it, and OnBackPressed is
			// empty, so the screen closes itself only through BackToMainActivity.
			SetFinishOnTouchOutside (false);

			SetContentView (Resource.Layout.authentication_activity);

			// On recreation the fragment manager restores the tagged fragment itself, so adding it
			// again would stack a second copy.
			if (bundle == null)
			{
				InstallAuthenticationFragment();
			}
		}

		public override void OnBackPressed()
		{
			// No back !
		}

		#endregion Methods

		#region Methods

		protected override void OnResume()
		{
			base.OnResume();

			AuthenticationFragment authenticationFragment = null;
			authenticationFragment = (AuthenticationFragment)this.SupportFragmentManager.FindFragmentByTag (typeof (AuthenticationFragment).FullName);
			if (authenticationFragment != null)
			{
				// Handlers are added here and removed in OnPause, so each resumed period holds one
				// subscription; without the removal every resume would add another and one click
				// would start several logins.
				authenticationFragment.SignUpClicked += OnFragmentSignUpClicked;
				authenticationFragment.SignInClicked += OnFragmentSignInClicked;
				authenticationFragment.CancelSignInClicked += OnFragmentCancelClicked;
			}
		}

		protected override void OnPause()
		{
			base.OnPause();
	  
			AuthenticationFragment authenticationFragment = null;
			authenticationFragment = (AuthenticationFragment)this.SupportFragmentManager.FindFragmentByTag (typeof (AuthenticationFragment).FullName);
			if (authenticationFragment != null)
			{
				authenticationFragment.SignUpClicked -= OnFragmentSignUpClicked;
				authenticationFragment.SignInClicked -= OnFragmentSignInClicked;
				authenticationFragment.CancelSignInClicked -= OnFragmentCancelClicked;
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
		}

		private void InstallAuthenticationFragment()
		{
			AuthenticationFragment authenticationFragment = null;
			authenticationFragment = (AuthenticationFragment)this.SupportFragmentManager.FindFragmentByTag (typeof (AuthenticationFragment).FullName);
			if (authenticationFragment ==  null)
			{
				authenticationFragment = new AuthenticationFragment ();
			}
			var fragmentTransaction = this.SupportFragmentManager.BeginTransaction();
			fragmentTransaction.Add (Resource.Id.MainFragmentContainer, authenticationFragment, typeof (AuthenticationFragment).FullName);
			fragmentTransaction.Commit();
		}

		private async void OnFragmentSignUpClicked (object sender, EventArgs e)
		{
			// true asks the relay for sign-up; errors are caught and shown inside
			// UniversalAuthenticateViaTv.
			await UniversalAuthenticateViaTv (true);
		}

		private async void OnFragmentSignInClicked (object sender, EventArgs e)
		{
			await UniversalAuthenticateViaTv (false);	
		}

		protected virtual void OnFragmentCancelClicked (object sender, EventArgs e)
		{
			BackToMainActivity();
		}

		/// <summary>
		/// Does not call the base handler, so here only the two logged-in flags are acted on; each
		/// closes the screen when it turns true.
		/// </summary>
		protected override void OnLoginViewModelPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (LoginViewModel != null)
			{
				if (BindableObject.IsProperty (sender, e, "IsUserLoggedIn") && LoginViewModel.IsUserLoggedIn)
				{
					BackToMainActivity();
				}
				else if (BindableObject.IsProperty (sender, e, "IsAnonymouslyLoggedIn") && LoginViewModel.IsAnonymouslyLoggedIn)
				{
					BackToMainActivity();
				}
			}
		}

		protected void BackToMainActivity()
		{
			// The Application must implement ISignInActivityCallback or this cast throws; the
			// application is told first, then this activity finishes.
			var signInActivityCallback = (ISignInActivityCallback)Application;

			signInActivityCallback.BackToMainActivity();

			Finish();
		}

		protected override void ShowConnecting (bool show)
		{			 
			var authenticationFragment = (AuthenticationFragment)this.SupportFragmentManager.FindFragmentByTag (typeof (AuthenticationFragment).FullName);
			if (authenticationFragment != null)
			{
				authenticationFragment.ShowProgress (show);
			}
		}

		#endregion Methods

		#region Methods

		public override bool DispatchTouchEvent (MotionEvent ev)
		{
			if (ev != null) 
			{
				var action = ev.Action;
				if (action == MotionEventActions.Up)
				{
					// Example: the first release at count 0 schedules the reset and makes the
					// count 1; if releases two to seven arrive before the delay of 1200 given to
					// TimedInvoke runs out, the count reaches 7, the panel toggles and the count
					// is zeroed. If the timer fires first, the count returns to 0 and the next
					// release starts a new burst.
					if (m_nbrTouchUps == 0)
					{
						ExtendedDispatcher.Dispatcher.TimedInvoke (1200,
						                                           () => 
						                                           {
							m_nbrTouchUps = 0;});
					}
					m_nbrTouchUps++;
					if (m_nbrTouchUps >= 7)
					{						
						ToggleDevelopmentMode();
						m_nbrTouchUps = 0;
					} 
				}
			}
			return base.DispatchTouchEvent (ev);
		}

		protected void ToggleDevelopmentMode()
		{
			var pageBottom = FindViewById<LinearLayout> (Resource.Id.PageBottom);
			if (pageBottom == null)
			{
				return;
			}

			var show = !IsInDevelopmentMode;

			pageBottom.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
		}

		#endregion Methods

		#region Properties

		protected override bool IsInDevelopmentMode
		{
			get
			{
				// Development mode is just the PageBottom panel being visible; a layout without
				// that view always reads as production.
				var pageBottom = FindViewById<LinearLayout>(Resource.Id.PageBottom);
				if (pageBottom == null)
				{
					return false;
				}

				return pageBottom.Visibility == ViewStates.Visible;
			}
		}

		#endregion Properties
	}
}
