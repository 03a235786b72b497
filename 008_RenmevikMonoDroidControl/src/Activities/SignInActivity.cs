/*
 * Hosts the sign-in flow in a dialog-styled activity by swapping a login fragment and an
 * account-creation fragment in one container, `MainFragmentContainer`. Each fragment is found by a
 * tag equal to its type's full name, and every method that adds or looks up a fragment uses that
 * same tag. `OnResume` subscribes to the fragments' events and `OnPause` removes the same
 * handlers, so fragment clicks reach this activity only while it is in the foreground. Cancelling,
 * or a login-state change reported by the base class's view model, ends in `BackToMainActivity`.
 * That method notifies the application through `ISignInActivityCallback` and then finishes. The
 * back key is ignored.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content.PM;

using Renmevik.ViewModel.Session;
using AndroidX.AppCompat.App;
using Renmevik.Library.Web;
using Renmevik.MonoDroidControl.Fragments;
using Renmevik.MonoX;
using Renmevik.Common;

namespace Renmevik.MonoDroidControl.Activities
{
	/// <summary>
	/// SignInActivity is part of the starting experience of a session. 
	/// It hosts the login fragment and the account creation fragment in the 
	/// <i>sign_inup_activity</i> layout and returns to the main activity once the user is logged in.
	/// </summary>
	[Activity(Label = "SignInActivity", WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustResize, Theme = "@style/DialogWhenLargeNoTitle")]			
	public class SignInActivity : FacebookSignInActivity
	{
		
		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="Renmevik.MonoDroidControl.Activities.SignInActivity"/> class.
		/// </summary>
		public SignInActivity() : base() 
		{
		}

		/// <summary>
		/// Constructor the Android runtime uses when it wraps an existing Java instance; it only
		/// forwards to the base class.
		/// </summary>
		public SignInActivity(IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		#endregion


		#region ActivityLifeCycle
	
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Small or normal screens are locked to portrait only on SDK levels above 27. For
			// example, a normal screen at SdkInt 28 is locked, while SdkInt 27 or a large screen
			// keeps its free orientation.
			if (ScreenLayout.IsSmallOrNormal(Resources) && (int)Android.OS.Build.VERSION.SdkInt > 27)			
				this.RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

			// Touching outside the dialog-themed window does not close the activity, so it can
			// only be left through cancel or a successful login.
			this.SetFinishOnTouchOutside(false);		

			SetContentView(Resource.Layout.sign_inup_activity);

			// The bundle is null only on first creation. On recreation the fragment manager
			// restores the fragments itself, and installing again would add a second login
			// fragment.
			if (bundle == null)
			{
				InstallLoginFragment();
			}
		}

		public override void OnBackPressed ()
		{
			// Empty Implementation of OnBackPressed : we want it, no matter what, to stay on the login fragment
			// until the user sign in with success or cancel the login
		}	


		protected override void OnResume()
		{
			base.OnResume();

            Fragments.LoginDialogFragment loginFragment = null;
            // Gives null when the fragment was never added under this tag, and then nothing is
            // subscribed.
            loginFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.LoginDialogFragment).FullName) as Fragments.LoginDialogFragment;
            if (loginFragment != null)
            {
				// The progress bar is reset to hidden whenever the activity comes back to the
				// foreground.
				loginFragment.ShowProgress(false);
                // These subscriptions are balanced by the removals in `OnPause`; subscribing twice
                // without a removal would run each handler twice per click.
                loginFragment.SignUpClicked += LoginFragment_SignUpClicked;
                loginFragment.CancelSignInClicked += LoginFragment_CancelSignInClicked;
				loginFragment.SignInWithSocialIdentityClicked += OnSignInWithSocialIdentity;
				loginFragment.SignInWithOrganisationIdentityClicked += OnSignInWithOrganisationIdentity;
			}

			Fragments.CreateAccountDialogFragment createAccountFragment = null;
			// This fragment exists only after `SwitchToAccountCreationFragment` has run at least
			// once, so null is the normal case at first.
			createAccountFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.CreateAccountDialogFragment).FullName) as Fragments.CreateAccountDialogFragment;
            if (createAccountFragment != null)
            {
				createAccountFragment.ShowProgress(false);
                createAccountFragment.SignInClicked += CreateAccountFragment_SignInClicked;
                createAccountFragment.CancelClicked += CreateAccountFragment_CancelClicked;
                createAccountFragment.AccountCreated += CreateAccountFragment_AccountCreated;
				createAccountFragment.SignUpWithSocialIdentityClicked += OnSignUpWithSocialIdentity;
				createAccountFragment.SignUpWithOrganisationIdentityClicked += OnSignUpWithOrganisationIdentity;
			}
		}

		protected override void OnPause()
		{
			base.OnPause();

            Fragments.LoginDialogFragment loginFragment = null;
            loginFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.LoginDialogFragment).FullName) as Fragments.LoginDialogFragment;
            if (loginFragment != null)
			{
				loginFragment.ShowProgress(false);
                // Removes exactly the handlers added in `OnResume`, so a paused activity does not
                // react to fragment events.
                loginFragment.SignUpClicked -= LoginFragment_SignUpClicked;
                loginFragment.CancelSignInClicked -= LoginFragment_CancelSignInClicked;
				loginFragment.SignInWithSocialIdentityClicked -= OnSignInWithSocialIdentity;
				loginFragment.SignInWithOrganisationIdentityClicked -= OnSignInWithOrganisationIdentity;
			}

			Fragments.CreateAccountDialogFragment createAccountFragment;
			createAccountFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.CreateAccountDialogFragment).FullName) as Fragments.CreateAccountDialogFragment;
            if (createAccountFragment != null)
            {
				createAccountFragment.ShowProgress(false);
                createAccountFragment.SignInClicked -= CreateAccountFragment_SignInClicked;
                createAccountFragment.CancelClicked -= CreateAccountFragment_CancelClicked;
                createAccountFragment.AccountCreated -= CreateAccountFragment_AccountCreated;
              	createAccountFragment.SignUpWithSocialIdentityClicked -= OnSignUpWithSocialIdentity;
				createAccountFragment.SignUpWithOrganisationIdentityClicked -= OnSignUpWithOrganisationIdentity;
			}
		}

		/// <summary>
		/// Release Activity resources.
		/// </summary>
		protected override void OnDestroy()
		{
			base.OnDestroy();
		}
		#endregion



		#region private methods

		/// <summary>
		/// Install the login fragment in the proper layout container.
		/// <p> This mehtod is called once when the activity has been created. </p> 
		/// <p> When the configuration change (i.e. screen orientation change) the fragement will be rebuilt and display in
		/// the container thanks to the notification OnSaveState and OnRestoreState </p>
		/// </summary>
		private void InstallLoginFragment()
		{
            Fragments.LoginDialogFragment loginFragment = null;
            // An existing instance with the tag is reused; otherwise a new one is created. Either
            // way it is then added to the container.
            loginFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.LoginDialogFragment).FullName) as Fragments.LoginDialogFragment;

		    if (loginFragment == null)
		    {
                loginFragment = new Fragments.LoginDialogFragment();
		    }

            var trans = SupportFragmentManager.BeginTransaction();
			
			trans.Add(Resource.Id.MainFragmentContainer, loginFragment, typeof(Fragments.LoginDialogFragment).FullName);
			trans.Commit();
		}


        /// <summary>
        /// Swaps account creation back to login only when both fragments exist. Otherwise an empty
        /// transaction is committed and the screen stays as it is.
        /// </summary>
        private void SwitchBackToLoginFragment()
		{

            Fragments.LoginDialogFragment loginFragment = null;
            Fragments.CreateAccountDialogFragment createAccountFragment = null;

            loginFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.LoginDialogFragment).FullName) as Fragments.LoginDialogFragment;
            createAccountFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.CreateAccountDialogFragment).FullName) as Fragments.CreateAccountDialogFragment;

            var trans = SupportFragmentManager.BeginTransaction();
            if (createAccountFragment != null && loginFragment != null)
            {
                // Detach destroys the fragment's view but keeps the instance in the manager under
                // its tag, so `SwitchToAccountCreationFragment` can attach it again.
                trans.Detach(createAccountFragment);
                trans.Attach(loginFragment);
			}
			trans.Commit();
		}

		#endregion

		#region fragment handling


        private void LoginFragment_SignUpClicked(object sender, EventArgs e)
		{
		    SwitchToAccountCreationFragment();
		}

        /// <summary>
        /// Being virtual, a derived activity can replace what cancelling the login does.
        /// </summary>
        protected virtual void LoginFragment_CancelSignInClicked(object sender, EventArgs e)
		{
            BackToMainActivity();
		}

        private void CreateAccountFragment_AccountCreated(object sender, EventArgs e)
		{
		}

		private void SwitchToAccountCreationFragment()
		{
            Fragments.LoginDialogFragment loginFragment = null;
            Fragments.CreateAccountDialogFragment createAccountFragment = null;

            loginFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.LoginDialogFragment).FullName) as Fragments.LoginDialogFragment;
            createAccountFragment = SupportFragmentManager.FindFragmentByTag(typeof(Fragments.CreateAccountDialogFragment).FullName) as Fragments.CreateAccountDialogFragment;

            var trans = SupportFragmentManager.BeginTransaction();

            // The login fragment stays registered under its tag, so `SwitchBackToLoginFragment`
            // can re-attach it.
            if (loginFragment != null)
                trans.Detach(loginFragment);

            // The first switch creates and adds the account-creation fragment. Later switches
            // re-attach the detached instance.
            if (createAccountFragment == null)
            {
                createAccountFragment = new Fragments.CreateAccountDialogFragment();
                trans.Add(Resource.Id.MainFragmentContainer, createAccountFragment, typeof(Fragments.CreateAccountDialogFragment).FullName);
				// The new fragment gets its handlers here because `OnResume` will not see it until
				// the next resume. `OnPause` removes these handlers like the others.
				createAccountFragment.SignInClicked += CreateAccountFragment_SignInClicked;
                createAccountFragment.CancelClicked += CreateAccountFragment_CancelClicked;
                createAccountFragment.AccountCreated += CreateAccountFragment_AccountCreated;
				createAccountFragment.SignUpWithSocialIdentityClicked += OnSignUpWithSocialIdentity;
				createAccountFragment.SignUpWithOrganisationIdentityClicked += OnSignUpWithOrganisationIdentity;
			}
            else
                trans.Attach(createAccountFragment);

			trans.Commit();
		}

        private void CreateAccountFragment_SignInClicked(object sender, EventArgs e)
		{
		    SwitchBackToLoginFragment();
		}

        private void CreateAccountFragment_CancelClicked(object sender, EventArgs e)
		{  
            BackToMainActivity();
		}


		#endregion



		/// <summary>
		/// The screen is left once the user is logged in, or logged in anonymously.
		/// </summary>
		protected override void OnLoginViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (LoginViewModel != null)
			{
				// Each branch acts only when the changed property is the named one and its new
				// value is true. A change to false, such as a logout, keeps the screen open.
				if (BindableObject.IsProperty(sender, e, nameof(ILoginViewModel.IsUserLoggedIn)) && LoginViewModel.IsUserLoggedIn)
				{
					BackToMainActivity();
				}
				else if (BindableObject.IsProperty(sender, e, nameof(ILoginViewModel.IsAnonymouslyLoggedIn)) && LoginViewModel.IsAnonymouslyLoggedIn)
				{
					BackToMainActivity();
				}
			}
				
		}

		protected void BackToMainActivity()
		{
			// The application must implement `ISignInActivityCallback`. It is notified before
			// `Finish` closes this activity.
			var callback = Application as ISignInActivityCallback;
			callback.BackToMainActivity();
			Finish();
		}
	}
}
