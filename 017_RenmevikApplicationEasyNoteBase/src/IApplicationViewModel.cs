/*
 * Extends the main view model with one RoutedCommand for each navigation step of the application,
 * mostly in Enter/Leave pairs matching the mode methods of the navigation interface. Alongside the
 * commands it exposes the application configuration, the account manager and login view models,
 * and two presenter contexts, one local and one remote. Leaving tagger mode is also offered as a
 * plain method.
 */
using System.Windows.Input;
using Renmevik.Library;
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Publisher;
using Renmevik.ViewModel.Session;

namespace Renmevik.Application.EasyNote.Base
{
  public interface IApplicationViewModel : IMainViewModel
  {
    /// <summary>
    /// Leaving tagger mode is the only step offered both as a plain method and as a command, so it
    /// can be called without routing a command.
    /// </summary>
    void LeaveTaggerMode();

    RoutedCommand EnterNewDocumentModeCommand { get; }
    RoutedCommand LeaveNewDocumentModeCommand { get; }
    RoutedCommand EnterNewTemplateModeCommand { get; }
    RoutedCommand LeaveNewTemplateModeCommand { get; }
    RoutedCommand EnterNewDocumentPropertiesModeCommand { get; }
    RoutedCommand LeaveNewDocumentPropertiesModeCommand { get; }

    RoutedCommand EnterDocumentModeCommand { get; }
    RoutedCommand LeaveDocumentModeCommand { get; }
    RoutedCommand EnterDocumentEditModeCommand { get; }
    RoutedCommand LeaveDocumentEditModeCommand { get; }
    RoutedCommand EnterTaggingPanelEditModeCommand { get; }
    RoutedCommand LeaveTaggingPanelEditModeCommand { get; }

    RoutedCommand EnterTaggerModeCommand { get; }
    RoutedCommand LeaveTaggerModeCommand { get; }
    RoutedCommand EnterTaggerEditModeCommand { get; }
    RoutedCommand LeaveTaggerEditModeCommand { get; }

    /// <summary>
    /// This one command pair stands for both EnterSharingMode overloads of the navigation
    /// interface.
    /// </summary>
    RoutedCommand EnterSharingModeCommand { get; }
    RoutedCommand LeaveSharingModeCommand { get; }

    RoutedCommand EnterTaggingToolPropertiesEditorModeCommand { get; }
    RoutedCommand LeaveTaggingToolPropertiesEditorModeCommand { get; }
    RoutedCommand EnterButtonTemplatePropertiesEditorModeCommand { get; }
    RoutedCommand LeaveButtonTemplatePropertiesEditorModeCommand { get; }
    RoutedCommand EnterLexiconEntryPickerModeCommand { get; }
    RoutedCommand LeaveLexiconEntryPickerModeCommand { get; }

    RoutedCommand EnterButtonTemplatePickerModeCommand { get; }
    RoutedCommand LeaveButtonTemplatePickerModeCommand { get; }

    RoutedCommand EnterNewLexiconEntryModeCommand { get; }
    RoutedCommand LeaveNewLexiconEntryModeCommand { get; }
    RoutedCommand EnterEventEditorModeCommand { get; }
    RoutedCommand LeaveEventEditorModeCommand { get; }
    RoutedCommand EnterMergeLexiconEntriesModeCommand { get; }
    RoutedCommand LeaveMergeLexiconEntriesModeCommand { get; }
    /// <summary>
    /// Like its navigation counterpart, this command has no Leave partner.
    /// </summary>
    RoutedCommand SelectTemplateToMergeLexiconCommand { get; }

    ApplicationConfiguration ApplicationConfiguration { get; }

    /// <summary>
    /// The publisher wizard interface exposes the same account manager view model type.
    /// </summary>
    IAccountManagerViewModel AccountManagerViewModel { get; }
    ILoginViewModel LoginViewModel { get; }


    /// <summary>
    /// Both contexts share one type, and nothing in this interface relates them to each other.
    /// </summary>
    IPresenterContext PresenterContext { get; }
    IPresenterContext RemotePresenterContext { get; }
  }
}
