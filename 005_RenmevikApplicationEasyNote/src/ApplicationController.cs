/*
 * Android controller for the note app that turns each mode change asked for by the shared
 * view-model layer into starting or finishing an activity. Enter methods store their arguments in
 * public properties before they start the target activity. The intents they start carry no extras,
 * so these properties are the only data left for the new screen. The matching Leave methods finish
 * the current activity only when it has the expected type. The current activity is read from
 * ViewModelBase.SystemUIHandlerStatic.ActivityContext, and the context given to the constructor
 * serves as a fallback and for app-wide intents. Sharing either writes a panel as XML or a match
 * as CSV under the app's external files directory and offers it through a share chooser, or opens
 * the publish wizard; a type-keyed dictionary caches view models between screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.App;

using Renmevik.Application.EasyNote.Activities;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.Common.Statistics;
using Renmevik.Library.Common;
using Renmevik.Library.Base;
using Renmevik.Model.LocalPresenter;
using Renmevik.Component.ReporterLib;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.Model.WebSession;
using Renmevik.MonoX;
using Renmevik.PlatformCommon.NetAndroid;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Session;
using Renmevik.Library.Web;

using System.Xml;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using Renmevik.ViewModel.Session.Resources;
using AndroidX.Core.Content;
using System.Xml.Linq;

namespace Renmevik.Application.EasyNote
{
    /// <summary>
    /// Holds state that must outlive single activities: wizard mode, document and template
    /// references, editor parameters and cached view models all stay here until the next Enter call
    /// or removal replaces them.
    /// </summary>
    public class ApplicationController : EasyNote.Base.ApplicationControllerBase
    {

        /// <summary>
        /// Set to Login, SharePanel or ShareMatch just before PublishActivity is started, so it
        /// records which task the publish wizard was opened for; it keeps its last value after the
        /// wizard closes.
        /// </summary>
        public EasyNote.Base.PublisherWizardMode WizardMode { get; private set; }

        /// <summary>
        /// The context given to the constructor; LoginDialog falls back to it, and Resume,
        /// AttachCSV (for the version string), ShareAsEmail and OpenURL use it directly.
        /// </summary>
        Context m_context;
        /// <summary>
        /// This class only sets it to false in the constructor; any other value comes through the
        /// public field.
        /// </summary>
        public bool WasRecording;

        /// <summary>
        /// None of these three public fields is read or written in this class, so they hold
        /// whatever callers put in them.
        /// </summary>
        public TaggingButton VariableEventButton;
        public IPresenterItemSegment VariableEvent;
        public TaggingButton LastEventButton;


        private const int WRITE_EXTERNAL_STORAGE_REQUEST_PERMISSION = 100;
        /// <summary>
        /// Parsed with new Guid in InitActivationSettings, so it must stay a valid GUID string or
        /// the constructor fails with FormatException.
        /// </summary>
        private const string ActivationProductIdEasyNote = "829eac72-6d9f-4b93-aa81-fd6c853f81e8";
        // Activation codes are signed with this key; none verifies against an empty one.
        private const string ActivationProductPublicKeyEasyNote = "";

        /// <summary>
        /// The activity context is kept for the life of the controller. It is used later
        /// by Resume, OpenURL, AttachCSV and ShareAsEmail.
        /// </summary>
        public ApplicationController(ISystemUIHandler systemUIHandler, ClientAppInfo clientAppInfo, Context activityContext)
            : base(clientAppInfo, systemUIHandler, null, null, activityContext)
        {
            m_context = activityContext;
            WasRecording = false;
            // SelectedScene starts at -1 here; any other value comes from callers through its
            // public setter.
            SelectedScene = -1;

            systemUIHandler.LogInfo("###############################################################################");
            systemUIHandler.LogInfo("##################### Application Controller initializing #####################");
            systemUIHandler.LogInfo("###############################################################################");

            // Runs last, after the base constructor has run, because it reads
            // m_applicationViewModel and m_persister set up by the base class.
            InitActivationSettings();
        }

        /// <summary>
        /// The argument is cast straight to Context, so any other object throws
        /// InvalidCastException instead of being skipped.
        /// </summary>
        protected override void InitCommonFactory(object activityContext)
        {
            PlatformCommonFactorySupplier.Factory = new Renmevik.PlatformCommon.NetAndroid.PlatformCommonFactory((Context)activityContext);
        }

        protected override void InitAuthenticationRelay(object context)
        {
            // With the as-cast, a non-Context argument leaves the callback URL unset instead of
            // throwing.
            Context appContext = context as Context;
            if (appContext == null)
                return;

            BraletecTvRelayIdentityClient.CallbackUrl = appContext.PackageName.ToLower() + "://auth";
        }

        /// <summary>
        /// Connects the activation view model: loads the stored settings, starts auto-saving them,
        /// sets product id, public key, device id and device name, then subscribes the finished and
        /// failed handlers. If the application view model or its activation view model is null,
        /// nothing is set. Each call subscribes the handlers again, so it has to run only once per
        /// view model.
        /// </summary>
        private void InitActivationSettings()
        {
            if (m_applicationViewModel != null)
            {
                if (m_applicationViewModel.ActivationViewModel != null)
                {
                    // load activation settings
                    var activationSettings = (ActivationSettings)m_persister.LoadSettings(typeof(ActivationSettings));
                    // Auto-save is started on the very instance handed to the view model on the
                    // next line, so both refer to one settings object.
                    m_persister.StartAutoSaveSettings(activationSettings);
                    m_applicationViewModel.ActivationViewModel.ActivationSettings = activationSettings;

                    m_applicationViewModel.ActivationViewModel.ActivationProductId = new Guid(ActivationProductIdEasyNote);
                    m_applicationViewModel.ActivationViewModel.ActivationProductPublicKey = ActivationProductPublicKeyEasyNote;

                    var deviceId = SystemInfo.DeviceId;
                    m_applicationViewModel.ActivationViewModel.DeviceId = deviceId;
                    // The device name is manufacturer and model joined by one space, so
                    // manufacturer A and model B give "A B".
                    m_applicationViewModel.ActivationViewModel.DeviceName = Android.OS.Build.Manufacturer + " " + Android.OS.Build.Model;
                    m_applicationViewModel.ActivationViewModel.ActivateFinished += HandleActivationFinished;
                    m_applicationViewModel.ActivationViewModel.ActivateFailed += HandleActivationFailed;
                }
            }
        }

        /// <summary>
        /// Three statuses get their own dialog: device quota reached, expired subscription and
        /// missing license. When the confirm handler is called with false, a browser opens a link
        /// built for the case (add subscription, renew or trial). With either answer Logout runs
        /// afterwards. Every other status goes to the base handler.
        /// </summary>
        protected override void HandleActivationFinished(object sender, CreateActivationOperationStatusEnum status)
        {
            Thread thr;

            if (status == CreateActivationOperationStatusEnum.DeviceQuotaReachedFailure)
            {

                // The confirm dialog is raised from a new thread, and the browser work in its
                // handler is posted back to the dispatcher with BeginInvoke.
                thr = new Thread(() =>
                {
                    ConfirmHandler confirmHandler = (ok) =>
                    {
                        if (!ok)
                        {
                            Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // Direct user to mydf
                                AppCompatActivity activity = (AppCompatActivity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;

                                // The link builder gets true only when the server base URL
                                // contains "dcpdev"; the tracking info carries the package name as
                                // edition and the installed version name as app version.
                                PermaLinkBuilder permaLinkBuilder = new PermaLinkBuilder(WebServiceClientMobileAdapter.ServerBaseUrl.Contains("dcpdev"));
                                AppTrackingInfoBase appTrackingInfoBase = new AppTrackingInfoBase(StatisticsAppType.Native);
                                appTrackingInfoBase.Edition = activity.PackageName;
                                appTrackingInfoBase.AppVersion = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;
                                var url = permaLinkBuilder.BuildPermaLink(PermaLinkTarget.AddSubscription, appTrackingInfoBase);
                                Intent browserIntent = new Android.Content.Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                                // Only this case adds NoHistory, so the browser activity is not
                                // kept in the back stack once the user leaves it.
                                browserIntent.AddFlags(ActivityFlags.NoHistory);
                                activity.StartActivity(browserIntent);
                            }));
                        }
                        // Runs whatever the answer was; the browser intent is only queued on the
                        // dispatcher, so Logout may run before the page opens.
                        Logout();
                    };

                    GlobalSystemUIHandler.LocalShellHandler.Confirm(
                                                             null,
                                                             SessionCommonViewModelStrings.IDS_SIGNIN_ACTIVATIONQUOTAREACHED,
                                                             SessionCommonViewModelStrings.IDS_OK,
                                                             SessionCommonViewModelStrings.IDS_SIGNIN_MANAGEDEVICES,
                                                             confirmHandler);
                });
                thr.Start();
            }
            else if (status == CreateActivationOperationStatusEnum.ExpiredSubscriptionFailure)
            {

                // Same flow as the quota case, but the second button text and the link target are
                // for renewing a subscription.
                thr = new Thread(() =>
                {
                    ConfirmHandler confirmHandler = (ok) =>
                    {
                        if (!ok)
                        {
                            Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(new Action(() =>
                            {
                            // Direct user to mydf
                            AppCompatActivity activity = (AppCompatActivity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
                                PermaLinkBuilder permaLinkBuilder = new PermaLinkBuilder(WebServiceClientMobileAdapter.ServerBaseUrl.Contains("dcpdev"));
                                AppTrackingInfoBase appTrackingInfoBase = new AppTrackingInfoBase(StatisticsAppType.Native);
                                appTrackingInfoBase.Edition = activity.PackageName;
                                appTrackingInfoBase.AppVersion = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;

                                // Renew target; unlike the quota case, the intent gets no
                                // NoHistory flag.
                                var url = permaLinkBuilder.BuildPermaLink(PermaLinkTarget.Renew, appTrackingInfoBase);
                                Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                                activity.StartActivity(browserIntent);
                            }));
                        }
                        Logout();
                    };

                    GlobalSystemUIHandler.LocalShellHandler.Confirm(
                                                             null,
                                                             SessionCommonViewModelStrings.IDS_SIGNIN_SUBSCRIPTIONEXPIRED,
                                                             SessionCommonViewModelStrings.IDS_OK,
                                                             EasyNoteBaseStrings.IDS_RENEW_MYRENMEVIK,
                                                             confirmHandler);
                });
                thr.Start();

            }
            else if (status == CreateActivationOperationStatusEnum.NoLicense)
            {
                // Same flow for a missing license; the second button offers a trial.
                thr = new Thread(() =>
                {
                    ConfirmHandler confirmHandler = (ok) =>
                    {
                        if (!ok)
                        {
                            Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(new Action(() =>
                            {
                            // Direct user to mydf
                            AppCompatActivity activity = (AppCompatActivity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;

                                PermaLinkBuilder permaLinkBuilder = new PermaLinkBuilder(WebServiceClientMobileAdapter.ServerBaseUrl.Contains("dcpdev"));
                                AppTrackingInfoBase appTrackingInfoBase = new AppTrackingInfoBase(StatisticsAppType.Native);
                                appTrackingInfoBase.Edition = activity.PackageName;
                                appTrackingInfoBase.AppVersion = activity.PackageManager.GetPackageInfo(activity.PackageName, 0).VersionName;

                                // Trial target, built from the same tracking info as the other two
                                // cases.
                                var url = permaLinkBuilder.BuildPermaLink(PermaLinkTarget.Trial, appTrackingInfoBase);
                                Intent browserIntent = new Intent(Intent.ActionView, Android.Net.Uri.Parse(url));
                                activity.StartActivity(browserIntent);
                            }));
                        }
                        Logout();
                    };

                    GlobalSystemUIHandler.LocalShellHandler.Confirm(
                                                             null,
                                                             SessionCommonViewModelStrings.IDS_SIGNIN_LICENSEMISSING,
                                                             SessionCommonViewModelStrings.IDS_OK,
                                                             EasyNoteBaseStrings.IDS_TRIAL_MYRENMEVIK,
                                                             confirmHandler);
                });
                thr.Start();
            }
            else
            {
                base.HandleActivationFinished(sender, status);
            }
        }

        /// <summary>
        /// Returns true only the first time it is called on the app's data: the first call finds no
        /// MustCreateTutorial key, answers true and stores false, so later calls read false. If the
        /// key exists, its stored value is returned as it is.
        /// </summary>
        public bool GetMustCreateTutorial(ContextWrapper contextWrapper)
        {
            bool mustCreateTutorial = false;

            var settings = contextWrapper.GetSharedPreferences("Settings", FileCreationMode.Private);
            if (settings != null && settings.Contains("MustCreateTutorial"))
            {
                mustCreateTutorial = settings.GetBoolean("MustCreateTutorial", false);
            }
            else
            {
                // First run: the answer is true even though false is what gets written, so the
                // next call sees false.
                mustCreateTutorial = true;
                var settingsEditor = settings.Edit();
                if (settingsEditor != null)
                {
                    settingsEditor.PutBoolean("MustCreateTutorial", false);
                    // Commit writes synchronously, so the flag is stored before this method
                    // returns.
                    settingsEditor.Commit();
                }
            }
            return mustCreateTutorial;
        }

        /// <summary>
        /// Does nothing when the current activity is already a sign-in screen (the publish screen is
        /// one), so repeated login requests do not stack wizard screens over it.
        /// </summary>
        public override void LoginDialog()
        {
            // At the first connected start no activity is resumed yet: the app context opens it.
            var context = (Context)ViewModelBase.SystemUIHandlerStatic.ActivityContext ?? m_context;
            if (context != null)
            {
                // The current context is tested against the sign-in activity type; only when it is
                // something else is a wizard started.
                if (context is Renmevik.MonoDroidControl.Activities.FacebookSignInActivity)
                    return;

                WizardMode = EasyNote.Base.PublisherWizardMode.Login;
                Intent intent = new Intent(context, typeof(PublishActivity));
                // NewTask is needed because the context may be the constructor's context rather
                // than an activity, and starting an activity from a non-activity context requires
                // it.
                intent.AddFlags(ActivityFlags.NewTask);
                context.StartActivity(intent);
            }
        }

        /// <summary>
        /// The organizer in front shows the signed-in user in its menu; one made later reads it when created.
        /// </summary>
        public override void DisplayUsername(string username)
        {
            (ViewModelBase.SystemUIHandlerStatic.ActivityContext as OrganizerActivity)?.DisplayUsername();
        }

        /// <summary>
        /// Brings up the organizer unless it is already the current activity.
        /// </summary>
        public override void Resume()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is OrganizerActivity)
                return;

            if (m_context != null)
            {
                Intent intent = new Intent(m_context, typeof(OrganizerActivity));
                // NewTask with ClearTask removes every activity of the task before the organizer
                // starts, so Back cannot return to earlier screens.
                intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
                m_context.StartActivity(intent);
            }
        }

        /// <summary>
        /// Starts the panel selector over the current activity; with no current activity the
        /// request is dropped.
        /// </summary>
        public override void EnterNewDocumentMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context != null)
            {
                context.StartActivity(new Intent(context, typeof(PanelSelectorActivity)));
            }
        }

        /// <summary>
        /// Finishes only a panel selector, so a late Leave call cannot close an unrelated screen
        /// that is in front by then.
        /// </summary>
        public override void LeaveNewDocumentMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is PanelSelectorActivity)
            {
                context.Finish();
            }
        }

        /// <summary>
        /// Most Enter methods set one of these and clear the other; EnterTaggerEditMode sets
        /// TemplateRef and leaves DocumentRef as it was.
        /// </summary>
        public DCPReference TemplateRef { get; private set; }
        public DCPReference DocumentRef { get; private set; }

        /// <summary>
        /// Set by the two EnterSharingMode overloads, each setting one and clearing the other, so
        /// at most one is non-null after either call.
        /// </summary>
        public IPresenterItemTaggingTemplate PresenterItemTaggingTemplate { get; private set; }
        public IPresenterItemMatch PresenterItemMatch { get; private set; }

        public override void EnterNewDocumentPropertiesMode(DCPReference templateRef)
        {
            // The cached new-document view model is disposed and dropped first, so a later
            // TryGetViewModel for that type misses and nothing from an earlier template is reused.
            RemoveViewModel(typeof(NewDocumentViewModel));
            TemplateRef = templateRef;
            DocumentRef = null;

            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context != null)
            {
                context.StartActivity(new Intent(context, typeof(NewDocumentPropertiesEditorActivity)));
            }
        }

        public override void LeaveNewDocumentPropertiesMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is NewDocumentPropertiesEditorActivity)
            {
                context.Finish();
            }
        }

        /// <summary>
        /// Clears TemplateRef and sets DocumentRef before the properties editor for an existing
        /// document starts.
        /// </summary>
        public override void EnterDocumentEditMode(DCPReference documentRef)
        {
            TemplateRef = null;
            DocumentRef = documentRef;
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context != null)
                context.StartActivity(new Intent(context, typeof(DocumentPropertiesEditorActivity)));
        }

        public override void LeaveDocumentEditMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is DocumentPropertiesEditorActivity)
            {
                context.Finish();
            }
        }

        /// <summary>
        /// Stores the template and clears the document reference, the same way as
        /// EnterNewDocumentPropertiesMode but without dropping a cached view model.
        /// </summary>
        public override void EnterTaggingPanelEditMode(DCPReference templateRef)
        {
            TemplateRef = templateRef;
            DocumentRef = null;

            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context != null)
                context.StartActivity(new Intent(context, typeof(TaggingPanelPropertiesEditorActivity)));
        }

        public override void LeaveTaggingPanelEditMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is TaggingPanelPropertiesEditorActivity)
            {
                context.Finish();
            }
        }

        /// <summary>
        /// Starts the new-panel screen; no parameters are stored for it.
        /// </summary>
        public override void EnterNewTemplateMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context != null)
                context.StartActivity(new Intent(context, typeof(NewPanelActivity)));
        }

        public override void LeaveNewTemplateMode()
        {
            var context = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (context is NewPanelActivity)
            {
                context.Finish();
            }
        }

        /// <summary>
        /// Shared by EnterDocumentMode and EnterTaggerMode; whichever ran last decides what
        /// TaggingInitParams returns.
        /// </summary>
        EasyNote.Base.TaggingInitParams m_taggingInitParams;
        public EasyNote.Base.TaggingInitParams TaggingInitParams
        {
            get { return m_taggingInitParams; }
        }

        /// <summary>
        /// Writes straight into the stored field, so the cleared NewScene is what TaggingInitParams
        /// returns afterwards.
        /// </summary>
        public void ResetNewScene()
        {
            m_taggingInitParams.NewScene = false;
        }

        /// <summary>
        /// Set only by EnterDocumentMode from its argument.
        /// </summary>
        public bool InitTaggingSession { get; private set; }

        /// <summary>
        /// Being async void, it returns to the caller at the first await; the share chooser appears
        /// only after the panel has finished loading.
        /// </summary>
        public override async void EnterSharingMode(IPresenterItemTaggingTemplate template)
        {
            PresenterItemTaggingTemplate = template;
            PresenterItemMatch = null;

            Activity currentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (currentActivity != null)
            {
                // Standalone: the panel is exported as an XML file and shared, and a null template
                // does nothing. Otherwise the publish wizard opens in SharePanel mode.
                if (m_applicationViewModel.ApplicationConfiguration.IsStandalone)
                {
                    if (template != null)
                    {
                        // Panels go into EasyTag/Panels under the app-specific external files
                        // directory; CreateDirectory also creates EasyTag when it is missing.
                        var appExternalFilesDir = currentActivity.ApplicationContext.GetExternalFilesDir(null);
                        var rootPath = System.IO.Path.Combine(appExternalFilesDir.AbsolutePath, "EasyTag", "Panels");

                        // Create folder if not exist
                        if (!System.IO.Directory.Exists(rootPath))
                        {
                            System.IO.Directory.CreateDirectory(rootPath);
                        }

                        // The panel is loaded again from its content reference, so the file holds
                        // the loaded tagging panel rather than the list item that was passed in.
                        IPresenterItemTaggingTemplate panel = await LoadTaggingTemplateAsync(template.ContentReference);
                        // The panel name, with the characters a file name can't hold replaced, is the
                        // file name. A second export of the same name overwrites the earlier file.
                        string filePath = System.IO.Path.Combine(rootPath, ToFileName(panel.Name) + ".xml");
                        // The using block closes the writer before the file goes to the chooser,
                        // so the receiving app sees the whole document.
                        using (var file = System.Xml.XmlWriter.Create(filePath, new XmlWriterSettings() { Encoding = Encoding.UTF8 }))
                        {
                            file.WriteStartDocument();
                            // The factory result is cast to TaggingPanelWrapper; its WriteXml
                            // writes the loaded panel between the document start and end.
                            TaggingPanelWrapper panelw = (TaggingPanelWrapper)new TaggingPanelWrapperFactory().CreateTaggingPanel();
                            panelw.TaggingPanel = panel.TaggingPanel;
                            panelw.WriteXml(file);
                            file.WriteEndDocument();
                            file.Flush();
                        }

                        // The authority is the package name plus ".fileprovider"; it has to match
                        // a FileProvider declared for the app whose shared paths include this
                        // file, or GetUriForFile throws.
                        var uri = FileProvider.GetUriForFile(currentActivity, currentActivity.PackageName + ".fileprovider", new Java.IO.File(filePath));

                        var intent = new Intent(Intent.ActionSend);
                        // GrantReadUriPermission lets the chosen app read the content URI without
                        // any storage access of its own.
                        intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                        intent.SetType("text/plain");
                        intent.PutExtra(Intent.ExtraSubject, EasyNoteBaseStrings.ExportXmlMailSubjectFormat(panel.Name));
                        intent.PutExtra(Intent.ExtraText, EasyNoteBaseStrings.ExportXmlMailBody);
                        intent.PutExtra(Intent.ExtraStream, uri);
                        currentActivity.StartActivity(Intent.CreateChooser(intent, EasyNoteBaseStrings.ExportXmlMailSubjectFormat((panel.Name))));
                    }
                }
                else
                {
                    WizardMode = EasyNote.Base.PublisherWizardMode.SharePanel;
                    Intent intent = new Intent(currentActivity, typeof(PublishActivity));
                    intent.AddFlags(ActivityFlags.NewTask);
                    currentActivity.StartActivity(intent);
                }
            }
        }

        /// <summary>
        /// In standalone mode the match goes straight to CSV export; otherwise a dialog titled with
        /// the export choice and showing the match name offers email export (neutral button) or
        /// publishing (positive button).
        /// </summary>
        public override void EnterSharingMode(IPresenterItemMatch document)
        {
            PresenterItemTaggingTemplate = null;
            PresenterItemMatch = document;

            Activity currentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (currentActivity != null)
            {
                if (m_applicationViewModel.ApplicationConfiguration.IsStandalone)
                {
                    AttachCSV(document, currentActivity);
                }
                else
                {
                    // Both button handlers capture the activity that was current when the dialog
                    // was built, not the one current when a button is pressed.
                    new AndroidX.AppCompat.App.AlertDialog.Builder(currentActivity, Resource.Style.AppTheme_AlertDialog)
                        .SetMessage(document.Name)
                        .SetTitle(EasyNoteBaseStrings.SelectExportMethod)
                        .SetNeutralButton(EasyNoteBaseStrings.ExportMethodEmail, (EventHandler<DialogClickEventArgs>)((o, args) =>
                        {
                            AttachCSV(document, currentActivity);
                        }))
                        .SetPositiveButton(EasyNoteBaseStrings.IDS_PUBLISH, (EventHandler<DialogClickEventArgs>)((o, args) =>
                        {
                            PublishMatch(currentActivity);
                        }))
                        .Show();
                }
            }
        }

        /// <summary>
        /// Same launch as the Login and SharePanel cases, with ShareMatch as the mode the wizard
        /// will find in WizardMode.
        /// </summary>
        private void PublishMatch(Activity currentActivity)
        {
            WizardMode = EasyNote.Base.PublisherWizardMode.ShareMatch;
            Intent intent = new Intent(currentActivity, typeof(PublishActivity));
            intent.AddFlags(ActivityFlags.NewTask);
            currentActivity.StartActivity(intent);
        }

        /// <summary>
        /// Exports a match as a CSV file in EasyTag/Games and opens a share chooser for it. It does
        /// nothing when the document is null or the activity is not an IAttachFileActivity that
        /// reports the write permission as granted; no permission request is made here.
        /// </summary>
        internal async void AttachCSV(IPresenterItemMatch document, Activity currentActivity)
        {
            if (document != null && currentActivity is IAttachFileActivity && ((IAttachFileActivity)currentActivity).WriteExternalStoragePermissionIsGranted())
            {
                var appExternalFilesDir = currentActivity.ApplicationContext.GetExternalFilesDir(null);
                var rootPath = System.IO.Path.Combine(appExternalFilesDir.AbsolutePath, "EasyTag", "Games");

                // Create folder if not exist
                if (!System.IO.Directory.Exists(rootPath))
                {
                    System.IO.Directory.CreateDirectory(rootPath);
                }

                // The full match is loaded from its content reference before writing, so the file
                // reflects the loaded data rather than the list item.
                IPresenterItemMatch match = await LoadMatchAsync(document.ContentReference);
                // The match name, with the characters a file name can't hold replaced, is the file
                // name, and an existing file of that name is overwritten.
                string filePath = System.IO.Path.Combine(rootPath, ToFileName(match.Name) + ".csv");
                // false means an existing file is overwritten, not appended to; with Encoding.UTF8
                // the StreamWriter writes a byte order mark first.
                using (var file = new System.IO.StreamWriter(filePath, false, Encoding.UTF8))
                {
                    CreateCSV(match, file);
                    file.Flush();
                }

                // The version string comes from the app resources through the constructor context
                // and appears in both subject and body.
                string applicationVersion = m_context.Resources.GetString(Resource.String.ApplicationVersion);
                var uri = FileProvider.GetUriForFile(currentActivity, currentActivity.PackageName + ".fileprovider", new Java.IO.File(filePath));
                var intent = new Intent(Intent.ActionSend);
                intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                intent.SetType("text/plain");
                intent.PutExtra(Intent.ExtraSubject, EasyNoteBaseStrings.ExportCsvMailSubject2Format(applicationVersion, match.Name));
                intent.PutExtra(Intent.ExtraText, EasyNoteBaseStrings.ExportCsvMailBody2Format(applicationVersion));
                intent.PutExtra(Intent.ExtraStream, uri);
                // The chooser title uses the older subject format that takes only the match name.
                currentActivity.StartActivity(Intent.CreateChooser(intent, EasyNoteBaseStrings.ExportCsvMailSubjectFormat(match.Name)));
            }
        }

        /// <summary>
        /// Turns the cache manager's event-based load into an awaitable Task, with the
        /// TaskCompletionSource passed as user state. If the event never arrives for that state,
        /// the task never completes and the handler stays subscribed.
        /// </summary>
        private Task<IPresenterItemMatch> LoadMatchAsync(DCPReference matchReference)
        {
            TaskCompletionSource<IPresenterItemMatch> tcs = new TaskCompletionSource<IPresenterItemMatch>();

            // Declared as null first so the lambda can refer to itself when it unsubscribes.
            MatchLoadedHandler handler = null;
            handler = (piMatch, userState) =>
            {
                // The event fires for every load: only this load (its own user state) completes
                // the task, and the handler is removed then.
                if (userState == tcs)
                {
                    m_applicationViewModel.PresenterContext.GlobalCacheManager.MatchLoaded -= handler;
                    tcs.TrySetResult(piMatch);
                }
            };
            // Subscribed before LoadMatch starts, so a result raised during that call is not
            // missed.
            m_applicationViewModel.PresenterContext.GlobalCacheManager.MatchLoaded += handler;

            m_applicationViewModel.PresenterContext.GlobalCacheManager.LoadMatch(matchReference, tcs);


            return tcs.Task;
        }

        /// <summary>
        /// Same pattern as LoadMatchAsync, for tagging templates: the task source is the user
        /// state, and the handler removes itself once its own result arrives.
        /// </summary>
        private Task<IPresenterItemTaggingTemplate> LoadTaggingTemplateAsync(DCPReference taggingTemplateReference)
        {
            TaskCompletionSource<IPresenterItemTaggingTemplate> tcs = new TaskCompletionSource<IPresenterItemTaggingTemplate>();

            TaggingTemplateLoadedHandler handler = null;
            handler = (piTaggingTemplate, userState) =>
            {
                if (userState == tcs)
                {
                    m_applicationViewModel.PresenterContext.GlobalCacheManager.TaggingTemplateLoaded -= handler;
                    // TrySetResult instead of SetResult, so a second matching event cannot throw
                    // on a task that is already complete.
                    tcs.TrySetResult(piTaggingTemplate);
                }
            };
            m_applicationViewModel.PresenterContext.GlobalCacheManager.TaggingTemplateLoaded += handler;

            m_applicationViewModel.PresenterContext.GlobalCacheManager.LoadTaggingTemplate(taggingTemplateReference, tcs);


            return tcs.Task;
        }

        /// <summary>
        /// The name with each character a file name can't hold replaced by "_".
        /// </summary>
        private static string ToFileName(string name)
        {
            // Split drops each invalid character and Join puts "_" in its place, so "A/B" becomes
            // "A_B"; a null name throws NullReferenceException.
            return string.Join("_", name.Split(System.IO.Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Writes the CSV to a RenmevikNotes folder in the app's external files directory and offers
        /// it through the share sheet with a file URI.
        /// </summary>
        private void ShareAsEmail(IPresenterItemMatch document)
        {
            // The external files directory comes from the current activity, while the chooser is
            // started with the constructor context.
            var appExternalFilesDir = ((Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext).ApplicationContext.GetExternalFilesDir(null);
            var notesFolderPath = System.IO.Path.Combine(appExternalFilesDir.AbsolutePath, "RenmevikNotes");

            // Create folder if not exist
            if (!Directory.Exists(notesFolderPath))
            {
                Directory.CreateDirectory(notesFolderPath);
            }

            //-->Create CSV file for Excel
            string docFilePath = null;
            string mimeType = null;

            docFilePath = System.IO.Path.Combine(notesFolderPath, ToFileName(document.Name) + ".csv");
            // new UTF8Encoding(true) makes the writer put a byte order mark at the start of the
            // file.
            using (TextWriter tw = new StreamWriter(docFilePath, false, new UTF8Encoding(true)))
            {
                CreateCSV(document, tw);
            }

            mimeType = "text/csv";

            Intent intent = new Intent(Intent.ActionSend);
            intent.SetFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetType(mimeType);

            string url = string.Format("file://{0}", docFilePath);

            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.Parse(url));
            intent.PutExtra(Intent.ExtraTitle, "Easy note doc");
            intent.PutExtra(Intent.ExtraSubject, "Easy note doc");
            intent.PutExtra(Intent.ExtraText, "Did you know that you can try DF7 for free !");

            // Any exception from starting the chooser is caught and dropped, so the method returns
            // normally either way.
            try
            {
                m_context.StartActivity(Intent.CreateChooser(intent, "Send file..."));
            }
            catch (System.Exception)
            { }
        }

        public override void LeaveSharingMode()
        {
        }

        /// <summary>
        /// Read-once flag: the getter returns the stored value and resets it to false. Set to true,
        /// the first read gives true and a second read gives false.
        /// </summary>
        bool firstTimeHere_ = false;
        public bool FirstTimeHere
        {
            get
            {
                bool b = firstTimeHere_;
                firstTimeHere_ = false;
                return b;
            }
            set
            {
                firstTimeHere_ = value;
            }
        }

        /// <summary>
        /// Stores the init params and session flag and sets FirstTimeHere before the document view
        /// starts, so all three are in place when that activity is created.
        /// </summary>
        public override void EnterDocumentMode(EasyNote.Base.TaggingInitParams taggingInitParams, bool initTaggingSession)
        {
            m_taggingInitParams = taggingInitParams;
            InitTaggingSession = initTaggingSession;
            FirstTimeHere = true;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
                parentActivity.StartActivity(new Intent(parentActivity, typeof(DocumentViewActivity)));

        }

        /// <summary>
        /// Starts the organizer with ClearTop: if one is already in the task, the activities above
        /// it are finished and it comes to the front instead of a second organizer being stacked.
        /// </summary>
        public override void LeaveDocumentMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
                parentActivity.StartActivity(new Intent(parentActivity, typeof(OrganizerActivity)).SetFlags(ActivityFlags.ClearTop));
        }

        /// <summary>
        /// Drops the cached tagging view model first, so nothing from an earlier tagging session is
        /// found in the cache for this one.
        /// </summary>
        public override void EnterTaggerMode(EasyNote.Base.TaggingInitParams taggingInitParams)
        {
            RemoveViewModel(typeof(EasyNote.Base.TaggingViewModel));
            m_taggingInitParams = taggingInitParams;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                var intent = new Intent(parentActivity, typeof(TaggingPanelActivity));
                parentActivity.StartActivity(intent);
            }
        }

        public override void LeaveTaggerMode()
        {
        }

        /// <summary>
        /// Sets only TemplateRef; DocumentRef and the tagging params keep their earlier values.
        /// </summary>
        public override void EnterTaggerEditMode(DCPReference templateRef)
        {
            TemplateRef = templateRef;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
                parentActivity.StartActivity(new Intent(parentActivity, typeof(TaggingPanelEditorActivity)));
        }

        /// <summary>
        /// Returns to the organizer the same way as LeaveDocumentMode, whatever the current
        /// activity is; with no current activity nothing happens.
        /// </summary>
        public override void LeaveTaggerEditMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
                parentActivity.StartActivity(new Intent(parentActivity, typeof(OrganizerActivity)).SetFlags(ActivityFlags.ClearTop));
        }

        /// <summary>
        /// Each holds the arguments of its editor until the next Enter call replaces them;
        /// TaggingTemplateParams is shared by the button template picker and the merge-lexicon
        /// screen.
        /// </summary>
        public ButtonGroupEditorParams ButtonTemplatePropertiesEditorParams { get; private set; }
        public TaggingTemplateParams TaggingTemplateParams { get; private set; }

        public override void EnterButtonTemplatePropertiesEditorMode(ButtonGroupEditorParams buttonGroupParams)
        {
            ButtonTemplatePropertiesEditorParams = buttonGroupParams;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                var intent = new Intent(parentActivity, typeof(ButtonTemplatePropertiesEditorActivity));
                parentActivity.StartActivity(intent);
            }
        }

        /// <summary>
        /// Finishes only the button template properties editor; any other current activity is left
        /// open.
        /// </summary>
        public override void LeaveButtonTemplatePropertiesEditorMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is ButtonTemplatePropertiesEditorActivity)
            {
                parentActivity.Finish();
            }
        }

        public override void EnterButtonTemplatePickerMode(TaggingTemplateParams taggingTemplateParams)
        {
            TaggingTemplateParams = taggingTemplateParams;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                var intent = new Intent(parentActivity, typeof(ButtonTemplatePickerActivity));
                parentActivity.StartActivity(intent);
            }
        }

        public override void LeaveButtonTemplatePickerMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is ButtonTemplatePickerActivity)
            {
                parentActivity.Finish();
            }
        }

        /// <summary>
        /// One slot per kind of lexicon, so opening a player picker and then a team picker does not
        /// overwrite the first one's parameters.
        /// </summary>
        public LexiconEntryModeParams LexiconEntryPickerModeParams { get; private set; }
        public LexiconEntryModeParams LexiconEntryPickerPlayerModeParams { get; private set; }
        public LexiconEntryModeParams LexiconEntryPickerTeamModeParams { get; private set; }

        /// <summary>
        /// The activity is chosen by the lexicon's schema id: the player and team schemas get their
        /// own pickers and any other schema the generic one. When an activity is current,
        /// parameters.Lexicon and its SchemaRef must not be null.
        /// </summary>
        public override void EnterLexiconEntryPickerMode(EasyNote.Base.LexiconEntryModeParams parameters)
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                if (parameters.Lexicon.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
                {
                    LexiconEntryPickerPlayerModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryPickerPlayerActivity)));
                }
                else if (parameters.Lexicon.SchemaRef.Id == SchemaRef.TeamSchema.Id)
                {
                    LexiconEntryPickerTeamModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryPickerTeamActivity)));
                }
                else
                {
                    LexiconEntryPickerModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryPickerActivity)));
                }
            }
        }

        /// <summary>
        /// Finishes the current activity when it is any of the three picker types.
        /// </summary>
        public override void LeaveLexiconEntryPickerMode(bool back)
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is LexiconEntryPickerPlayerActivity ||
                parentActivity is LexiconEntryPickerTeamActivity ||
                parentActivity is LexiconEntryPickerActivity)
            {
                parentActivity.Finish();
            }
        }

        /// <summary>
        /// Stores the params in TaggingTemplateParams, replacing any set by the button template
        /// picker.
        /// </summary>
        public override void EnterMergeLexiconEntriesMode(TaggingTemplateParams parameters)
        {
            TaggingTemplateParams = parameters;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                parentActivity.StartActivity(new Intent(parentActivity, typeof(MergeLexiconEntriesActivity)));
            }
        }

        public override void LeaveMergeLexiconEntriesMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is MergeLexiconEntriesActivity)
            {
                parentActivity.Finish();
            }
        }

        /// <summary>
        /// Mirrors the picker slots, one per lexicon kind, for the three entry editors.
        /// </summary>
        public LexiconEntryModeParams NewLexiconEntryModeParams { get; set; }
        public LexiconEntryModeParams NewLexiconEntryPlayerModeParams { get; set; }
        public LexiconEntryModeParams NewLexiconEntryTeamModeParams { get; set; }

        /// <summary>
        /// Same schema dispatch as EnterLexiconEntryPickerMode, starting the matching editor
        /// instead of a picker.
        /// </summary>
        public override void EnterNewLexiconEntryMode(EasyNote.Base.LexiconEntryModeParams parameters)
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                if (parameters.Lexicon.SchemaRef.Id == SchemaRef.PlayerSchema.Id)
                {
                    NewLexiconEntryPlayerModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryEditorPlayerActivity)));
                }
                else if (parameters.Lexicon.SchemaRef.Id == SchemaRef.TeamSchema.Id)
                {
                    NewLexiconEntryTeamModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryEditorTeamActivity)));
                }
                else
                {
                    NewLexiconEntryModeParams = parameters;
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(LexiconEntryEditorActivity)));
                }
            }
        }

        public override void LeaveNewLexiconEntryMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is LexiconEntryEditorPlayerActivity ||
                parentActivity is LexiconEntryEditorTeamActivity ||
                parentActivity is LexiconEntryEditorActivity)
            {
                parentActivity.Finish();
            }
        }

        public LexiconEntryModeParams TaggingToolPropertiesEditorModeParams { get; set; }

        /// <summary>
        /// The params are stored first; then a Field tool opens the field editor and a
        /// TaggingButton the button editor. Any other tool type throws InvalidOperationException,
        /// but only when an activity is current.
        /// </summary>
        public override void EnterTaggingToolPropertiesEditorMode(EasyNote.Base.LexiconEntryModeParams parameters)
        {
            TaggingToolPropertiesEditorModeParams = parameters;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                if (parameters.Tool is Field)
                {
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(FieldPropertiesEditorActivity)));
                }
                else if (parameters.Tool is TaggingButton)
                {
                    parentActivity.StartActivity(new Intent(parentActivity, typeof(TaggingButtonPropertiesEditorActivity)));
                }
                else
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Also finishes the button template properties editor, so this call closes that screen as
        /// well as the two that the Enter method opens.
        /// </summary>
        public override void LeaveTaggingToolPropertiesEditorMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is FieldPropertiesEditorActivity ||
                parentActivity is TaggingButtonPropertiesEditorActivity ||
                parentActivity is ButtonTemplatePropertiesEditorActivity)
            {
                parentActivity.Finish();
            }
        }

        /// <summary>
        /// Unlike the other mode methods, the drill-down pair are not overrides and are called
        /// directly on this class.
        /// </summary>
        public DrillDownStatsParams DrillDownStatsParams { get; set; }

        public void EnterDrillDownStatsMode(DrillDownStatsParams parameters)
        {
            DrillDownStatsParams = parameters;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                parentActivity.StartActivity(new Intent(parentActivity, typeof(DrillDownStatsActivity)));
            }
        }

        public void LeaveDrillDownStatsMode()
        {
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is DrillDownStatsActivity)
            {
                parentActivity.Finish();
            }
        }

        /// <summary>
        /// Set by EnterEventEditorMode and cleared by LeaveEventEditorMode.
        /// </summary>
        public IPresenterItemSegment Segment { get; set; }

        public override void EnterEventEditorMode(IPresenterItemSegment segment)
        {
            Segment = segment;

            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity != null)
            {
                parentActivity.StartActivity(new Intent(parentActivity, typeof(EventEditorActivity)));
            }
        }

        public override void LeaveEventEditorMode()
        {
            // Cleared even when the current activity is not the event editor and so stays open.
            Segment = null;
            var parentActivity = (Activity)ViewModelBase.SystemUIHandlerStatic.ActivityContext;
            if (parentActivity is EventEditorActivity)
            {
                parentActivity.Finish();
            }
        }
        /// <summary>
        /// Starts at -1, set in the constructor.
        /// </summary>
        public int SelectedScene { get; set; }

        public override string UICulture
        {
            get
            {
                // Uses the thread's CurrentCulture, not CurrentUICulture, and keeps only the
                // two-letter ISO language code, so fr-CA gives "fr".
                return System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName;
            }
        }

        /// <summary>
        /// Opens a browsable VIEW intent from the constructor context; NewTask is needed because
        /// that context need not be an activity.
        /// </summary>
        public void OpenURL(string url)
        {
            Intent webIntent = new Intent(Intent.ActionView);
            webIntent.AddCategory(Intent.CategoryBrowsable);
            webIntent.AddFlags(ActivityFlags.NewTask);
            webIntent.SetData(Android.Net.Uri.Parse(url));

            // If no installed app can handle the URL, StartActivity throws
            // ActivityNotFoundException to the caller.
            m_context.StartActivity(webIntent);
        }

        /// <summary>
        /// Try to get a view model from the cache
        /// </summary>
        /// <param name="type"></param>
        /// <param name="vm"></param>
        /// <returns></returns>
        public bool TryGetViewModel(Type type, out IMainViewModel vm)
        {
            // Looks up by exact type key, so a view model is found only under its own runtime
            // type.
            return m_viewModels.TryGetValue(type, out vm);
        }

        /// <summary>
        /// Cache a view model for future use
        /// </summary>
        /// <param name="vm"></param>
        public void AddViewModel(IMainViewModel vm)
        {
            // Keyed by runtime type; adding a second view model of the same type throws
            // ArgumentException, so the old one has to be removed first.
            m_viewModels.Add(vm.GetType(), vm);
        }

        /// <summary>
        /// Remove a view model from the cache
        /// </summary>
        /// <param name="type"></param>
        public void RemoveViewModel(Type type)
        {
            IMainViewModel vm;
            if (m_viewModels.TryGetValue(type, out vm))
            {
                // The view model is disposed before it leaves the cache, so a caller still holding
                // it must not use it afterwards; an absent type is ignored.
                vm.Dispose();
                m_viewModels.Remove(type);
            }
        }

        /// <summary>
        /// One cached view model per concrete type; entries stay until RemoveViewModel takes them
        /// out.
        /// </summary>
        Dictionary<Type, IMainViewModel> m_viewModels = new Dictionary<Type, IMainViewModel>();
    }
}
