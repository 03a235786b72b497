/*
 * Runs the publishing wizard screen. CreateViewModel builds a PublisherWizardViewModel from the
 * application controller. The wizard's CurrentPage decides which fragment the container holds: a
 * login page gets an AuthenticationFragment and an upload-destination page gets an
 * UploadDestinationFragment. A ModuleController is created on every OnResume and torn down on
 * every OnPause, with this activity passed to it as the IModule. CreateViewModel subscribes to the
 * wizard's events, and DisposeViewModel removes those subscriptions before disposing the view
 * model. m_vmCurrentPage records the last page shown, so SwitchFragment can compare the old
 * fragment type with the new one. Publishing events toggle a progress pane and end in a success
 * dialog that closes the activity.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Fragments;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Common;
using Renmevik.MonoDroidControl.Activities;
using Renmevik.MonoDroidControl.Fragments;
using Renmevik.MonoX;
using Renmevik.MonoX.ImageCache;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The AdjustResize flag lets the layout shrink when the soft keyboard opens. The StateHidden
    /// flag keeps the keyboard closed when the activity starts.
    /// </summary>
    [Activity(Label = "PublishActivity", Theme = "@style/Theme.Easynote.DialogWhenLarge", WindowSoftInputMode = SoftInput.AdjustResize | SoftInput.StateHidden)]
    public class PublishActivity : FacebookSignInActivity, IModule
    {
        /// <summary>
        /// Exists only between OnResume and OnPause; OnPause sets it back to null.
        /// </summary>
        private ModuleController m_moduleController;
        RenmevikRelativeLayout m_fragmentContainer;
        TextView m_noChannelInfo;
        TextView m_usernameTextView;
        RelativeLayout m_warning;
        Button m_logoutButton;
        /// <summary>
        /// Refreshed from the application controller on each OnResume. It selects the success
        /// message and whether the logout button and user name are shown.
        /// </summary>
        PublisherWizardMode m_wizardMode;
        RelativeLayout m_publishingProgressViewPane;
        PublishingProgressView m_publishingProgressView;
        /// <summary>
        /// Built once in CreateViewModel and reused until DisposeViewModel disposes it and sets it
        /// to null.
        /// </summary>
        IPublisherWizardViewModel m_publisherWizardViewModel;
        AuthenticationFragment m_authenticationFragment;
        /// <summary>
        /// Keeps the sign-in and sign-up handlers from being attached twice to the same fragment.
        /// UnregisterAuthenticationFragmentEvents clears it.
        /// </summary>
        bool m_isLoginButtonsRegistered;
        bool m_isCreateAccountButtonsRegistered;
        ImageFetcher m_imageFetcher;
        /// <summary>
        /// The page that was shown last. SwitchFragment uses it as the "old" side when deciding
        /// whether to replace the fragment.
        /// </summary>
        object m_vmCurrentPage;
        /// <summary>
        /// Touch-up events counted in the current window. It is reset to zero by the timer started
        /// on the first tap, or after a toggle.
        /// </summary>
        long m_nbrTouchUps = 0;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);



            // Portrait is forced only on small or normal screens above API 27. Larger screens keep
            // any orientation.
            if (ScreenLayout.IsSmallOrNormal(Resources) && (int)Build.VERSION.SdkInt > 27)// we exclude Oreo because of their bug in requested orientation
                //  https://issuetracker.google.com/issues/37044713: java.lang.IllegalStateException: Only fullscreen opaque activities can request orientation
                RequestedOrientation = Android.Content.PM.ScreenOrientation.Portrait;

            SetContentView(Resource.Layout.publish_activity);

            m_fragmentContainer = FindViewById<RenmevikRelativeLayout>(Resource.Id.FragmentContainer);
            m_publishingProgressView = FindViewById<PublishingProgressView>(Resource.Id.PublishingProgressView);
            m_publishingProgressViewPane = FindViewById<RelativeLayout>(Resource.Id.PublishingProgressViewPane);
            m_noChannelInfo = FindViewById<TextView>(Resource.Id.noChannelsInfo);
            // The layout may not contain this view, so the text is set only when the view was
            // found.
            if (m_noChannelInfo != null)
            {
                m_noChannelInfo.Text = EasyNoteBaseStrings.IDS_NO_CHANNELS_MESSAGE;
            }

            m_warning = FindViewById<RelativeLayout>(Resource.Id.Warning);
            m_logoutButton = FindViewById<Button>(Resource.Id.LogoutButton);
            if (m_logoutButton != null)
            {
                m_logoutButton.Text = EasyNoteBaseStrings.IDS_LOG_OUT;
                m_logoutButton.Click += OnLogoutClicked;
            }

            m_usernameTextView = FindViewById<TextView>(Resource.Id.UsernameTextView);
            // Starts empty; ViewModelToView fills in the name once the login state is known.
            m_usernameTextView.Text = "";

            InitializeFetcherAndCache();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Read before the binding is built, so m_wizardMode is current when CreateViewModel
            // and ViewModelToView use it.
            m_wizardMode = EasyNoteApp.Current.ApplicationController.WizardMode;
            m_moduleController = new ModuleController(this, m_fragmentContainer.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
            // Re-attaches the handlers that OnPause removed. It does nothing while no
            // authentication fragment exists yet.
            RegisterAuthenticationFragmentEvents();

            // Lets image loading run again after OnPause stopped it.
            m_imageFetcher.ExitTasksEarly = false;
            
            // A tap outside closes the screen under the same rule OnBackPressed uses.
            SetFinishOnTouchOutside(IsCancelAllowed());
        }

        protected override void OnPause()
        {
            base.OnPause();

            // The binding is destroyed and the controller dropped; the next OnResume builds a new
            // one.
            if (m_moduleController != null)
            {
                m_moduleController.DestroyViewModelBinding();
                m_moduleController = null;
            }

            UnregisterAuthenticationFragmentEvents();

            // Stops pending fetches and writes the cache out. The cache itself stays open until
            // OnDestroy closes it.
            m_imageFetcher.ExitTasksEarly = true;
            m_imageFetcher.FlushCache();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            m_imageFetcher.CloseCache();
        }


        public override void OnBackPressed()
        {
            // Back is ignored until the login settings hold a non-empty AutomaticLoginId.
            if (IsCancelAllowed())
                base.OnBackPressed();
        }

        public bool AutoDisposeViewModel
        {
            get { return true; }
        }

        /// <summary>
        /// Builds the wizard view model on the first call. The tagging template is used when it is
        /// set, otherwise the item match. The first fragment is then chosen: a login page installs
        /// the authentication fragment, and any other page goes through SwitchFragment. On the
        /// first run m_vmCurrentPage is still null, so the old-fragment lookup yields null and
        /// SwitchFragment goes straight to a Replace. The page is recorded only after the fragment
        /// is placed. Every handler subscribed at the end is removed again in DisposeViewModel.
        /// </summary>
        public Renmevik.ViewModel.IMainViewModel CreateViewModel()
        {
            if (m_publisherWizardViewModel == null)
            {
                ApplicationController applicationController = EasyNoteApp.Current.ApplicationController;

                if (applicationController.PresenterItemTaggingTemplate != null)
                {
                    m_publisherWizardViewModel = new PublisherWizardViewModel(applicationController.PresenterItemTaggingTemplate,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.RemotePresenterContext,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.LoginSettings,
                                                                               m_wizardMode,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.AccountManagerViewModel);
                }
                else
                {
                    // old way
                    m_publisherWizardViewModel = new PublisherWizardViewModel(applicationController.PresenterItemMatch,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.RemotePresenterContext,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.LoginSettings,
                                                                               m_wizardMode,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel,
                                                                               EasyNoteApp.Current.ApplicationController.ApplicationViewModel.AccountManagerViewModel);
                }
                
            }
            // Uses null-conditional access, so a missing link in the chain sets the inherited
            // LoginViewModel to null rather than throwing.
            LoginViewModel = EasyNoteApp.Current?.ApplicationController?.ApplicationViewModel?.LoginViewModel;

            if (m_publisherWizardViewModel != null)
            {
                if (!(m_publisherWizardViewModel.CurrentPage is ILoginViewModel))
                {
                    SwitchFragment();
                }
                else
                {
                    InstallAuthenticationFragment();
                }

                m_vmCurrentPage = m_publisherWizardViewModel.CurrentPage;

                // The fragment may have been found or created just above, and it receives the same
                // login view model.
                if (m_authenticationFragment != null)
                {
                    m_authenticationFragment.LoginViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel;
                }

                if (m_publishingProgressView != null)
                {
                    m_publishingProgressView.WizardMode = m_wizardMode;
                    m_publishingProgressView.PublishingJobViewModel = PublishingJobViewModel;
                }

                // These subscriptions are matched one for one by the removals in DisposeViewModel.
                m_publisherWizardViewModel.PublishingStarted += OnPublishingStarted;
                m_publisherWizardViewModel.PublishingCancelled += OnPublishingCancelled;
                m_publisherWizardViewModel.PublishingFinished += OnPublishingFinished;
                m_publisherWizardViewModel.DisplayChannelListCommand.CanExecuteChanged += OnDisplayChannelListCommandCanExecuteChanged;
                m_publisherWizardViewModel.DisplayCollectionListCommand.CanExecuteChanged += OnDisplayCollectionListCommandCanExecuteChanged;
                m_publisherWizardViewModel.PublishCommand.CanExecuteChanged += OnPublishCommandCanExecuteChanged;
                m_publisherWizardViewModel.DocumentUploaderViewModel.LoginViewModel.PropertyChanged += OnLoginViewModelPropertyChanged;
            }

            return m_publisherWizardViewModel;
        }

        /// <summary>
        /// Looks up the fragments for the previous and the current page in one transaction. Replace
        /// runs only when their types differ. For example, going from a login page to an
        /// upload-destination page pairs an AuthenticationFragment with an
        /// UploadDestinationFragment; the types differ, so the new fragment replaces the old one.
        /// Two pages served by the same fragment type keep the fragment already shown.
        /// </summary>
        private void SwitchFragment()
        {
            // Must be read before the caller updates m_vmCurrentPage. OnViewModelPropertyChanged
            // therefore calls this method first and records the new page afterwards.
            object vm = m_vmCurrentPage;
            try
            {
                var transaction = SupportFragmentManager.BeginTransaction();
                var oldFragment = FindOrCreateFragmentByViewModel(vm, transaction);

                var newFragment = FindOrCreateFragmentByViewModel(m_publisherWizardViewModel.CurrentPage, transaction);

                // The view model and the view-created hook are set on an upload-destination
                // fragment even when no replace follows.
                if (newFragment is UploadDestinationFragment)
                {
                    var f = ((UploadDestinationFragment)newFragment);
                    f.UploadDestinationViewModel = UploadDestinationViewModel;
                    f.UploadDestinationFragmentViewCreated += NewUploadDestinationFragment_UploadDestinationFragmentViewCreated;
                }

                if (oldFragment == null || oldFragment.GetType() != newFragment.GetType())
                {
                    // The tag is the type's full name, which FindOrCreateFragmentByViewModel and
                    // DisposeViewModel use to look the fragment up again.
                    transaction.Replace(Resource.Id.FragmentContainer, newFragment, newFragment.GetType().FullName);
                    transaction.Commit();
                }
            }
            catch (Exception)
            {
            } // for some reason this may crash on close
        }


        /// <summary>
        /// Maps a page view model to its fragment, reusing one already tagged in the fragment
        /// manager. It returns null for any other kind of page. The login branch also stores the
        /// fragment in m_authenticationFragment.
        /// </summary>
        private AndroidX.Fragment.App.Fragment FindOrCreateFragmentByViewModel(object vm, FragmentTransaction transaction)
        {
            AndroidX.Fragment.App.Fragment fragment = null;
            if (vm is ILoginViewModel)
            {
                m_authenticationFragment = (AuthenticationFragment)SupportFragmentManager.FindFragmentByTag(typeof(AuthenticationFragment).FullName);
                if (m_authenticationFragment == null)
                {
                    m_authenticationFragment = new AuthenticationFragment();
                }

                // Unregistering first clears the flag, so the handlers are attached to this
                // fragment instance even if the flag was set for an earlier one.
                UnregisterAuthenticationFragmentEvents();
                RegisterAuthenticationFragmentEvents();
                fragment = m_authenticationFragment;
            }
            else if (vm is IUploadDestinationViewModel)
            {
                fragment = SupportFragmentManager.FindFragmentByTag(typeof(UploadDestinationFragment).FullName);
					
                if (fragment == null)
                {
                    fragment = new UploadDestinationFragment();
                }
            }
            return fragment;
        }

        private void InstallAuthenticationFragment()
        {
            // Runs only while no authentication fragment is known. Passing the application's
            // LoginViewModel sends the lookup down the login branch, which the cast relies on.
            if (m_authenticationFragment == null)
            {
                var transaction = SupportFragmentManager.BeginTransaction();
                m_authenticationFragment = (AuthenticationFragment)FindOrCreateFragmentByViewModel(EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel, transaction);
                transaction.Replace(Resource.Id.FragmentContainer, m_authenticationFragment, m_authenticationFragment.GetType().FullName);
                transaction.Commit();
            }
        }



        /// <summary>
        /// True only when login settings exist and hold a non-empty AutomaticLoginId. Back presses
        /// and taps outside are gated on it.
        /// </summary>
        private static bool IsCancelAllowed()
        {
            return EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.LoginSettings != null &&
                   !string.IsNullOrEmpty(EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.LoginSettings.AutomaticLoginId);
        }


        private void OnLoginViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }

        void OnPublishCommandCanExecuteChanged(object sender, EventArgs e)
        {
        }


        void OnDisplayCollectionListCommandCanExecuteChanged(object sender, EventArgs e)
        {
        }

        void OnDisplayChannelListCommandCanExecuteChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a modal success dialog. It cannot be cancelled, so OK, which calls Close, is the
        /// only way out. Kiosk mode shows one message and every other mode shows the other.
        /// </summary>
        void OnPublishingFinished(object sender, EventArgs e)
        {
            var builder = new AlertDialog.Builder(this, Resource.Style.AlertDialogStyle);
            builder.SetTitle(EasyNoteBaseStrings.IDS_PUBLISH_SUCCESS_TITLE);

            if (m_wizardMode == PublisherWizardMode.Kiosk)
            {
                builder.SetMessage(EasyNoteBaseStrings.IDS_PUBLISH_SUCCESS_MESSAGE);
            }
            else
            {
                builder.SetMessage(EasyNoteBaseStrings.IDS_PUBLISH_SUCCESS_MESSAGE_TT);

            }

            builder.SetPositiveButton(EasyNoteBaseStrings.Ok, (object sender2, DialogClickEventArgs e2) =>
            {
                Close();
            });

            AlertDialog alert = builder.Create();
            alert.SetCancelable(false);
            alert.Show();
        }

        void Close()
        {
            // Leaves sharing mode through a command routed via the fragment container, then
            // finishes the activity.
            EasyNoteCommands.LeaveSharingModeCommand.Execute(null, FragmentContainer);
            Finish();
        }

        void OnPublishingCancelled(object sender, EventArgs e)
        {
            if (m_publishingProgressViewPane != null)
            {
                // Hides the progress pane again once publishing is cancelled.
                m_publishingProgressViewPane.Visibility = ViewStates.Gone;
            }
        }

        void OnPublishingStarted(object sender, EventArgs e)
        {
            if (m_publishingProgressViewPane != null)
            {
                m_publishingProgressViewPane.Visibility = ViewStates.Visible;
            }
        }

        /// <summary>
        /// Detaches the view models from the fragments and the progress view first. It then removes
        /// every handler CreateViewModel attached before disposing the wizard view model. Clearing
        /// the field makes the next CreateViewModel build a fresh one.
        /// </summary>
        public void DisposeViewModel()
        {
            if (m_authenticationFragment != null)
            {
                m_authenticationFragment.LoginViewModel = null;
            }

            UploadDestinationFragment f = (UploadDestinationFragment)SupportFragmentManager.FindFragmentByTag(typeof(UploadDestinationFragment).FullName);
            if (f != null)
            {
                f.UploadDestinationViewModel = null;
            }

            if (m_publishingProgressView != null)
            {
                m_publishingProgressView.PublishingJobViewModel = null;
            }

            if (m_publisherWizardViewModel != null)
            {
                m_publisherWizardViewModel.PublishCommand.CanExecuteChanged -= OnPublishCommandCanExecuteChanged;
                m_publisherWizardViewModel.DisplayChannelListCommand.CanExecuteChanged -= OnDisplayChannelListCommandCanExecuteChanged;
                m_publisherWizardViewModel.DisplayCollectionListCommand.CanExecuteChanged -= OnDisplayCollectionListCommandCanExecuteChanged;
                m_publisherWizardViewModel.PublishingCancelled -= OnPublishingCancelled;
                m_publisherWizardViewModel.PublishingFinished -= OnPublishingFinished;
                m_publisherWizardViewModel.PublishingStarted -= OnPublishingStarted;
                m_publisherWizardViewModel.DocumentUploaderViewModel.LoginViewModel.PropertyChanged -= OnLoginViewModelPropertyChanged;
                m_publisherWizardViewModel.Dispose();
                m_publisherWizardViewModel = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes that arrive after DisposeViewModel are ignored.
            if (m_publisherWizardViewModel == null)
            {
                return;
            }

            if (BindableObject.IsProperty(sender, e, "HasNoChannels"))
            {
                ViewModelToView();
            }
            else if (BindableObject.IsProperty(sender, e, "UploadErrorMessage"))
            {
                // The channel's state (storage full, validity expired, locked) blocks publishing.
                DisplayError(EasyNoteBaseStrings.IDS_PUBLISH, m_publisherWizardViewModel.UploadErrorMessage);
            }
            else if (BindableObject.IsProperty(sender, e, "CurrentPage"))
            {
                // Runs before m_vmCurrentPage is updated, so the switch compares against the page
                // shown until now.
                SwitchFragment();
                m_vmCurrentPage = m_publisherWizardViewModel.CurrentPage;

                ViewModelToView();
            }
        }
        
        public void ViewModelToView()
        {
            if (m_warning != null && m_fragmentContainer != null)
            {
                // The warning replaces the fragment area only when there are no channels and a
                // user is logged in. With no channels but no one logged in, the fragments stay
                // visible.
                var showWarning = m_publisherWizardViewModel.HasNoChannels && EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.IsUserLoggedIn;

                
    
                m_fragmentContainer.Visibility = (showWarning) ? ViewStates.Gone : ViewStates.Visible;
                m_warning.Visibility = (showWarning) ? ViewStates.Visible: ViewStates.Gone;
                

            }


            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel != null
                 && m_logoutButton != null)
            {
                // The logout button shows only in TT mode while a user is logged in.
                m_logoutButton.Visibility = m_wizardMode == PublisherWizardMode.TT &&
                                EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.IsUserLoggedIn
                                                    ? ViewStates.Visible : ViewStates.Gone;
            }

            if (EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel != null
                 && m_usernameTextView != null)
            {
                // Emptied once signed out, so the last user's name does not stay.
                m_usernameTextView.Text = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.IsUserLoggedIn ? EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.UserName : "";
                // Visibility here reads the controller's current WizardMode rather than the cached
                // field.
                m_usernameTextView.Visibility = EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.TT ?
                                          ViewStates.Visible : ViewStates.Gone;
            }
        }

        /// <summary>
        /// A one-shot handler: it detaches itself, then hooks the fragment's next button once that
        /// fragment's view has been created.
        /// </summary>
        private void NewUploadDestinationFragment_UploadDestinationFragmentViewCreated(object sender, EventArgs e)
        {
            UploadDestinationFragment f = sender as UploadDestinationFragment;
            if (f != null)
            {
                f.UploadDestinationFragmentViewCreated -= NewUploadDestinationFragment_UploadDestinationFragmentViewCreated;
                f.LoginNextButton.Click += LoginNextButton_Click;
            }

        }

        /// <summary>
        /// Stores the chosen destination channel's id as the default channel when the whole chain
        /// is set. The controller is resumed either way.
        /// </summary>
        private void LoginNextButton_Click(object sender, EventArgs e)  // setting channel from destination
        {
            if (m_publisherWizardViewModel != null
                && m_publisherWizardViewModel.DocumentUploaderViewModel != null
                && m_publisherWizardViewModel.DocumentUploaderViewModel.UploadDestinationViewModel != null
                && m_publisherWizardViewModel.DocumentUploaderViewModel.UploadDestinationViewModel.DestinationChannel != null)
            {
                EasyNoteApp.Current.ApplicationController.LoginSettings.DefaultChannel = m_publisherWizardViewModel.DocumentUploaderViewModel.UploadDestinationViewModel.DestinationChannel.Id;
            }
            EasyNoteApp.Current.ApplicationController.Resume();
        }


        private void OnLogoutClicked(object sender, EventArgs e)
        {
            EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.Logout();
        }


        async private void OnAuthenticationFragmentSignUpClicked(object sender, EventArgs e)
        {
            // The argument true selects the sign-up path; sign-in passes false.
            await UniversalAuthenticateViaTv(true);
        }

        private async void OnAuthenticationFragmentSignInClicked(object sender, EventArgs e)
        {
            // A sign-in left on the relay page brings no login id back: the user stays signed out.
            if (!await UniversalAuthenticateViaTv(false))
            {
                // The failure text is formatted from a NotLoggedIn status with no further detail.
                DisplayError(Renmevik.MonoDroidControl.Resources.MonoDroidStrings.IDS_SIGNIN_FAILED,
                    Renmevik.Control.Presenter.LoginResponseConverter.FormatLoginResponse(Renmevik.DCPSecurity.Base.CreateSecurityTokenOperationStatusEnum.NotLoggedIn, null));
            }
        }

        private void RegisterAuthenticationFragmentEvents()
        {
            // Does nothing while no fragment exists, or while its handlers are already attached.
            if (m_authenticationFragment != null && !m_isLoginButtonsRegistered)
            {
                m_authenticationFragment.SignUpClicked += OnAuthenticationFragmentSignUpClicked;
                m_authenticationFragment.SignInClicked += OnAuthenticationFragmentSignInClicked;
                m_isLoginButtonsRegistered = true;
            }

        }

        private void UnregisterAuthenticationFragmentEvents()
        {
            if (m_authenticationFragment != null)
            {
                // Removing a handler that was never attached has no effect, so this is harmless to
                // repeat.
                m_authenticationFragment.SignUpClicked -= OnAuthenticationFragmentSignUpClicked;
                m_authenticationFragment.SignInClicked -= OnAuthenticationFragmentSignInClicked;
                m_isLoginButtonsRegistered = false;
            }
        }


        #region IPublisherWizardView Members

        /// <summary>
        /// Valid only while the wizard view model is set; CreateViewModel reads it right after
        /// building that view model.
        /// </summary>
        public IUploadDestinationViewModel UploadDestinationViewModel
        {
            get { return m_publisherWizardViewModel.DocumentUploaderViewModel.UploadDestinationViewModel; }
        }

        public IPublishingJobViewModel PublishingJobViewModel
        {
            get { return m_publisherWizardViewModel.DocumentUploaderViewModel.PublishingJobViewModel; }
        }

        public RenmevikRelativeLayout FragmentContainer
        {
            get { return m_fragmentContainer; }
        }

        /// <summary>
        /// Creates the "thumbs" image cache and the fetcher that uses it. The cache is registered
        /// through the platform FragmentManager.
        /// </summary>
        private void InitializeFetcherAndCache()
        {
            ImageCacheParams cacheParams = new ImageCacheParams(this, "thumbs");
            m_imageFetcher = new ImageFetcher(this, 70);

            m_imageFetcher.AddImageCache(FragmentManager, cacheParams);
        }

        public ImageFetcher ImageFetcher
        {
            get
            {
                return m_imageFetcher;
            }
        }

        public override bool DispatchTouchEvent(MotionEvent ev)
        {
            // The first touch-up starts a timer that resets the count. If a seventh touch-up
            // arrives before the timer fires, development mode toggles. For example, if the timer
            // fires after four taps, the count drops to zero and the sequence starts over. Every
            // event is still passed on to the base class.
            if (ev != null && ev.Action == MotionEventActions.Up)
            {
                if (m_nbrTouchUps == 0)
                {
                    Renmevik.Common.ExtendedDispatcher.Dispatcher.TimedInvoke(1200, () => { m_nbrTouchUps = 0; });
                }
                ++m_nbrTouchUps;
                if (m_nbrTouchUps >= 7)
                {
                    ToggleDevelopmentMode();
                    m_nbrTouchUps = 0;
                }
            }
            return base.DispatchTouchEvent(ev);
        }

        /// <summary>
        /// The bottom padding is both the visual marker and the stored state. Turning the mode on
        /// sets padding 15 and a dark red background; turning it off sets padding 0 and a
        /// transparent background.
        /// </summary>
        protected void ToggleDevelopmentMode()
        {
            var viewRoot = FindViewById<ViewGroup>(Resource.Id.activity_publish);
            if (viewRoot == null)
                return;
            bool state = !IsInDevelopmentMode;
            int padding = state ? 15 : 0;
            // check https://developer.xamarin.com/api/type/Android.Graphics.Color/
            var color = state ? Android.Graphics.Color.DarkRed : Android.Graphics.Color.Transparent;
            viewRoot.SetPadding(0, 0, 0, padding);
            viewRoot.SetBackgroundColor(color);
        }

        protected override bool IsInDevelopmentMode
        {
            get
            {
                var viewRoot = FindViewById<ViewGroup>(Resource.Id.activity_publish);
                if (viewRoot == null)
                    return false;
                // A nonzero bottom padding on the root means development mode is on. A missing
                // root counts as off.
                return viewRoot.PaddingBottom != 0;
            }
        }
        #endregion
    }
}
