/*
 * A sign-in dialog fragment that shows sign-in, sign-up, cancel and forgot-login controls. It
 * reads its configuration and login view model from the application through
 * `ISignInActivityCallback`. Controls are looked up in `OnCreateView`, their click handlers are
 * wired in `OnResume` and removed in `OnPause`. The view model is taken on resume and set to null
 * on pause, which also detaches its handlers through the property setter. Clicks are re-raised as
 * `SignUpClicked`, `SignInClicked` or `CancelSignInClicked` for the host. The view model's
 * token-retrieval and logged-in state are mirrored into the progress bar and the sign-in button
 * text.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Views;
using Android.Widget;
using Renmevik.ViewModel.Session;
using Renmevik.Common;
using Android.Util;
using Renmevik.MonoDroidControl.Resources;
using Renmevik.MonoX;
using Android.Runtime;
using AndroidX.AppCompat.App;
using Android.Text.Method;

namespace Renmevik.MonoDroidControl.Fragments
{
	public class AuthenticationFragment : AppCompatDialogFragment
	{		
		#region members

		/// <summary>
		/// These controls stay null until `OnCreateView` runs, or when the inflated layout lacks
		/// them, so every use checks for null.
		/// </summary>
		Button m_signUpButton;
		Button m_signInButton;
		ProgressBar m_signInProgressBar;
		TextView m_forgotLoginLink;

		TextView m_createAccountLink;
		TextView m_signupTextView;
		LinearLayout m_cancelSignInSection;
		Button m_cancelSignInButton;
		#endregion

		#region construction
		public AuthenticationFragment() : base()
		{
		}
		#endregion

		#region ViewModel

		ILoginViewModel m_loginViewModel;
		public ILoginViewModel LoginViewModel {
			get => m_loginViewModel;
			// Handlers are removed from the old model before the new one is stored, so a replaced
			// model no longer updates this fragment.
			set {
				if (m_loginViewModel!= null) {
					m_loginViewModel.PropertyChanged -= OnLoginViewModelPropertyChanged;
					m_loginViewModel.TryLoginCommand.CanExecuteChanged -= TryLoginCommandCanExecuteChanged;
				}
				
				m_loginViewModel = value;
				
				if (m_loginViewModel!= null) {
					m_loginViewModel.PropertyChanged += OnLoginViewModelPropertyChanged;
					m_loginViewModel.TryLoginCommand.CanExecuteChanged += TryLoginCommandCanExecuteChanged;
				}
				
				// The refresh is posted through `ExtendedDispatcher` rather than run inline. It is
				// also posted when the value is null, and then `ViewModelToView` does nothing.
				ExtendedDispatcher.Dispatcher.BeginInvoke(() => ViewModelToView());
			}
		}
		#endregion

		#region events

		/// <summary>
		/// Occurs when sign up clicked.
		/// </summary>
		public event EventHandler SignUpClicked;
		/// <summary>
		/// Occurs when sign in clicked
		/// </summary>
		public event EventHandler SignInClicked;
		/// <summary>
		/// Occurs when cancel sign in clicked.
		/// </summary>
		public event EventHandler CancelSignInClicked;
		#endregion

		#region ProgressBar handling

		public void ShowProgress(bool show)
		{
			if (m_signInProgressBar != null)
				m_signInProgressBar.Visibility = show ? ViewStates.Visible : ViewStates.Invisible;
		}
		#endregion

		#region  Fragment state 

		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(Activity);
			var inflater = Activity.LayoutInflater;
			builder.SetTitle(MonoDroidStrings.IDS_SIGN_IN);
			builder.SetView(inflater.Inflate(Resource.Layout.authentication_fragment_normal, null));			
			var dialog = builder .Create();
			// With both flags off, neither the back key nor a touch outside dismisses the dialog.
			dialog.SetCancelable(false);
			dialog.SetCanceledOnTouchOutside(false);
			return dialog;	
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
					base.OnSaveInstanceState(outState);
		}

		#endregion

		#region Fragment lifecycle

		/// <summary>
		/// Creates the view.
		/// </summary>
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			int layoutId = ScreenLayout.IsSmallOrNormal(Resources) ? Resource.Layout.authentication_fragment_normal : Resource.Layout.authentication_fragment_normal;
			var v = inflater.Inflate(layoutId, container, false);
			if (v == null)
				return null;

			// The application must implement `ISignInActivityCallback`. Its `SignUpAllowed` and
			// `CancelSignInAllowed` flags decide which controls are shown.
			var callback = Activity.Application as ISignInActivityCallback;
			var authConfig = callback.AuthenticationConfiguration;

			m_forgotLoginLink = v.FindViewById<TextView>(Resource.Id.ForgotLoginLinkTextView);
			if (m_forgotLoginLink != null)
			{
				m_forgotLoginLink.MovementMethod = LinkMovementMethod.Instance;
				m_forgotLoginLink.Text = MonoDroidStrings.IDS_LOGIN_PROBLEM;
				m_forgotLoginLink.PaintFlags = m_forgotLoginLink.PaintFlags;
			}

			m_createAccountLink = v.FindViewById<TextView>(Resource.Id.CreateAccountTextView);
			if (m_createAccountLink != null)
			{
				m_createAccountLink.MovementMethod = LinkMovementMethod.Instance;
				m_createAccountLink.Text = MonoDroidStrings.IDS_SIGNUP_BUTTON;
				m_createAccountLink.PaintFlags = m_forgotLoginLink.PaintFlags;
				// When the application disallows sign-up, the link and the text below are set to
				// Gone and take no space.
				m_createAccountLink.Visibility = callback.SignUpAllowed ? ViewStates.Visible : ViewStates.Gone;
			}

			m_signUpButton = v.FindViewById<Button>(Resource.Id.SignUpButton);
			if (m_signUpButton != null)
				m_signUpButton.Text = MonoDroidStrings.IDS_SIGNUP_BUTTON;

			m_signInButton = v.FindViewById<Button>(Resource.Id.SignInButton);
			if (m_signInButton != null)
				m_signInButton.Text = MonoDroidStrings.IDS_SIGN_IN;

			m_signInProgressBar = v.FindViewById<ProgressBar>(Resource.Id.SignInProgressBar);

			m_cancelSignInSection = v.FindViewById<LinearLayout>(Resource.Id.CancelSignInButtonLinearLayout);
			m_cancelSignInButton = v.FindViewById<Button>(Resource.Id.CancelSignInButton);
			if (m_cancelSignInButton!= null)
				m_cancelSignInButton.Text = MonoDroidStrings.IDS_CANCEL;
			
			m_signupTextView = v.FindViewById<TextView>(Resource.Id.SignUpTextView);
			if (m_signupTextView != null)
			{
				m_signupTextView.Text = MonoDroidStrings.IDS_NEW_TO_RENMEVIK_TV;
				m_signupTextView.Visibility = callback.SignUpAllowed ? ViewStates.Visible : ViewStates.Gone;
			}
			return v;
		}
		
		public override void OnViewCreated (View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
		}

		public override void OnResume()
		{
			base.OnResume();

			Activity.Title = MonoDroidStrings.IDS_SIGN_IN;

			// The model is fetched again on each resume because `OnPause` clears it.
			if (LoginViewModel == null)
			{
				var callback = Activity.Application as ISignInActivityCallback;
				LoginViewModel = callback.LoginViewModel;
			}

			if (m_forgotLoginLink != null)
				m_forgotLoginLink.Click += ForgotLoginLink_Click;
			
			if (m_createAccountLink != null)
			{
				m_createAccountLink.Click += SignUpButton_Click;
			}

			if (m_signUpButton != null)
			{
				m_signUpButton.Click += SignUpButton_Click;
			}
            
			if (m_signInButton != null)
			{
				m_signInButton.Click += SignInButton_Click;
			}

			if (m_cancelSignInSection != null)
			{
				var callback = Activity.Application as ISignInActivityCallback;
				// The cancel section is read from the application on each resume, so a change to
				// `CancelSignInAllowed` shows on the next resume.
				m_cancelSignInSection.Visibility = callback.CancelSignInAllowed ? ViewStates.Visible : ViewStates.Gone;
			}

			if (m_cancelSignInButton != null)
				m_cancelSignInButton.Click += CancelSignInButton_Click;


			// `Dialog` is set only when the fragment is shown as a dialog. Its window is then
			// sized to 320 by 540 dp, converted to pixels with the screen density.
			if (Dialog != null && Dialog.Window != null)
			{
				var density = Activity.Resources.DisplayMetrics.Density;
				var width = PixelConversion.DPToPixel(320, density);
				var height = PixelConversion.DPToPixel(540, density);

				Dialog.Window.SetLayout(width, height);
			}

		}

		public override void OnPause()
		{
			base.OnPause();

			if (m_forgotLoginLink != null)
				m_forgotLoginLink.Click -= ForgotLoginLink_Click;
			
			if (m_createAccountLink != null)
			{
				m_createAccountLink.Click -= SignUpButton_Click;
			}

			if (m_signUpButton != null)
			{
				m_signUpButton.Click -= SignUpButton_Click;
			}

			if (m_signInButton != null)
			{
				m_signInButton.Click -= SignInButton_Click;
			}

			if (m_cancelSignInButton != null)
				m_cancelSignInButton.Click -= CancelSignInButton_Click;
			
			if (LoginViewModel != null)
			{
				// Assigning null goes through the setter, which unsubscribes from the model's
				// events.
				LoginViewModel = null;
			}
		}







		/// <summary>
		/// Updates the view from the view model state.
		/// </summary>
		private void ViewModelToView()
		{
			if (LoginViewModel != null)
			{
				if (m_signInButton != null)
					m_signInButton.Text = LoginViewModel.IsUserLoggedIn ? MonoDroidStrings.IDS_SIGN_OUT : MonoDroidStrings.IDS_SIGN_IN;

				// The progress bar follows `IsRetrievingToken`, so it is visible exactly while a
				// token request is reported as running.
				ShowProgress(LoginViewModel.IsRetrievingToken);


			}
		}

		private void TryLoginCommandCanExecuteChanged(object sender, EventArgs e)
		{
			
		}

		private void OnLoginViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{

			if (LoginViewModel != null)
			{
				// Only changes to these two properties refresh the view; other property changes
				// are ignored.
				if  (BindableObject.IsProperty(sender, e, nameof(ILoginViewModel.IsRetrievingToken)) ||
					BindableObject.IsProperty(sender, e, nameof(ILoginViewModel.IsUserLoggedIn)) )
				{
					ViewModelToView();
				}
			}
		}
		#endregion

		#region event handlers

		private void ForgotLoginLink_Click(object sender, EventArgs e)
		{
			var uri = "http://www.tvportal.example/ForgotLogin";
			// Opens the forgot-login page through an `ACTION_VIEW` intent, which the system routes
			// to a browser.
			var browserIntent = new Intent(Intent.ActionView);
			browserIntent.SetData(Android.Net.Uri.Parse(uri));
			Activity.StartActivity(browserIntent);
		}

		private void SignUpButton_Click(object sender, EventArgs e)
		{
			// An event with no subscriber is null, so the click is dropped instead of being
			// raised.
			if (SignUpClicked!= null)
				SignUpClicked(this, EventArgs.Empty);
		}

		private void SignInButton_Click(object sender, EventArgs e)
		{
			if (SignInClicked != null)
				SignInClicked(this, EventArgs.Empty);
		}

		private void CancelSignInButton_Click(object sender, EventArgs e)
		{
			var callback = Activity.Application as ISignInActivityCallback;

			// When anonymous login is allowed and the user is not yet anonymously logged in,
			// cancel logs out through the view model instead of raising `CancelSignInClicked`. For
			// example, with `AllowAnonymousLogin` true and `IsAnonymouslyLoggedIn` false, `Logout`
			// runs. If the user is already anonymous, or anonymous login is not allowed, the host
			// receives the cancel event.
			if (! LoginViewModel.IsAnonymouslyLoggedIn && callback.AllowAnonymousLogin)
			{
				LoginViewModel.Logout();
			}
			else
			{
				if (CancelSignInClicked != null)
					CancelSignInClicked(this, EventArgs.Empty);
			}
		}
		#endregion
	}
}
