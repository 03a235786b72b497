/*
 * Shows a sign-in dialog and keeps it in step with a login view model taken from the host
 * application, which must implement ISignInActivityCallback. OnCreateView inflates a normal or
 * large layout and shows, hides and sizes the own-account, social, organisation and sign-up
 * sections from the application's AuthenticationConfiguration. OnResume attaches the view model
 * and the click and key handlers, and OnPause detaches all of them again, so the two must stay
 * paired. View model property changes flow back into the widgets, a failed login opens an alert,
 * and choices this fragment does not handle are passed on through its public events.
 */
namespace Renmevik.MonoDroidControl.Fragments
{
    using System;
    using System.ComponentModel;
    using Android.App;
    using Android.Content;
    using Android.OS;
    using Android.Text.Method;
    using Android.Views;
    using Android.Widget;
    using AndroidX.AppCompat.App;
    using AndroidX.Fragment.App;
    using Renmevik.Common;
    using Renmevik.Control.Presenter;
    using Renmevik.Library.Web;
    using Renmevik.MonoX;
    using Renmevik.MonoDroidControl.Resources;
    using Renmevik.ViewModel.Session;
    using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
    using Resource = _Microsoft.Android.Resource.Designer.Resource;

    /// <summary>
    /// Dialog fragment for login/logout process
    /// </summary>
    public class LoginDialogFragment : AppCompatDialogFragment
    {
        /// <summary>
        /// Bundle key for saving and restoring the typed user name; its value "UserName" is also
        /// matched as a property name in OnLoginViewModelPropertyChanged.
        /// </summary>
        const string RESTORE_USERNAME_TAG = "UserName";

        /// <summary>
        /// Every widget field stays null until OnCreateView finds it in the inflated layout, and
        /// each may stay null if the chosen layout lacks that id, so every use checks it first.
        /// </summary>
        private TextView m_forgotLoginLink;
        private TextView m_createAccountLink;
        private EditText m_usernameEditText;
        private EditText m_passwordEditText;
        private Button m_signUpButton;
        private Button m_signInButton;
        private Button m_signInWithOrganisationButton;
        private Button m_facebookSignInButton;
        private Button m_microsoftSignInButton;
        private Button m_googleSignInButton;
        private ProgressBar m_signInProgressBar;
        private TextView m_signupTextView;
        private TextView m_separatorTextView;
        private LinearLayout m_cancelSignInSection;
        private Button m_cancelSignInButton;

        /// <summary>
        /// The login-failure alert. It is non-null only while one is open, which stops a second
        /// alert from being built. OnPause hides it and OnResume shows it again.
        /// </summary>
        private AlertDialog m_alertDialog;
        /// <summary>
        /// Backing field for LoginViewModel. Always assign through the property so that handlers
        /// are attached and detached correctly.
        /// </summary>
        private ILoginViewModel m_loginViewModel;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LoginDialogFragment()
        {
        }

        /// <summary>
        /// The view model this fragment binds to. OnResume fills it from the application if it is
        /// empty, and OnPause sets it to null to drop the subscriptions.
        /// </summary>
        public ILoginViewModel LoginViewModel
        {
            get
            {
                return m_loginViewModel;
            }
            set
            {
                // Detach from the previous view model first, so that a replaced model can no
                // longer push changes into this fragment.
                if (null != m_loginViewModel)
                {
                    m_loginViewModel.PropertyChanged -= OnLoginViewModelPropertyChanged;
		            m_loginViewModel.TryLoginCommand.CanExecuteChanged -= TryLoginCommandCanExecuteChanged;
                }
                // The new value may be null. In that case nothing is attached, which is how
                // OnPause disconnects.
                m_loginViewModel = value;
                if (null != m_loginViewModel)
                {
                    m_loginViewModel.PropertyChanged += OnLoginViewModelPropertyChanged;
		            m_loginViewModel.TryLoginCommand.CanExecuteChanged += TryLoginCommandCanExecuteChanged;
                }
                // The widget refresh is queued on the dispatcher rather than run inline.
                // ViewModelToView does nothing when the model is null.
                Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(() => ViewModelToView());
            }
        }

        /// <summary>
        /// Event called when the fragment view is created.
        /// </summary>
        public event EventHandler LoginDialogFragmentViewCreated;

        /// <summary>
        /// Event called when the SignUp button has been pressed.
        /// </summary>
        public event EventHandler SignUpClicked;

        /// <summary>
        /// Event called when the CancelSign button has been pressed.
        /// </summary>
        public event EventHandler CancelSignInClicked;

        /// <summary>
        /// Event called when the SignIn with external Identity button has been pressed
        /// </summary>
        public event EventHandler<AuthenticationIdentityProviderEnum> SignInWithSocialIdentityClicked;

        /// <summary>
        /// Event called when the SignIn with organisation button has been pressed
        /// </summary>
        public event EventHandler SignInWithOrganisationIdentityClicked;

        /// <summary>
        /// A method to show and hide the login progress bar
        /// </summary>
        public void ShowProgress(bool show)
        {
            // The bar exists only after OnCreateView, so an earlier call is ignored.
            if(m_signInProgressBar == null)
                return;

            // Invisible rather than Gone keeps the bar's space in the layout, so the other widgets
            // do not move when it toggles.
            m_signInProgressBar.Visibility = show ? ViewStates.Visible : ViewStates.Invisible;
        }

        /// <summary>
        /// Builds the dialog frame with a title and the normal-size sign-in layout.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            //Create dialog
            var builder = new AlertDialog.Builder(Activity);
            var inflater = Activity.LayoutInflater;

            builder.SetTitle(MonoDroidStrings.IDS_SIGN_IN);
            builder.SetView(inflater.Inflate(Resource.Layout.sign_in_fragment_normal, null));

            var dialog = builder.Create();
            // The back key and taps outside cannot dismiss the dialog. The user must leave through
            // its own buttons or events.
            dialog.SetCancelable(false);
            dialog.SetCanceledOnTouchOutside(false);

            return dialog;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Only a non-empty user name is saved; the password is never written to the bundle.
            // OnCreateView reads the name back with the same key.
            if (!string.IsNullOrEmpty(m_usernameEditText?.Text)) outState.PutString(RESTORE_USERNAME_TAG, m_usernameEditText.Text);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Screens that ScreenLayout does not class as small or normal get the large layout.
            // All others get the normal one.
            int viewId = (!ScreenLayout.IsSmallOrNormal(Resources)) ? Resource.Layout.sign_in_fragment_large : Resource.Layout.sign_in_fragment_normal;
            var view = inflater.Inflate(viewId, container, false);

            if (view == null)
                return null;

            // The host application must implement ISignInActivityCallback, or this cast throws
            // InvalidCastException. It supplies the authentication options and the sign-up flag.
            ISignInActivityCallback callbacks = (ISignInActivityCallback)Activity.Application;

            AuthenticationConfiguration authenticationConfiguration = callbacks.AuthenticationConfiguration;

            m_forgotLoginLink = view.FindViewById<TextView>(Resource.Id.ForgotLoginLinkTextView);
            if (m_forgotLoginLink != null)
            {
                // LinkMovementMethod makes the text view respond to clicks like a link.
                m_forgotLoginLink.MovementMethod = LinkMovementMethod.Instance;
                m_forgotLoginLink.Text = MonoDroidStrings.IDS_LOGIN_PROBLEM;
                m_forgotLoginLink.PaintFlags = m_forgotLoginLink.PaintFlags;
            }

            m_createAccountLink = view.FindViewById<TextView>(Resource.Id.CreateAccountTextView);
            if (m_createAccountLink != null)
            {
                m_createAccountLink.MovementMethod = LinkMovementMethod.Instance;
                m_createAccountLink.Text = MonoDroidStrings.IDS_SIGNUP_BUTTON;
                m_createAccountLink.PaintFlags = m_forgotLoginLink.PaintFlags;
                // The sign-up link is removed from the layout entirely (Gone) when the application
                // does not allow sign-up.
                m_createAccountLink.Visibility = (callbacks.SignUpAllowed) ? ViewStates.Visible : ViewStates.Gone;
            }

            m_signUpButton = view.FindViewById<Button>(Resource.Id.SignUpButton);
            if(m_signUpButton != null)
            {
                m_signUpButton.Text = MonoDroidStrings.IDS_SIGNUP_BUTTON;
            }

            m_signInButton = view.FindViewById<Button>(Resource.Id.SignInButton);
            if (m_signInButton != null)
            {
                m_signInButton.Text = MonoDroidStrings.IDS_SIGN_IN;
            }

            m_signInWithOrganisationButton = view.FindViewById<Button>(Resource.Id.OrganisationSignInButton);
            if (m_signInWithOrganisationButton != null)
            {
                m_signInWithOrganisationButton.Text = MonoDroidStrings.IDS_SIGN_IN_WITHORGANISATION;
            }

            // The user name and password section is shown only when the configuration offers the
            // application's own sign-in.
            var dfSignInSection = view.FindViewById<LinearLayout>(Resource.Id.DfSignInLayout);
            if (dfSignInSection != null)
            {
                bool hasRenmevikSignIn = authenticationConfiguration.HasRenmevikSignIn;
                dfSignInSection.Visibility = hasRenmevikSignIn ? ViewStates.Visible : ViewStates.Gone;
            }

            var fbSeparatorSection = view.FindViewById<LinearLayout>(Resource.Id.FBSeparatorSection);
            if (fbSeparatorSection != null)
            {
                bool hasAnySocialProviderSection = authenticationConfiguration.HasAnySocialIdentityProvider;
                // This section uses Invisible, not Gone, so its space stays in the layout even
                // with no social provider.
                fbSeparatorSection.Visibility = hasAnySocialProviderSection ? ViewStates.Visible : ViewStates.Invisible;
            }

            // Social icons are drawn at 30dp next to the own sign-in form. They are drawn at 60dp
            // when they are the main way in.
            int iconSizeDp = authenticationConfiguration.HasRenmevikSignIn ? 30 : 60;
            int iconImageInPixels = PixelConversion.DPToPixel(iconSizeDp, Activity);

            var externalSigInSection = view.FindViewById<LinearLayout>(Resource.Id.ExternalSignInLayout);
            // Extra spacing is applied only when there is no own sign-in form above the external
            // buttons.
            if (externalSigInSection != null && !authenticationConfiguration.HasRenmevikSignIn)
            {
                var layoutParamsExterns = externalSigInSection.LayoutParameters as ViewGroup.MarginLayoutParams;
                if (layoutParamsExterns != null)
                {
                    // Inside this branch the condition is always true, so the top margin becomes
                    // 50dp. The bottom margin becomes 50dp only when no organisation provider
                    // follows, and otherwise keeps its value.
                    layoutParamsExterns.TopMargin = !authenticationConfiguration.HasRenmevikSignIn ?
                        PixelConversion.DPToPixel(50, Activity) : layoutParamsExterns.TopMargin;
                    layoutParamsExterns.BottomMargin = !authenticationConfiguration.HasOrganisationIdentityProvider ?
                        PixelConversion.DPToPixel(50, Activity) : layoutParamsExterns.BottomMargin;
                    externalSigInSection.LayoutParameters = layoutParamsExterns;
                }
                // Gives the external section a floor of 30dp height.
                externalSigInSection.SetMinimumHeight(PixelConversion.DPToPixel(30, Activity));
            }

            m_facebookSignInButton = view.FindViewById <Button>(Resource.Id.FacebookSignInButton);
            if (m_facebookSignInButton != null)
            {
                // Each social button is shown only if its provider is configured. Width and height
                // both take the icon size from above, so the button is square.
                bool hasFacebook = authenticationConfiguration.HasSocialIdentityProvider(Library.Web.AuthenticationIdentityProviderEnum.Facebook);
                m_facebookSignInButton.Visibility = hasFacebook ? ViewStates.Visible : ViewStates.Gone;

                var layoutParams = m_facebookSignInButton.LayoutParameters;
                // The layout parameters are assigned back so the view applies the new size.
                layoutParams.Width = layoutParams.Height = iconImageInPixels;
                m_facebookSignInButton.LayoutParameters = layoutParams;
            }

            m_microsoftSignInButton = view.FindViewById<Button>(Resource.Id.MicrosoftSignInButton);
            if (m_microsoftSignInButton != null)
            {
                bool hasMicrosft = authenticationConfiguration.HasSocialIdentityProvider(Library.Web.AuthenticationIdentityProviderEnum.Microsoft);
                m_microsoftSignInButton.Visibility = hasMicrosft ? ViewStates.Visible : ViewStates.Gone;

                var layoutParams = m_microsoftSignInButton.LayoutParameters;
                layoutParams.Width = layoutParams.Height = iconImageInPixels;
                m_microsoftSignInButton.LayoutParameters = layoutParams;
            }

            m_googleSignInButton = view.FindViewById<Button>(Resource.Id.GoogleSignInButton);
            if (m_googleSignInButton != null)
            {
                bool hasGoogle = authenticationConfiguration.HasSocialIdentityProvider(Library.Web.AuthenticationIdentityProviderEnum.Google);
                m_googleSignInButton.Visibility = hasGoogle ? ViewStates.Visible : ViewStates.Gone;

                var layoutParams = m_googleSignInButton.LayoutParameters;
                layoutParams.Width = layoutParams.Height = iconImageInPixels;
                m_googleSignInButton.LayoutParameters = layoutParams;
            }

            var orgSigInaSeparator = view.FindViewById<LinearLayout>(Resource.Id.OrganisationSignInSeparator);
            if (orgSigInaSeparator != null)
            {
                // The "or" separator above the organisation button is needed only when some
                // sign-in option appears above it.
                bool hasOptionAboveOrg = authenticationConfiguration.HasAnySocialIdentityProvider || authenticationConfiguration.HasRenmevikSignIn;
                orgSigInaSeparator.Visibility = hasOptionAboveOrg ? ViewStates.Visible : ViewStates.Invisible;
            }

            var organisationSigInSection = view.FindViewById<LinearLayout>(Resource.Id.OrganisationSignSection);
            if (organisationSigInSection != null)
            {
                bool hasOrgSigInButton = authenticationConfiguration.HasOrganisationIdentityProvider;
                // Invisible keeps the organisation section's space even when no organisation
                // provider is configured.
                organisationSigInSection.Visibility = hasOrgSigInButton ? ViewStates.Visible : ViewStates.Invisible;

                // With no own sign-in form, the organisation section gets a 50dp bottom margin,
                // matching the spacing given to the external section.
                if (!authenticationConfiguration.HasRenmevikSignIn)
                {
                    var layoutParamsExterns = organisationSigInSection.LayoutParameters as ViewGroup.MarginLayoutParams;
                    if (layoutParamsExterns != null)
                    {
                        layoutParamsExterns.BottomMargin = PixelConversion.DPToPixel(50, Activity);
                        organisationSigInSection.LayoutParameters = layoutParamsExterns;
                    }
                }
            }

            m_usernameEditText = view.FindViewById<EditText>(Resource.Id.UsernameEditText);
            if (m_usernameEditText != null)
            {
                m_usernameEditText.Hint = MonoDroidStrings.IDS_DEFAULT_EMAIL;
                // The saved name is restored only on re-creation. If the name was never saved (it
                // was empty), it falls back to an empty string.
                if (null != savedInstanceState)
                {
                    var username = savedInstanceState.GetString(RESTORE_USERNAME_TAG, string.Empty);
                    m_usernameEditText.Text = username;
                }
            }

            m_passwordEditText = view.FindViewById<EditText>(Resource.Id.PasswordEditText);
            if (m_passwordEditText != null)
            {
                m_passwordEditText.Hint = MonoDroidStrings.IDS_PASSWORD;
            }

            // The progress bar, cancel section and cancel button are only looked up here. Their
            // visibility and click handlers are set in OnResume or by the view model.
            m_signInProgressBar = view.FindViewById<ProgressBar>(Resource.Id.SignInProgressBar);

            m_cancelSignInSection = view.FindViewById<LinearLayout>(Resource.Id.CancelSignInButtonLinearLayout);

            m_cancelSignInButton = view.FindViewById<Button>(Resource.Id.CancelSignInButton);
            if(m_cancelSignInButton != null)
            {
                m_cancelSignInButton.Text = MonoDroidStrings.IDS_CANCEL;
            }

            m_signupTextView = view.FindViewById<TextView>(Resource.Id.SignUpTextView);
            if(m_signupTextView != null)
            {
                m_signupTextView.Text = MonoDroidStrings.IDS_NEW_TO_RENMEVIK_TV;
                m_signupTextView.Visibility = (callbacks.SignUpAllowed) ? ViewStates.Visible : ViewStates.Gone;
            }

            m_separatorTextView = view.FindViewById<TextView>(Resource.Id.SeparatorTextView);
            if(m_separatorTextView != null)
            {
                // The separator reads as an "or" between the own form and the social buttons. With
                // no own form it labels the external section instead.
                m_separatorTextView.Text = authenticationConfiguration.HasRenmevikSignIn ? MonoDroidStrings.IDS_OR_SEPARATOR : MonoDroidStrings.IDS_SIGNIN_EXTERNAL;
            }

            var orgSignInSeparatorTextView = view.FindViewById<TextView>(Resource.Id.OrganisationSeparatorTextView);
            if (orgSignInSeparatorTextView != null)
            {
                // The label is empty when nothing is shown above the organisation button.
                orgSignInSeparatorTextView.Text = (authenticationConfiguration.HasRenmevikSignIn || authenticationConfiguration.HasAnySocialIdentityProvider) ? MonoDroidStrings.IDS_OR_ORGANISATION : string.Empty;
            }

            return view;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Raised after OnCreateView has filled every widget field, so handlers can rely on the
            // widgets existing.
            if (LoginDialogFragmentViewCreated != null) LoginDialogFragmentViewCreated(this, EventArgs.Empty);
        }

        public override void OnResume()
        {
            base.OnResume();
            // Sets the host activity's title to the sign-in text each time the fragment resumes.
            Activity.Title = MonoDroidStrings.IDS_SIGN_IN;

            // If no view model was assigned, or OnPause cleared it, the application's view model
            // is attached. That also queues a widget refresh.
            if (null == LoginViewModel)
            {
                ISignInActivityCallback callbacks = (ISignInActivityCallback)Activity.Application;
                LoginViewModel = callbacks.LoginViewModel;
            }

            // Each subscription here has a matching removal in OnPause. Without it, every resume
            // would add another handler, and one click would fire several times.
            if (null != m_forgotLoginLink)
                m_forgotLoginLink.Click += ForgotLoginLink_Click;

            // The create-account link and the sign-up button share one handler, and both raise
            // SignUpClicked.
            if (null != m_createAccountLink)
                m_createAccountLink.Click += SignUpButton_Click;

            if (null != m_signUpButton)
                m_signUpButton.Click += SignUpButton_Click;

            if (null != m_signInButton)
                m_signInButton.Click += SignInButton_Click;

            if (null != m_signInWithOrganisationButton)
                m_signInWithOrganisationButton.Click += SignInWithOrganisationButton_Click;

            if (null != m_facebookSignInButton)
                m_facebookSignInButton.Click += FacebookSignInButton_Click;

            if (null != m_microsoftSignInButton)
                m_microsoftSignInButton.Click += MicrosoftSignInButton_Click;

            if (null != m_googleSignInButton)
                m_googleSignInButton.Click += GoogleSignInButton_Click;

            if(null != m_cancelSignInSection)
            {
                ISignInActivityCallback callbacks = (ISignInActivityCallback)Activity.Application;
                // The cancel section is visible only when the application allows cancelling
                // sign-in. This is re-checked on every resume.
                m_cancelSignInSection.Visibility = callbacks.CancelSignInAllowed ? ViewStates.Visible : ViewStates.Gone;
            }

            if(null != m_cancelSignInButton)
                m_cancelSignInButton.Click += CancelSignInButton_Click;

            if (null != m_usernameEditText)
                m_usernameEditText.KeyPress += UsernameEditText_KeyPress;

            if (null != m_passwordEditText)
            {
                // The password field is cleared on every resume, so a typed password does not
                // survive a pause.
                m_passwordEditText.Text = "";
                m_passwordEditText.KeyPress += PasswordEditText_KeyPress;
            }

            //Special Android 2.3.3 handling, seems to be ignored it we set the Window layout inside
            //the DialogFragment's OnCreateView method, hence this method is called later
            if ((null != Dialog) && (null != Dialog.Window))
            {
                //Screen scaling
                float density = Activity.Resources.DisplayMetrics.Density;
                // Sizes the dialog window to 320 by 540 density-independent pixels, converted with
                // the current screen density.
                int dialogWidth = PixelConversion.DPToPixel(320, density);
                int dialogHeight = PixelConversion.DPToPixel(540, density);
                //This works for Tablets and adapts to devices with different resolutions...

                Dialog.Window.SetLayout(dialogWidth, dialogHeight);
            }

            //If we are interrupted while an AlertDialog is being displayed, re-display it when we resume
            if (null != m_alertDialog)
                m_alertDialog.Show();

        }

        /// <summary>
        /// Reverses every subscription made in OnResume.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            if (null != m_forgotLoginLink)
                m_forgotLoginLink.Click -= ForgotLoginLink_Click;

            if (null != m_createAccountLink)
                m_createAccountLink.Click -= SignUpButton_Click;

            if (null != m_signUpButton)
                m_signUpButton.Click -= SignUpButton_Click;

            if (null != m_signInButton)
                m_signInButton.Click -= SignInButton_Click;

            if (null != m_signInWithOrganisationButton)
                m_signInWithOrganisationButton.Click -= SignInWithOrganisationButton_Click;

            if (null != m_facebookSignInButton)
                m_facebookSignInButton.Click -= FacebookSignInButton_Click;

            if (null != m_microsoftSignInButton)
                m_microsoftSignInButton.Click -= MicrosoftSignInButton_Click;

            if (null != m_googleSignInButton)
                m_googleSignInButton.Click -= GoogleSignInButton_Click;

            if(null != m_cancelSignInButton)
                m_cancelSignInButton.Click -= CancelSignInButton_Click;

            if (null != m_usernameEditText)
                m_usernameEditText.KeyPress -= UsernameEditText_KeyPress;

            if (null != m_passwordEditText)
                m_passwordEditText.KeyPress -= PasswordEditText_KeyPress;

            // Setting the property to null detaches the view model's PropertyChanged and
            // CanExecuteChanged handlers through its setter.
            if (null != LoginViewModel)
            {
                //Let go our connection with the ViewModel
                LoginViewModel = null;
            }
            
            // Hide the alert dialog if it exists. We'll show it again in OnResume, if needed
            if (null != m_alertDialog)
                m_alertDialog.Hide();

        }

        /// <summary>
        /// Copies the login state into the widgets. When logged in, the sign-in button becomes
        /// sign-out and both fields are locked, with the user name taken from the model. When
        /// logged out, the button text reverts and the fields unlock.
        /// </summary>
        void ViewModelToView()
        {
            if (null != LoginViewModel)
            {
                if (LoginViewModel.IsUserLoggedIn)
                {
                    // Each widget is checked on its own, because the chosen layout may lack any of
                    // them.
                    if (null != m_signInButton)
                    {
                        m_signInButton.Text = MonoDroidStrings.IDS_SIGN_OUT;
                    }

                    if (null != m_usernameEditText)
                    {
                        m_usernameEditText.Enabled = false;
                        m_usernameEditText.Text = LoginViewModel.UserName;
                    }

                    if (null != m_passwordEditText)
                    {
                        m_passwordEditText.Enabled = false;
                    }
                }
                else
                {
                    // The fields are re-enabled only inside this check on the sign-in button.
                    if (null != m_signInButton)
                    {
                        m_signInButton.Text = MonoDroidStrings.IDS_SIGN_IN;

                        if (null != m_usernameEditText)
                        {
                            m_usernameEditText.Enabled = true;
                        }

                        if (null != m_passwordEditText)
                        {
                            m_passwordEditText.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Attached to the TryLoginCommand's CanExecuteChanged event by the LoginViewModel setter,
        /// and takes no action.
        /// </summary>
        void TryLoginCommandCanExecuteChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks the changed property against each name in turn, and only the first match is
        /// handled. Events arriving when no model is attached are ignored.
        /// </summary>
        void OnLoginViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (null != LoginViewModel)
            {
                if (BindableObject.IsProperty(sender, e, nameof(LoginViewModel.IsUserLoggedIn)))
                {
                    // A change in login state refreshes the button text and field states together.
                    ViewModelToView();
                }
                else if (BindableObject.IsProperty(sender, e, RESTORE_USERNAME_TAG))
                {
                    if (null != m_usernameEditText)
                    {
                        // The model's user name overwrites whatever is in the field.
                        m_usernameEditText.Text = LoginViewModel.UserName;
                    }
                }
                else if (BindableObject.IsProperty(sender, e, nameof(LoginViewModel.Password)))
                {
                    if (null != m_passwordEditText)
                    {
                        m_passwordEditText.Text = LoginViewModel.Password;
                    }
                }
                else if (BindableObject.IsProperty(sender, e, nameof(LoginViewModel.HasLoginFailed)))
                {
                    // An alert is built only if none is open, so repeated failure notices do not
                    // stack dialogs. The message comes from the model's response and exception,
                    // formatted by LoginResponseConverter.
                    if (LoginViewModel.HasLoginFailed)
                    {
                        if (null == m_alertDialog)
                        {
                            string errorMessage = LoginResponseConverter.FormatLoginResponse(LoginViewModel.LoginResponse, LoginViewModel.LoginFailedException);
                            var builder = new AlertDialog.Builder(Activity);
                            builder.SetTitle(MonoDroidStrings.IDS_SIGNIN_FAILED);
                            builder.SetMessage(errorMessage);
                            // The alert cannot be dismissed by back or outside touch. OK is the
                            // only way out, and it runs AlertDissmissed.
                            builder.SetCancelable(false);
                            builder.SetPositiveButton(MonoDroidStrings.IDS_OK, AlertDissmissed);

                            m_alertDialog = builder.Create();
                            m_alertDialog.Show();
                        }
                    }
                }
                else if (BindableObject.IsProperty(sender, e, nameof(LoginViewModel.HasLogoutFailed)))
                {
                    if(null != m_passwordEditText)
                    {
                        // A successful logout clears the password field. A failed logout leaves it
                        // as it was.
                        if(!LoginViewModel.HasLogoutFailed)
                        {
                            m_passwordEditText.Text = string.Empty;
                        }
                    }
                }
                else if (BindableObject.IsProperty(sender, e, nameof(LoginViewModel.IsRetrievingToken)))
                {
                    // The return also ends the handler. That is harmless here, since no branch
                    // follows this one.
                    if (null == m_signInProgressBar)
                        return;

                    if (LoginViewModel.IsRetrievingToken)
                    {
                        m_signInProgressBar.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        // This uses Gone, while ShowProgress uses Invisible, so the two paths
                        // affect layout differently.
                        m_signInProgressBar.Visibility = ViewStates.Gone;
                    }
                }
            }
        }

        void AlertDissmissed(object sender, DialogClickEventArgs e)
        {
            // Clearing the field lets the next login failure build a new alert, and stops OnResume
            // from showing this one again.
            m_alertDialog = null;
        }

        void ForgotLoginLink_Click(object sender, EventArgs e)
        {
            string url = "http://www.videoportal.example/ForgotLogin";
            // Opens the help page in whatever app handles a view intent for a web address.
            Intent intent = new Intent(Intent.ActionView);
            intent.SetData(Android.Net.Uri.Parse(url));
            Activity.StartActivity(intent);
        }

        void SignUpButton_Click(object sender, EventArgs e)
        {
            if (null != SignUpClicked)
            {
                SignUpClicked(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The sign-in button toggles. When logged in it logs out, but only if the model allows it.
        /// When logged out it starts a sign-in. With no model attached, nothing happens.
        /// </summary>
        void SignInButton_Click(object sender, EventArgs e)
        {
            if (null != LoginViewModel)
            {
                if (LoginViewModel.IsUserLoggedIn)
                {
                    if (LoginViewModel.CanLogout)
                    {
                        // The stored password is cleared before the logout call.
                        LoginViewModel.Password = null;
                        LoginViewModel.Logout();
                    }
                }
                else
                {
                    SignIn();
                }
            }
        }

        private void SignInWithOrganisationButton_Click(object sender, EventArgs e)
        {
            // The event carries null as its event arguments.
            SignInWithOrganisationIdentityClicked?.Invoke(this, null);
        }

        private void CancelSignInButton_Click(object sender, EventArgs e)
        {
            ISignInActivityCallback callbacks = (ISignInActivityCallback)Activity.Application;

            // If the user is not anonymously logged in and the application allows anonymous login,
            // Logout is called and the handler returns early. In that case CancelSignInClicked is
            // not raised.
            if(!LoginViewModel.IsAnonymouslyLoggedIn && callbacks.AllowAnonymousLogin)
            {
                LoginViewModel.Logout();
                return;
            }

            // Otherwise the host decides what cancelling means.
            if (CancelSignInClicked != null) CancelSignInClicked(this, EventArgs.Empty);
        }

        void SignIn()
        {
            // An empty field is passed on too: the view model fails it and the failure is shown.
            if ((null != m_usernameEditText) && (null != m_passwordEditText))
            {
                // Both field values are copied into the model before TryLogin, which reads them
                // from there. Results come back through PropertyChanged, not through a return
                // value.
                LoginViewModel.UserName  = m_usernameEditText.Text;
                LoginViewModel.Password  = m_passwordEditText.Text;

                LoginViewModel.TryLogin();
            }
        }

        /// <summary>
        /// A key-down of Enter in the password field submits the form. Every other key, including
        /// Enter's key-up, is marked unhandled, so the field processes it normally.
        /// </summary>
        void PasswordEditText_KeyPress(object sender, View.KeyEventArgs e)
        {
            // If the event is a key down with Enter key, try log in
            if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
            {
                SignIn();
            }
            else
            {
                e.Handled = false;
            }
        }

        void UsernameEditText_KeyPress(object sender, View.KeyEventArgs e)
        {
            // If the event is a key down with Enter key, select Password
            if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
            {
                // Enter in the user name field moves focus to the password field instead of
                // submitting.
                m_passwordEditText.RequestFocus();
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Social sign-in is not done here. The chosen provider is passed to the host through
        /// SignInWithSocialIdentityClicked.
        /// </summary>
        private void FacebookSignInButton_Click(object sender, EventArgs e)
        {
            SignInWithSocialIdentityClicked?.Invoke(this, AuthenticationIdentityProviderEnum.Facebook);
        }

        private void MicrosoftSignInButton_Click(object sender, EventArgs e)
        {
            SignInWithSocialIdentityClicked?.Invoke(this, AuthenticationIdentityProviderEnum.Microsoft);
        }

        private void GoogleSignInButton_Click(object sender, EventArgs e)
        {
            SignInWithSocialIdentityClicked?.Invoke(this, AuthenticationIdentityProviderEnum.Google);
        }

    }
}
