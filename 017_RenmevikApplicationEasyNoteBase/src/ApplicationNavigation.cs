/*
 * Declares how the application moves between its modes. Most modes have an Enter method that takes
 * what the mode works on (a document or template reference, tagging or lexicon parameters, a
 * segment) and a Leave method with no arguments. ButtonGroupEditorParams bundles the values handed
 * to the button-template editor.
 */
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
  public struct ButtonGroupEditorParams
  {
    public IPresenterItemTaggingTemplate TaggingTemplate;
    public IButtonTemplate ButtonTemplate;
    public bool IsNew;
  }

  //===============================================================================================================

  public interface IApplicationNavigation
  {
    void EnterNewDocumentMode();
    void LeaveNewDocumentMode();
    void EnterDocumentEditMode(DCPReference documentRef);
    void LeaveDocumentEditMode();
    void EnterNewTemplateMode();
    void LeaveNewTemplateMode();
    void EnterNewDocumentPropertiesMode(DCPReference templateRef);
    void LeaveNewDocumentPropertiesMode();

    void EnterTaggerMode(TaggingInitParams taggingInitParams);
    void LeaveTaggerMode();
    /// <summary>
    /// Unlike EnterTaggerMode, it also takes a flag saying whether a tagging session is to be
    /// started with the mode.
    /// </summary>
    void EnterDocumentMode(TaggingInitParams taggingInitParams, bool initTaggingSession);
    void LeaveDocumentMode();
    void EnterTaggerEditMode(DCPReference templateRef);
    void LeaveTaggerEditMode();
    void EnterTaggingPanelEditMode(DCPReference documentRef);
    void LeaveTaggingPanelEditMode();

    /// <summary>
    /// Sharing can be entered for a document or for a tagging template, and both overloads share
    /// the one LeaveSharingMode.
    /// </summary>
    void EnterSharingMode(IPresenterItemMatch document);
    void EnterSharingMode(IPresenterItemTaggingTemplate template);
    void LeaveSharingMode();
    /// <summary>
    /// The tool editor, the entry picker and the new-entry mode all take the same
    /// LexiconEntryModeParams struct.
    /// </summary>
    void EnterTaggingToolPropertiesEditorMode(LexiconEntryModeParams parameters);
    void LeaveTaggingToolPropertiesEditorMode();
    void EnterButtonTemplatePropertiesEditorMode(ButtonGroupEditorParams parameters);
    void LeaveButtonTemplatePropertiesEditorMode();
    void EnterButtonTemplatePickerMode(TaggingTemplateParams parameters);
    void LeaveButtonTemplatePickerMode();
    void EnterLexiconEntryPickerMode(LexiconEntryModeParams parameters);
    /// <summary>
    /// This is the only Leave method that takes an argument.
    /// </summary>
    void LeaveLexiconEntryPickerMode(bool back);
    void EnterNewLexiconEntryMode(LexiconEntryModeParams parameters);
    void LeaveNewLexiconEntryMode();
    void EnterEventEditorMode(IPresenterItemSegment segment);
    void LeaveEventEditorMode();
    void EnterMergeLexiconEntriesMode(TaggingTemplateParams parameters);
    void LeaveMergeLexiconEntriesMode();
    /// <summary>
    /// It has no matching Leave method and takes a single template reference.
    /// </summary>
    void SelectTemplateToMergeLexicon(DCPReference templateRef);
  }
}
