/*
 * Shows a sign-up dialog that offers email and password registration, social provider buttons and
 * an organisation option, each shown or hidden by the AuthenticationConfiguration that the
 * Application supplies through ISignInActivityCallback. OnCreateView inflates a layout chosen by
 * screen size, caches the views and sets their visibility and sizes. OnResume then gets the login
 * view model, builds an AccountManagerViewModel from its session and attaches click, key and
 * validator handlers, which OnPause detaches before dropping both view models. SignUp copies the
 * fields into the account info view model and starts creation; the result comes back through
 * view-model events and is raised again as this fragment's own events. CustomURLSpan gives the
 * terms link its own look.
 */
using System;
using System.ComponentModel;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;

using Renmevik.Common;
using Renmevik.ViewModel.Session;
using Renmevik.ViewModel.Publisher;
using Renmevik.Library.Web;
using Renmevik.MonoX;
using Renmevik.MonoDroidControl.Resources;
using Renmevik.ViewModel;

using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

namespace Renmevik.MonoDroidControl.Fragments
{
	/// <summary>
	/// The host reacts to the public events to move between the sign-in, sign-up and provider
	/// flows. Fields cached in OnCreateView are used by OnResume, OnPause and the handlers, so
	/// OnCreateView must run first.
	/// </summary>
	public class CreateAccountDialogFragment : AppCompatDialogFragment
	{
		#region Fields
		/// <summary>
		/// Bundle key for the email text; OnSaveInstanceState writes it and OnCreateView reads it
		/// back after a configuration change.
		/// </summary>
		private const string RESTORE_USERNAME_TAG = "UserName";

        /// <summary>
        /// Assign only through the property, so that the event subscriptions always follow the
        /// current reference.
        /// </summary>
        private IAccountManagerViewModel m_accountManagerViewModel;
        private ILoginViewModel m_loginViewModel;

        private EditText m_emailEditText;
        private EditText m_passwordEditText;
        private Button m_signUpButton;
		private Button m_signUpWithOrganisationButton;
        private Button m_cancelSignUpButton;
        private Button m_facebookSignUpButton;
        private Button m_microsoftSignUpButton;
        private Button m_googleSignUpButton;
        private ProgressBar m_signUpProgressBar;
        private TextView m_termsAndConditions;
        private TextView m_signInLink;
        private TextView m_separatorTextView;
        private LinearLayout m_cancelSignUpSection;

        /// <summary>
        /// Validators are created in OnResume around the EditText and the view model's validator,
        /// and are set to null again in OnPause.
        /// </summary>
        private EditTextSyntaxValidator m_emailValidator;
        private EditTextPasswordValidator m_passwordValidator;
		#endregion

		#region Constructors
		public CreateAccountDialogFragment()
		{
		}
		#endregion

		#region Properties
		/// <summary>
		/// The setter detaches the three handlers from the old instance before attaching them to
		/// the new one. Assigning null, as DisposeViewModel does, detaches everything; assigning
		/// the same instance again removes and re-adds the handlers, so they never stack.
		/// </summary>
		public IAccountManagerViewModel AccountManagerViewModel
		{
			get
            {
                return m_accountManagerViewModel;
            }
			set
			{
                if(m_accountManagerViewModel != null)
                {
                    ((INotifyPropertyChanged)m_accountManagerViewModel).PropertyChanged -= AccountManagerViewModel_PropertyChanged;
                    m_accountManagerViewModel.AccountCreated -= AccountManagerViewModel_AccountCreated;
                    m_accountManagerViewModel.AccountCreationFailed -= AccountManagerViewModel_AccountCreationFailed;
                }

				m_accountManagerViewModel = value;

                if (m_accountManagerViewModel != null)
                {
                    ((INotifyPropertyChanged)m_accountManagerViewModel).PropertyChanged += AccountManagerViewModel_PropertyChanged;
                    m_accountManagerViewModel.AccountCreated += AccountManagerViewModel_AccountCreated;
                    m_accountManagerViewModel.AccountCreationFailed += AccountManagerViewModel_AccountCreationFailed;
                }
			}
		}

        /// <summary>
        /// Uses the same detach-then-attach pattern as AccountManagerViewModel; the attached
        /// handler does nothing.
        /// </summary>
        public ILoginViewModel LoginViewModel
        {
            get
            {
                return m_loginViewModel;
            }
            set
            {
                if (m_loginViewModel != null)
                    ((INotifyPropertyChanged)m_loginViewModel).PropertyChanged -= OnLoginViewModelPropertyChanged;

                m_loginViewModel = value;

                if (m_loginViewModel != null)
                    ((INotifyPropertyChanged)m_loginViewModel).PropertyChanged += OnLoginViewModelPropertyChanged;
            }
        }

        public bool FacebookMakeMeRequestPending
        {
            get;
            set;
        }
        #endregion

        #region Events
        /// <summary>
        /// AccountCreated, SignInClicked and SignUpWithOrganisationIdentityClicked are raised
        /// synchronously. CancelClicked and SignUpWithSocialIdentityClicked are posted through
        /// ExtendedDispatcher, so their handlers run after the click handler returns.
        /// </summary>
        public event EventHandler AccountCreated;

        public event EventHandler CancelClicked;

        public event EventHandler<AuthenticationIdentityProviderEnum> SignUpWithSocialIdentityClicked;

        public event EventHandler SignInClicked;

        public event EventHandler SignUpWithOrganisationIdentityClicked;
        #endregion

        #region Public Methods
        /// <summary>
        /// Does nothing until OnCreateView has found the bar. Invisible keeps the bar's layout
        /// space, unlike the Gone used by the IsCreatingAccount handler.
        /// </summary>
        public void ShowProgress(bool show)
        {
            if (m_signUpProgressBar == null)
                return;

            m_signUpProgressBar.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Builds an AlertDialog around the normal layout with a negative Cancel button routed to
        /// DialogCancel_Clicked. Touches outside the dialog do not dismiss it, so cancelling always
        /// goes through an explicit button.
        /// </summary>
        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity);

            LayoutInflater inflater = Activity.LayoutInflater;

            builder.SetTitle(MonoDroidStrings.IDS_SIGN_IN);
            builder.SetView(inflater.Inflate(Resource.Layout.sign_up_fragment_normal, null));
            builder.SetNegativeButton(MonoDroidStrings.IDS_CANCEL, DialogCancel_Clicked);

            AlertDialog dialog = builder.Create();
            dialog.SetCanceledOnTouchOutside(false);
            return dialog;
        }

		public override void OnSaveInstanceState(Bundle outState) 
		{
			base.OnSaveInstanceState(outState);
			
			// The null-conditional covers a view that was never created. An empty field writes no
			// key, and the restore in OnCreateView then falls back to string.Empty.
			if(String.IsNullOrEmpty(m_emailEditText?.Text) == false)
			{
				// Save copy of Username for connection attempt after screen rotation
				outState.PutString(RESTORE_USERNAME_TAG, m_emailEditText.Text);
			}

		}

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Small and normal screens get the compact layout; all other sizes get the large one.
            int layout = (ScreenLayout.IsSmallOrNormal(Resources)) ? Resource.Layout.sign_up_fragment_normal : Resource.Layout.sign_up_fragment_large;
            View rootView = inflater.Inflate(layout, container, false);
            if (rootView == null)
                return null;

            // The Application must implement ISignInActivityCallback, or this cast throws
            // InvalidCastException.
            ISignInActivityCallback cb = (ISignInActivityCallback)Activity.Application;
            Renmevik.ViewModel.Session.AuthenticationConfiguration authentication = cb.AuthenticationConfiguration;

            // This view is not null-checked, so both layouts must contain it. LinkMovementMethod
            // is needed for taps on the URL span to open the link.
            m_termsAndConditions = rootView.FindViewById<TextView>(Resource.Id.TermsAndConditionsTextView);
            m_termsAndConditions.TextFormatted = GetFormattedTermsAndConditions();
            m_termsAndConditions.MovementMethod = LinkMovementMethod.Instance;

            m_signUpButton = rootView.FindViewById<Button>(Resource.Id.SignUpButton);
            if (m_signUpButton != null)
                m_signUpButton.Text = MonoDroidStrings.IDS_SIGN_UP;

			m_signUpWithOrganisationButton = rootView.FindViewById<Button>(Resource.Id.OrganisationSignUpButton);
			if (m_signUpWithOrganisationButton != null)
				m_signUpWithOrganisationButton.Text = MonoDroidStrings.IDS_SIGN_UP_WITHORGANISATION;

            var dfLayout = rootView.FindViewById<LinearLayout>(Resource.Id.DfSignUpLayout);
            if (dfLayout != null)
            {
                // Gone removes the whole email and password block from the layout when Renmevik
                // sign-in is not configured.
                var show = authentication.HasRenmevikSignIn;
                dfLayout.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
            }

            var separatorFb = rootView.FindViewById<LinearLayout>(Resource.Id.FBSeparatorSection);
            if (separatorFb != null)
            {
                separatorFb.Visibility = authentication.HasAnySocialIdentityProvider ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }

            // Provider icons are 30dp when the email form is present and 60dp when external
            // sign-in is the main option. The pixel value is computed once and used for all three
            // buttons.
            var iconSizeDp = authentication.HasRenmevikSignIn ? 30 : 60;
            var pixelSize = PixelConversion.DPToPixel(iconSizeDp, Activity);
            var externalSignUpLayout = rootView.FindViewById<LinearLayout>(Resource.Id.ExternalSignUpLayout);
            // This block runs only without Renmevik sign-in, so the ternary at 205 always takes
            // its 50dp branch here. The bottom margin becomes 50dp only when there is also no
            // organisation provider.
            if(externalSignUpLayout != null && !authentication.HasRenmevikSignIn)
            {
                if( externalSignUpLayout.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
                {
                    layoutParams.TopMargin = !authentication.HasRenmevikSignIn ? PixelConversion.DPToPixel(50, Activity) : layoutParams.TopMargin;
                    layoutParams.BottomMargin = !authentication.HasOrganisationIdentityProvider ? PixelConversion.DPToPixel(50, Activity) : layoutParams.BottomMargin;
                    // Assigning the params back makes the view apply the changed margins.
                    externalSignUpLayout.LayoutParameters = layoutParams;
                }

                externalSignUpLayout.SetMinimumHeight(PixelConversion.DPToPixel(30, Activity));
            }

            m_facebookSignUpButton = rootView.FindViewById<Button>(Resource.Id.FacebookSignUpButton);
            if (m_facebookSignUpButton != null)
            {
                // Each provider button is Gone unless configured, and is made square at pixelSize.
                // Its LayoutParameters are assumed to be non-null.
                var show = authentication.HasSocialIdentityProvider(AuthenticationIdentityProviderEnum.Facebook);
                m_facebookSignUpButton.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

                var fbLayout = m_facebookSignUpButton.LayoutParameters;
                fbLayout.Width = fbLayout.Height = pixelSize;
                m_facebookSignUpButton.LayoutParameters = fbLayout;
            }

            m_microsoftSignUpButton = rootView.FindViewById<Button>(Resource.Id.MicrosoftSignUpButton);
            if (m_microsoftSignUpButton != null)
            {
                var show = authentication.HasSocialIdentityProvider(AuthenticationIdentityProviderEnum.Microsoft);
                m_microsoftSignUpButton.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

                var msLayout = m_microsoftSignUpButton.LayoutParameters;
                msLayout.Width = msLayout.Height = pixelSize;
                m_microsoftSignUpButton.LayoutParameters = msLayout;
            }

            m_googleSignUpButton = rootView.FindViewById<Button>(Resource.Id.GoogleSignUpButton);
            if (m_googleSignUpButton != null)
            {
                var show = authentication.HasSocialIdentityProvider(AuthenticationIdentityProviderEnum.Google);
                m_googleSignUpButton.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;

                var glayout = m_googleSignUpButton.LayoutParameters;
                glayout.Width = glayout.Height = pixelSize;
                m_googleSignUpButton.LayoutParameters = glayout;
            }

            var orgSignUpSeparator = rootView.FindViewById<LinearLayout>(Resource.Id.OrganisationSignUpSeparator);
            if(orgSignUpSeparator != null)
            {
                // The "or organisation" separator is shown only when some other sign-up option
                // appears alongside it.
                var show = authentication.HasAnySocialIdentityProvider || authentication.HasRenmevikSignIn;
                orgSignUpSeparator.Visibility = show ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }

            var orgSection = rootView.FindViewById<LinearLayout>(Resource.Id.OrganisationSignSection);
            if(orgSection != null)
            {
                var show = authentication.HasOrganisationIdentityProvider;
                orgSection.Visibility = show ? ViewStates.Visible : ViewStates.Invisible;

                // Without the email form, the organisation section gets a fixed 50dp bottom
                // margin.
                if (!authentication.HasRenmevikSignIn)
                {
                    if (orgSection.LayoutParameters is ViewGroup.MarginLayoutParams layoutParams)
                    {
                        layoutParams.BottomMargin = PixelConversion.DPToPixel(50, Activity);
                        orgSection.LayoutParameters = layoutParams;
                    }
                }
            }

            m_emailEditText = rootView.FindViewById<EditText>(Resource.Id.EmailEditText);
            if (m_emailEditText != null)
            {
                m_emailEditText.Hint = MonoDroidStrings.IDS_DEFAULT_EMAIL;

                //
                // If this is a reconfiguration, try to recover email field value
                //
                if (savedInstanceState != null)
                {
                    // After a rotation this restores what OnSaveInstanceState stored; a missing
                    // key gives an empty field.
                    string restoreEmail = savedInstanceState.GetString(RESTORE_USERNAME_TAG, string.Empty);
                    m_emailEditText.Text = restoreEmail;
                }
            }

            m_passwordEditText = rootView.FindViewById<EditText>(Resource.Id.PasswordEditText);
            if (m_passwordEditText != null)
                m_passwordEditText.Hint = MonoDroidStrings.IDS_PASSWORD;

            m_signUpProgressBar = rootView.FindViewById<ProgressBar>(Resource.Id.SignUpProgressBar);

            m_cancelSignUpButton = rootView.FindViewById<Button>(Resource.Id.CancelSignUpButton);
            if (m_cancelSignUpButton != null)
                m_cancelSignUpButton.Text = MonoDroidStrings.IDS_CANCEL;

            m_separatorTextView = rootView.FindViewById<TextView>(Resource.Id.SeparatorTextView);
            if (m_separatorTextView != null)
            {
                // The separator reads as an alternative to the form when the form exists, and as
                // an external-only prompt when it does not.
                m_separatorTextView.Text = authentication.HasRenmevikSignIn ?
                      MonoDroidStrings.IDS_ORSIGNUP_SEPARATOR : MonoDroidStrings.IDS_SIGNUP_EXTERNAL;
            }

            {
                var alreadyuser = rootView.FindViewById<TextView>(Resource.Id.AlreadyAccountTextView);
                if (alreadyuser != null)
                    alreadyuser.Text = MonoDroidStrings.IDS_SIGNUP_ALREADYACCOUNT;
            }

            m_signInLink = rootView.FindViewById<TextView>(Resource.Id.AlreadyAccountLink);
            if (m_signInLink != null)
            {
                m_signInLink.MovementMethod = LinkMovementMethod.Instance;
                m_signInLink.Text = MonoDroidStrings.IDS_SIGN_IN;
                m_signInLink.PaintFlags = m_signInLink.PaintFlags;
            }

            m_cancelSignUpSection = rootView.FindViewById<LinearLayout>(Resource.Id.CancelSignUpButtonLinearLayout);

            var orgSeparatorView = rootView.FindViewById<TextView>(Resource.Id.OrganisationSeparatorTextView);
            if(orgSeparatorView != null)
            {
                // When organisation is the only option there is nothing to contrast it with, so
                // the separator text is empty.
                orgSeparatorView.Text = authentication.HasRenmevikSignIn || authentication.HasAnySocialIdentityProvider
                    ? MonoDroidStrings.IDS_OR_ORGANISATION : string.Empty; 
            }

            return rootView;
        }

        private ISpannable GetFormattedTermsAndConditions()
        {
			// The trailing space separates the acceptance text from the linked terms text.
			var firstPartialTermsAndConditions = new SpannableString($"{MonoDroidStrings.IDS_ACCEPT_TERMS} ");

            var secondPartialTermsAndConditions = new SpannableString(MonoDroidStrings.IDS_TERMS);
            var urlSpan = new CustomURLSpan("http://www.termsportal.example/Links/TermsAndConditions");
            // The span covers the whole terms string; ExclusiveExclusive keeps text inserted at
            // either edge out of the link.
            secondPartialTermsAndConditions.SetSpan(urlSpan, 0, secondPartialTermsAndConditions.Length(), SpanTypes.ExclusiveExclusive);

            // ConcatFormatted keeps the span of the second part, so only the terms words are
            // clickable.
            var formattedTermsAndConditions = new SpannableString(TextUtils.ConcatFormatted(firstPartialTermsAndConditions, secondPartialTermsAndConditions));
			return formattedTermsAndConditions;

		}

		/// <summary>
		/// The order matters here. LoginViewModel must be set before CreateViewModel can read its
		/// session, and SetClientAppInfo needs the AccountManagerViewModel that CreateViewModel
		/// produces.
		/// </summary>
		public override void OnResume()
		{
			base.OnResume();

            Activity.Title = MonoDroidStrings.IDS_SIGN_UP;

            if (LoginViewModel == null)
            {
                ISignInActivityCallback cb = (ISignInActivityCallback)Activity.Application;
                LoginViewModel = cb.LoginViewModel;
            }

			CreateViewModel();
            SetClientAppInfo();

			// Every handler attached here is removed in OnPause; keeping that pairing prevents
			// duplicate subscriptions over repeated resume cycles.
			if (m_signInLink != null)
				m_signInLink.Click += SignInLink_Click;

            if(m_cancelSignUpSection != null)
            {
                ISignInActivityCallback cb = (ISignInActivityCallback)Activity.Application;
                // The cancel row is shown only when the host allows the sign-in flow to be
                // cancelled.
                m_cancelSignUpSection.Visibility = cb.CancelSignInAllowed 
                    ? ViewStates.Visible : ViewStates.Gone;
            }

            if (m_signUpButton != null)
				m_signUpButton.Click += SignUpButton_Click;

			if (m_signUpWithOrganisationButton != null)
				m_signUpWithOrganisationButton.Click += SignUpWithOrganisationButton_Click;

			if (m_cancelSignUpButton != null)
				m_cancelSignUpButton.Click += CancelSignUpButton_Click;

            if (m_facebookSignUpButton != null)
                m_facebookSignUpButton.Click += FacebookSignUpButton_Click;

            if (m_microsoftSignUpButton != null)
                m_microsoftSignUpButton.Click += MicrosoftSignUpButton_Click;

            if (m_googleSignUpButton != null)
                m_googleSignUpButton.Click += GoogleSignUpButton_Click;

			if (m_emailEditText != null)
			{
                // AccountManagerViewModel must be non-null by this point; CreateViewModel fills it
                // only when a LoginViewModel is available.
                m_emailValidator = new EditTextSyntaxValidator(m_emailEditText, AccountManagerViewModel.AccountInfoViewModel.EmailValidator);
				m_emailEditText.KeyPress += EmailEditText_KeyPress;
			}

			if (m_passwordEditText != null)
			{
				m_passwordValidator = new EditTextPasswordValidator(m_passwordEditText, AccountManagerViewModel.AccountInfoViewModel.PasswordValidator);
				m_passwordEditText.KeyPress += PasswordEditText_KeyPress;
			}

			if(Dialog != null && Dialog.Window != null)
			{
                // Fixes the dialog window at 320 by 540 dp, converted with the current display
                // density.
                float density = Activity.Resources.DisplayMetrics.Density;

                var width = PixelConversion.DPToPixel(320, density);
                var height = PixelConversion.DPToPixel(540, density);

				Dialog.Window.SetLayout(width, height);
			}
		}

		/// <summary>
		/// Mirrors OnResume, and then DisposeViewModel clears both properties. The next OnResume
		/// therefore fetches the login view model again and builds a new AccountManagerViewModel.
		/// </summary>
		public override void OnPause()
		{
			base.OnPause();

			if (m_signInLink != null)
				m_signInLink.Click -= SignInLink_Click;

            if (m_signUpButton != null)
				m_signUpButton.Click -= SignUpButton_Click;

            if(m_signUpWithOrganisationButton != null)
                m_signUpWithOrganisationButton.Click -= SignUpWithOrganisationButton_Click;

            if (m_cancelSignUpButton != null)
				m_cancelSignUpButton.Click -= CancelSignUpButton_Click;

            if (m_facebookSignUpButton != null)
                m_facebookSignUpButton.Click -= FacebookSignUpButton_Click;

            if (m_microsoftSignUpButton != null)
                m_microsoftSignUpButton.Click -= MicrosoftSignUpButton_Click;

            if (m_googleSignUpButton != null)
                m_googleSignUpButton.Click -= GoogleSignUpButton_Click;

            if (m_emailEditText != null)
			{
				m_emailValidator = null;
				m_emailEditText.KeyPress -= EmailEditText_KeyPress;
			}

			if (m_passwordEditText != null)
			{
				m_passwordValidator = null;
				m_passwordEditText.KeyPress -= PasswordEditText_KeyPress;
			}

			DisposeViewModel();
		}
		#endregion

		#region Private Methods

        /// <summary>
        /// The subscriber check happens at click time, but the raise is posted through the
        /// dispatcher and runs later.
        /// </summary>
        private void DialogCancel_Clicked(object sender, DialogClickEventArgs e)
        {
            if (CancelClicked != null)
                ExtendedDispatcher.Dispatcher.BeginInvoke(() => CancelClicked(this, EventArgs.Empty));
        }

		private void SignUpWithOrganisationButton_Click(object sender, EventArgs e)
		{
			// Raised synchronously with null event arguments.
			SignUpWithOrganisationIdentityClicked?.Invoke(this, null);
		}

		private void CancelSignUpButton_Click(object sender, EventArgs e)
		{
            if (CancelClicked != null)
                ExtendedDispatcher.Dispatcher.BeginInvoke(() => CancelClicked(this, EventArgs.Empty));
		}

		/// <summary>
		/// Opens the view model's terms URL in an external activity, provided both view models are
		/// present.
		/// </summary>
		private void TermsAndConditionsLink_Click(object sender, EventArgs e)
		{
			if (AccountManagerViewModel != null && AccountManagerViewModel.AccountInfoViewModel != null)
			{
				Intent intent = new Intent(Intent.ActionView);
				intent.SetData(Android.Net.Uri.Parse(AccountManagerViewModel.AccountInfoViewModel.TermsAndConditionsUrl));
				Activity.StartActivity(intent);
			}
		}

		private void SignInLink_Click(object sender, EventArgs e)
		{
            SignInClicked?.Invoke(this, e);
		}

		/// <summary>
		/// An early return leaves Handled at its default, which consumes Enter or Next; every other
		/// key sets Handled to false so the EditText still receives typed characters.
		/// </summary>
		private void PasswordEditText_KeyPress(object sender, View.KeyEventArgs e)
		{
			// If the event equals the hardware Return/Enter or Next keycode and is a KeyDown change the focus to Sign Up Button and consume the event.
			if (e.Event.Action == KeyEventActions.Down)
			{
				if (e.KeyCode == Keycode.Enter || e.KeyCode == Keycode.NavigateNext)
				{
					// Assumes the sign-up button exists in the inflated layout.
					m_signUpButton.RequestFocus();
					return;
				}
			}

			e.Handled = false;
		}

		private void EmailEditText_KeyPress(object sender, View.KeyEventArgs e)
		{
			// If the event equals the hardware Return/Enter keycode and is a KeyDown change the focus to the password field and consume the event.
			if (e.Event.Action == KeyEventActions.Down)
			{
				// Only Enter moves focus here; Next is not treated as a special key in the email
				// field.
				if (e.KeyCode == Keycode.Enter)
				{
					m_passwordEditText.RequestFocus();
					return;
				}
			}

			e.Handled = false;
		}

		private void SignUpButton_Click(object sender, EventArgs e)
		{
			SignUp();
		}

		/// <summary>
		/// Creates a view model only when none is set. Because OnPause clears it, each resume
		/// builds a fresh one from the session's AccountManager.
		/// </summary>
		private void CreateViewModel()
		{
            if(LoginViewModel != null && AccountManagerViewModel == null)
            {
                var session = LoginViewModel.SessionContext;
                AccountManagerViewModel = new AccountManagerViewModel(session.AccountManager);
            }
		}

		private void DisposeViewModel()
		{
			if (AccountManagerViewModel != null)
				AccountManagerViewModel = null;

            if (LoginViewModel != null)
                LoginViewModel = null;
		}

        private void OnLoginViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

		/// <summary>
		/// A null error shows nothing. Otherwise a non-cancelable alert shows error.ToString(),
		/// which includes the exception type and message, and it can only be closed with OK.
		/// </summary>
		private void AccountManagerViewModel_AccountCreationFailed(object sender, Exception error)
		{
			if (error != null)
			{
				AlertDialog.Builder alert = new AlertDialog.Builder(Activity);
				alert.SetTitle(MonoDroidStrings.IDS_ACCOUNT_CREATION_FAILED);
				alert.SetMessage(error.ToString());
                alert.SetCancelable(false);
                alert.SetPositiveButton(MonoDroidStrings.IDS_OK, AlertDissmissed);
				AlertDialog dialog = alert.Create();
				dialog.Show();
			}
		}

		/// <summary>
		/// Positive-button handler for the failure alert; the AlertDialog button closes the alert
		/// itself.
		/// </summary>
		private void AlertDissmissed(object sender, DialogClickEventArgs e)
		{
			// Dismiss the alert screen
		}

		/// <summary>
		/// Success details in AccountCreationSuccessEventArgs are not passed on; listeners receive
		/// EventArgs.Empty.
		/// </summary>
		private void AccountManagerViewModel_AccountCreated(object sender, AccountCreationSuccessEventArgs e)
		{
            if (AccountCreated != null)
                AccountCreated(this, EventArgs.Empty);
        }

		private void AccountManagerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// BindableObject.IsProperty filters for IsCreatingAccount changes coming from this
			// sender.
			if (BindableObject.IsProperty(sender, e, nameof(AccountManagerViewModel.IsCreatingAccount)))
			{
                if (m_signUpProgressBar == null || m_cancelSignUpButton == null)
                    return;

				// While creation runs, the progress bar shows and cancel and sign-in are disabled
				// so the flow cannot be left mid-request; both are re-enabled when it ends.
				if (AccountManagerViewModel.IsCreatingAccount)
				{
					m_signUpProgressBar.Visibility = Android.Views.ViewStates.Visible;
					m_cancelSignUpButton.Enabled = false;
                    m_signInLink.Enabled = false;
				}
				else
				{
					m_signUpProgressBar.Visibility = Android.Views.ViewStates.Gone;
                    m_cancelSignUpButton.Enabled = true;
                    m_signInLink.Enabled = true;
                }
			}
		}

		/// <summary>
		/// Does nothing unless both view models exist and both fields are non-empty. An empty field
		/// therefore gives no feedback beyond what the validators show.
		/// </summary>
		private void SignUp()
		{
			// Check for empty fields.
			if (AccountManagerViewModel != null && AccountManagerViewModel.AccountInfoViewModel != null && 
                m_emailEditText != null && !string.IsNullOrEmpty(m_emailEditText.Text) &&  
                m_passwordEditText != null && !string.IsNullOrEmpty(m_passwordEditText.Text))
			{
                // Username is cleared so that no username is sent with the request.
                AccountManagerViewModel.AccountInfoViewModel.Username = null;
                // UserName is not mandatory now, always do not create username.
				AccountManagerViewModel.AccountInfoViewModel.Email = m_emailEditText.Text;
				// The confirm fields are copied from the same inputs, so any email or password
				// confirmation check always matches.
				AccountManagerViewModel.AccountInfoViewModel.ConfirmEmail = m_emailEditText.Text;
				AccountManagerViewModel.AccountInfoViewModel.Password = m_passwordEditText.Text;
				AccountManagerViewModel.AccountInfoViewModel.ConfirmPassword = m_passwordEditText.Text;
                // Terms agreement is set to true, since the dialog only displays the terms text.
                AccountManagerViewModel.AccountInfoViewModel.AgreeToTerms = true;

				// CanCreateAccount is the view model's final gate; when it is false, nothing
				// happens.
				if (AccountManagerViewModel.CanCreateAccount)
					AccountManagerViewModel.CreateAccount();
			}
		}

        /// <summary>
        /// Copies the host's ClientAppInfo into the account request; it is skipped if the view
        /// models are not ready.
        /// </summary>
        private void SetClientAppInfo()
        {
            if(AccountManagerViewModel != null && AccountManagerViewModel.AccountInfoViewModel != null)
            {
                ISignInActivityCallback cb = (ISignInActivityCallback)Activity.Application;
                AccountManagerViewModel.AccountInfoViewModel.ClientAppInfo = cb.ClientAppInfo; 
            }
        }

        /// <summary>
        /// Each provider button posts the matching AuthenticationIdentityProviderEnum value through
        /// the dispatcher; the host starts the external flow.
        /// </summary>
        private void FacebookSignUpButton_Click(object sender, EventArgs e)
        {
            if (SignUpWithSocialIdentityClicked != null)
                ExtendedDispatcher.Dispatcher.BeginInvoke(() => SignUpWithSocialIdentityClicked(this, AuthenticationIdentityProviderEnum.Facebook));
        }

        private void MicrosoftSignUpButton_Click(object sender, EventArgs e)
        {
            if (SignUpWithSocialIdentityClicked != null)
                ExtendedDispatcher.Dispatcher.BeginInvoke(() => SignUpWithSocialIdentityClicked(this, AuthenticationIdentityProviderEnum.Microsoft));
        }

        private void GoogleSignUpButton_Click(object sender, EventArgs e)
        {
            if (SignUpWithSocialIdentityClicked != null)
                ExtendedDispatcher.Dispatcher.BeginInvoke(() => SignUpWithSocialIdentityClicked(this, AuthenticationIdentityProviderEnum.Google));
        }
        #endregion
    }

    /// <summary>
    /// URL span that keeps the default click behaviour but draws the link without an underline.
    /// </summary>
    public class CustomURLSpan : URLSpan
    {
        public CustomURLSpan(string url) : base(url)
        {
        }

        public override void UpdateDrawState(TextPaint ds)
        {
            // The base call runs first so that the overrides below replace its link styling; the
            // link colour and the text colour are set to the same fixed RGB value.
            base.UpdateDrawState(ds);
            ds.UnderlineText = false;
            ds.LinkColor = Android.Graphics.Color.Rgb(0x33, 0x99, 0xFF).ToArgb();
            ds.Color = Android.Graphics.Color.Rgb(0x33, 0x99, 0xFF);
        }
    }
}
