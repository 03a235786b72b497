/*
 * Builds the app's top-level state in one constructor pass. It sets the resource culture, then
 * picks or creates the local context and may create a remote one from an environment variable. It
 * hands one item extension factory to every context it holds, creates the remote view models and
 * records them in the configuration, and binds the mode commands last. Every binding casts its
 * parameter to the type the matching IApplicationNavigation method expects, forwards it there and
 * marks the routed event handled. Disposal clears the configuration references before disposing
 * the login view model.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Input;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// The application's root view model. It owns the local presenter context (created in the
    /// app's files folder when none is given) and, when a remote context is given or the
    /// platform's address is set, the login, activation and account view models on it. Its global
    /// command bindings turn the mode commands into calls on the navigation.
    /// </summary>
    public class ApplicationViewModel : DisposableViewModelBase, IApplicationViewModel
    {
        /// <summary>
        /// Receives every mode change, since each command binding and LeaveTaggerMode call into it.
        /// It is stored without a null check, so a missing navigation shows up only when a command
        /// runs.
        /// </summary>
        private readonly IApplicationNavigation m_navigation;
        private readonly IPresenterContext m_presenterContext;
        /// <summary>
        /// Null means the app is standalone, and the login, activation and account manager view
        /// models are then left null as well.
        /// </summary>
        private readonly IPresenterContext m_remotePresenterContext;
        /// <summary>
        /// Created with the instance; the constructor fills its standalone flag and view model
        /// references, and DisposeDerived sets those references back to null.
        /// </summary>
        private readonly ApplicationConfiguration m_applicationConfiguration = new ApplicationConfiguration();
        private readonly ILoginViewModel m_loginViewModel;
        private readonly IActivationViewModel m_activationViewModel;
        private readonly IAccountManagerViewModel m_accountManagerViewModel;
        private bool m_isActive;

        /// <summary>
        /// Order matters: the culture is set first, the local context exists before the extension
        /// factory is attached to it, and the command bindings come last, once every field they use
        /// is set. uiCulture must be a name CultureInfo accepts; null throws ArgumentNullException
        /// and an unknown name throws CultureNotFoundException.
        /// </summary>
        public ApplicationViewModel(IApplicationNavigation navigation, string uiCulture, IPresenterContext presenterContext, IPresenterContext remotePresenterContext)
        {
            m_navigation = navigation;
            // Culture is set on the resource class itself rather than on this instance, so it is
            // shared, and a later construction replaces it for every reader.
            EasyNoteBaseStrings.Culture = new CultureInfo(uiCulture);

            // Both the local folder and the environment-made remote folder sit under the user's
            // personal folder, as its EasyNote and EasyNoteWeb subfolders.
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The right side of ?? runs only when no context is given, so the folder is created
            // only then; CreateDirectory returns the existing folder without error when it is
            // already there, and FullName passes its absolute path on.
            m_presenterContext = presenterContext ?? new Renmevik.Model.LocalPresenter.PresenterContext(
                Directory.CreateDirectory(Path.Combine(personal, "EasyNote")).FullName);
            // Given no contexts, the app is connected when the platform's address is set
            // (EASYNOTE_SERVER_URL): the remote context holds the web session, in a folder of its own.
            if (presenterContext == null && remotePresenterContext == null && !string.IsNullOrEmpty(Environment.GetEnvironmentVariable("EASYNOTE_SERVER_URL")))
                remotePresenterContext = new Renmevik.Model.LocalPresenter.PresenterContext(
                    Directory.CreateDirectory(Path.Combine(personal, "EasyNoteWeb")).FullName, new Renmevik.Model.WebSession.SessionManager());
            // Items get their view models (favourite segments, selection, templates) as extensions.
            PresenterItemViewModelFactory extensionFactory = new PresenterItemViewModelFactory();
            // One factory instance serves both caches, so items loaded through the local or the
            // remote context get their view model extensions from the same object. It is attached
            // here before the remote context is settled, hence the separate assignment for the
            // remote cache below.
            m_presenterContext.GlobalCacheManager.PresenterItemFactory.PresenterItemExtensionFactory = extensionFactory;

            // Assigned after the environment check so that a context created there is the one kept
            // and used below.
            m_remotePresenterContext = remotePresenterContext;
            if (m_remotePresenterContext != null)
            {
                m_remotePresenterContext.GlobalCacheManager.PresenterItemFactory.PresenterItemExtensionFactory = extensionFactory;
                // All three remote view models work on the remote context; the account manager
                // view model gets only its AccountManager.
                m_loginViewModel = new LoginViewModel(m_remotePresenterContext);
                m_activationViewModel = new ActivationViewModel(m_remotePresenterContext);
                m_accountManagerViewModel = new AccountManagerViewModel(m_remotePresenterContext.AccountManager);
            }
            // Without a remote context there is no one to log in to: the app runs on its own.
            m_applicationConfiguration.IsStandalone = m_remotePresenterContext == null;
            // In standalone mode both references stored here are null, since the fields were never
            // assigned.
            m_applicationConfiguration.ActivationViewModel = m_activationViewModel;
            m_applicationConfiguration.LoginViewModel = m_loginViewModel;

            InitCommandBindings();
        }

        /// <summary>
        /// The configuration references are cleared before the login view model is disposed, so
        /// anything reading the configuration afterwards does not reach a disposed object. Only the
        /// login view model is disposed here; the activation and account manager view models are
        /// not touched.
        /// </summary>
        protected override void DisposeDerived()
        {
            m_applicationConfiguration.ActivationViewModel = null;
            m_applicationConfiguration.LoginViewModel = null;
            // The as cast yields null both in standalone mode, where the field is null, and when
            // the view model does not implement IDisposable, so the check below covers both cases.
            IDisposable login = m_loginViewModel as IDisposable;
            if (login != null)
                login.Dispose();
            base.DisposeDerived();
        }

        public ApplicationConfiguration ApplicationConfiguration { get { return m_applicationConfiguration; } }

        /// <summary>
        /// Null in standalone mode, as are ActivationViewModel and AccountManagerViewModel.
        /// </summary>
        public ILoginViewModel LoginViewModel { get { return m_loginViewModel; } }

        public IActivationViewModel ActivationViewModel { get { return m_activationViewModel; } }

        public IAccountManagerViewModel AccountManagerViewModel { get { return m_accountManagerViewModel; } }

        public IPresenterContext PresenterContext { get { return m_presenterContext; } }

        public IPresenterContext RemotePresenterContext { get { return m_remotePresenterContext; } }

        public bool IsActive { get { return m_isActive; } }

        /// <summary>
        /// Sets the flag and raises IsActive only when the value changes; repeated calls with the
        /// same value do nothing.
        /// </summary>
        public void Activate(bool isActive)
        {
            if (m_isActive != isActive)
            {
                m_isActive = isActive;
                RaisePropertyChanged("IsActive");
            }
        }

        /// <summary>
        /// Calls the navigation directly, without the routed command, with the same effect as
        /// executing LeaveTaggerModeCommand through its binding.
        /// </summary>
        public void LeaveTaggerMode()
        {
            m_navigation.LeaveTaggerMode();
        }

        #region Commands
        /// <summary>
        /// These properties hand out the shared commands from EasyNoteCommands, and
        /// InitCommandBindings attaches this instance's handlers to exactly these objects.
        /// </summary>
        public RoutedCommand EnterNewDocumentModeCommand { get { return EasyNoteCommands.EnterNewDocumentModeCommand; } }
        public RoutedCommand LeaveNewDocumentModeCommand { get { return EasyNoteCommands.LeaveNewDocumentModeCommand; } }
        public RoutedCommand EnterNewTemplateModeCommand { get { return EasyNoteCommands.EnterNewTemplateModeCommand; } }
        public RoutedCommand LeaveNewTemplateModeCommand { get { return EasyNoteCommands.LeaveNewTemplateModeCommand; } }
        public RoutedCommand EnterNewDocumentPropertiesModeCommand { get { return EasyNoteCommands.EnterNewDocumentPropertiesModeCommand; } }
        public RoutedCommand LeaveNewDocumentPropertiesModeCommand { get { return EasyNoteCommands.LeaveNewDocumentPropertiesModeCommand; } }
        public RoutedCommand EnterDocumentModeCommand { get { return EasyNoteCommands.EnterDocumentModeCommand; } }
        public RoutedCommand LeaveDocumentModeCommand { get { return EasyNoteCommands.LeaveDocumentModeCommand; } }
        public RoutedCommand EnterDocumentEditModeCommand { get { return EasyNoteCommands.EnterDocumentEditModeCommand; } }
        public RoutedCommand LeaveDocumentEditModeCommand { get { return EasyNoteCommands.LeaveDocumentEditModeCommand; } }
        public RoutedCommand EnterTaggingPanelEditModeCommand { get { return EasyNoteCommands.EnterTaggingPanelEditModeCommand; } }
        public RoutedCommand LeaveTaggingPanelEditModeCommand { get { return EasyNoteCommands.LeaveTaggingPanelEditModeCommand; } }
        public RoutedCommand EnterTaggerModeCommand { get { return EasyNoteCommands.EnterTaggerModeCommand; } }
        public RoutedCommand LeaveTaggerModeCommand { get { return EasyNoteCommands.LeaveTaggerModeCommand; } }
        public RoutedCommand EnterTaggerEditModeCommand { get { return EasyNoteCommands.EnterTaggerEditModeCommand; } }
        public RoutedCommand LeaveTaggerEditModeCommand { get { return EasyNoteCommands.LeaveTaggerEditModeCommand; } }
        public RoutedCommand EnterSharingModeCommand { get { return EasyNoteCommands.EnterSharingModeCommand; } }
        public RoutedCommand LeaveSharingModeCommand { get { return EasyNoteCommands.LeaveSharingModeCommand; } }
        public RoutedCommand EnterTaggingToolPropertiesEditorModeCommand { get { return EasyNoteCommands.EnterTaggingToolPropertiesEditorModeCommand; } }
        public RoutedCommand LeaveTaggingToolPropertiesEditorModeCommand { get { return EasyNoteCommands.LeaveTaggingToolPropertiesEditorModeCommand; } }
        public RoutedCommand EnterButtonTemplatePropertiesEditorModeCommand { get { return EasyNoteCommands.EnterButtonTemplatePropertiesEditorModeCommand; } }
        public RoutedCommand LeaveButtonTemplatePropertiesEditorModeCommand { get { return EasyNoteCommands.LeaveButtonTemplatePropertiesEditorModeCommand; } }
        public RoutedCommand EnterLexiconEntryPickerModeCommand { get { return EasyNoteCommands.EnterLexiconEntryPickerModeCommand; } }
        public RoutedCommand LeaveLexiconEntryPickerModeCommand { get { return EasyNoteCommands.LeaveLexiconEntryPickerModeCommand; } }
        public RoutedCommand EnterButtonTemplatePickerModeCommand { get { return EasyNoteCommands.EnterButtonTemplatePickerModeCommand; } }
        public RoutedCommand LeaveButtonTemplatePickerModeCommand { get { return EasyNoteCommands.LeaveButtonTemplatePickerModeCommand; } }
        public RoutedCommand EnterNewLexiconEntryModeCommand { get { return EasyNoteCommands.EnterNewLexiconEntryModeCommand; } }
        public RoutedCommand LeaveNewLexiconEntryModeCommand { get { return EasyNoteCommands.LeaveNewLexiconEntryModeCommand; } }
        public RoutedCommand EnterEventEditorModeCommand { get { return EasyNoteCommands.EnterEventEditorModeCommand; } }
        public RoutedCommand LeaveEventEditorModeCommand { get { return EasyNoteCommands.LeaveEventEditorModeCommand; } }
        public RoutedCommand EnterMergeLexiconEntriesModeCommand { get { return EasyNoteCommands.EnterMergeLexiconEntriesModeCommand; } }
        public RoutedCommand LeaveMergeLexiconEntriesModeCommand { get { return EasyNoteCommands.LeaveMergeLexiconEntriesModeCommand; } }
        public RoutedCommand SelectTemplateToMergeLexiconCommand { get { return EasyNoteCommands.SelectTemplateToMergeLexiconCommand; } }

        /// <summary>
        /// Each binding casts the command parameter to the type its navigation method takes.
        /// Because CanExecute is always true, a parameter of another type fails only on execution,
        /// with InvalidCastException; where a member such as TaggingInitParams or Params is read
        /// from the cast value, a null parameter throws NullReferenceException.
        /// </summary>
        private void InitCommandBindings()
        {
            Bind(EnterNewDocumentModeCommand, p => m_navigation.EnterNewDocumentMode());
            Bind(LeaveNewDocumentModeCommand, p => m_navigation.LeaveNewDocumentMode());
            Bind(EnterNewTemplateModeCommand, p => m_navigation.EnterNewTemplateMode());
            Bind(LeaveNewTemplateModeCommand, p => m_navigation.LeaveNewTemplateMode());
            Bind(EnterNewDocumentPropertiesModeCommand, p => m_navigation.EnterNewDocumentPropertiesMode((DCPReference)p));
            Bind(LeaveNewDocumentPropertiesModeCommand, p => m_navigation.LeaveNewDocumentPropertiesMode());
            Bind(EnterDocumentModeCommand, p => m_navigation.EnterDocumentMode(((EnterDocumentModeArgs)p).TaggingInitParams, ((EnterDocumentModeArgs)p).InitTaggingSession));
            Bind(LeaveDocumentModeCommand, p => m_navigation.LeaveDocumentMode());
            Bind(EnterDocumentEditModeCommand, p => m_navigation.EnterDocumentEditMode((DCPReference)p));
            Bind(LeaveDocumentEditModeCommand, p => m_navigation.LeaveDocumentEditMode());
            Bind(EnterTaggingPanelEditModeCommand, p => m_navigation.EnterTaggingPanelEditMode((DCPReference)p));
            Bind(LeaveTaggingPanelEditModeCommand, p => m_navigation.LeaveTaggingPanelEditMode());
            Bind(EnterTaggerModeCommand, p => m_navigation.EnterTaggerMode(((EnterTaggerModeArgs)p).TaggingInitParams));
            Bind(LeaveTaggerModeCommand, p => m_navigation.LeaveTaggerMode());
            Bind(EnterTaggerEditModeCommand, p => m_navigation.EnterTaggerEditMode((DCPReference)p));
            Bind(LeaveTaggerEditModeCommand, p => m_navigation.LeaveTaggerEditMode());
            // Sharing accepts two parameter types, so it goes through EnterSharingMode to pick the
            // overload instead of using a single cast.
            Bind(EnterSharingModeCommand, p => EnterSharingMode(p));
            Bind(LeaveSharingModeCommand, p => m_navigation.LeaveSharingMode());
            Bind(EnterTaggingToolPropertiesEditorModeCommand, p => m_navigation.EnterTaggingToolPropertiesEditorMode(((LexiconEntryModeCommandArgs)p).Params));
            Bind(LeaveTaggingToolPropertiesEditorModeCommand, p => m_navigation.LeaveTaggingToolPropertiesEditorMode());
            Bind(EnterButtonTemplatePropertiesEditorModeCommand, p => m_navigation.EnterButtonTemplatePropertiesEditorMode(((EnterButtonTemplatePropertiesEditorModeCommandArgs)p).Params));
            Bind(LeaveButtonTemplatePropertiesEditorModeCommand, p => m_navigation.LeaveButtonTemplatePropertiesEditorMode());
            Bind(EnterLexiconEntryPickerModeCommand, p => m_navigation.EnterLexiconEntryPickerMode(((LexiconEntryModeCommandArgs)p).Params));
            Bind(LeaveLexiconEntryPickerModeCommand, p => m_navigation.LeaveLexiconEntryPickerMode(((LeaveLexiconEntryPickerModeCommandArgs)p).Back));
            Bind(EnterButtonTemplatePickerModeCommand, p => m_navigation.EnterButtonTemplatePickerMode((TaggingTemplateParams)p));
            Bind(LeaveButtonTemplatePickerModeCommand, p => m_navigation.LeaveButtonTemplatePickerMode());
            Bind(EnterNewLexiconEntryModeCommand, p => m_navigation.EnterNewLexiconEntryMode(((LexiconEntryModeCommandArgs)p).Params));
            Bind(LeaveNewLexiconEntryModeCommand, p => m_navigation.LeaveNewLexiconEntryMode());
            Bind(EnterEventEditorModeCommand, p => m_navigation.EnterEventEditorMode((IPresenterItemSegment)p));
            Bind(LeaveEventEditorModeCommand, p => m_navigation.LeaveEventEditorMode());
            Bind(EnterMergeLexiconEntriesModeCommand, p => m_navigation.EnterMergeLexiconEntriesMode((TaggingTemplateParams)p));
            Bind(LeaveMergeLexiconEntriesModeCommand, p => m_navigation.LeaveMergeLexiconEntriesMode());
            Bind(SelectTemplateToMergeLexiconCommand, p => m_navigation.SelectTemplateToMergeLexicon((DCPReference)p));
        }

        /// <summary>
        /// Wraps the action in a routed handler that passes e.Parameter and then sets Handled,
        /// which stops the command from routing further; if the action throws, Handled stays unset.
        /// The can-execute handler always enables the command, whatever the parameter.
        /// </summary>
        private void Bind(RoutedCommand command, Action<object> execute)
        {
            AddGlobalCommandBinding(command,
                (sender, e) => { execute(e.Parameter); e.Handled = true; },
                (sender, e) => e.CanExecute = true);
        }

        /// <summary>
        /// The match test comes first, so a parameter implementing both interfaces enters sharing
        /// as a match. Null or any other type passes neither test and the call does nothing.
        /// </summary>
        private void EnterSharingMode(object parameter)
        {
            if (parameter is IPresenterItemMatch)
                m_navigation.EnterSharingMode((IPresenterItemMatch)parameter);
            else if (parameter is IPresenterItemTaggingTemplate)
                m_navigation.EnterSharingMode((IPresenterItemTaggingTemplate)parameter);
        }
        #endregion
    }
}
