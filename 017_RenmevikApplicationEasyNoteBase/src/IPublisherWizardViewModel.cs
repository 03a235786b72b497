using System;
using System.ComponentModel;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Session;
using Renmevik.ViewModel.Publisher;

namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// Names the stage of the publishing wizard: choosing a channel, or publishing a notebook or a
  /// tagging template. Login (Authent) signs in, then saves the default channel with Next;
  /// ShareMatch (Publish) sends a notebook to a channel's collection; SharePanel
  /// (PublishChannelOnly, TT) sends a panel to a channel and offers to log out.
  /// </summary>
  public enum PublisherWizardMode
  {
    ChannelSelection,
    PublishingNotebook,
    PublishingTaggingTemplate,
    Login = ChannelSelection,
    Authent = ChannelSelection,
    ShareMatch = PublishingNotebook,
    Publish = PublishingNotebook,
    TemplateDocument = PublishingNotebook,
    Kiosk = PublishingNotebook,
    SharePanel = PublishingTaggingTemplate,
    PublishChannelOnly = PublishingTaggingTemplate,
    TT = PublishingTaggingTemplate
  }

  /// <summary>
  /// Publishing raises PublishingStarted and then either PublishingCancelled or PublishingFinished.
  /// </summary>
  public interface IPublisherWizardViewModel : INotifyPropertyChanged, IMainViewModel
  {
    IMedialessPublisherViewModel DocumentUploaderViewModel { get; }
    IChannelManagerViewModel ChannelManagerViewModel { get; }
    IAccountManagerViewModel AccountManagerViewModel { get; }

    bool IsRetrievingData { get; }

    event EventHandler PublishingStarted;
    event EventHandler PublishingCancelled;
    event EventHandler PublishingFinished;

    /// <summary>
    /// Check CanCancelPublishing before CancelPublishing and CanPublish before Publish.
    /// </summary>
    bool CanCancelPublishing { get; }
    void CancelPublishing();
    bool CanPublish { get; }
    void Publish();

    /// <summary>
    /// Pages are typed as object, so the view decides how each page is shown.
    /// </summary>
    object CurrentPage { get; }
    object PreviousPage { get; }
    string UploadErrorMessage { get; }
    bool ShouldDisplayChannelSelectionButton { get; }
    bool HasNoChannels { get; }

    ICommand PublishCommand { get; }
    ICommand DisplayChannelListCommand { get; }
    ICommand DisplayCollectionListCommand { get; }
    ICommand DisplayLoginCommand { get; }
    ICommand DisplayUploadDestinationViewCommand { get; }
    ICommand HideChannelOrCollectionListCommand { get; }

    bool CanDisplayChannelList { get; }
    bool CanDisplayCollectionList { get; }

    void CreateAccount();
    void CancelCreateAccount();
    void DisplayLogin();
  }
}
