/*
 * Runs the lexicon entry editor unchanged, but overrides Params so the view model is built from
 * the controller's player-entry parameters rather than the general entry slot.
 */
using Renmevik.Application.EasyNote.Base;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The editor of a player entry, on ApplicationController.NewLexiconEntryPlayerModeParams.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryEditorPlayerActivity : LexiconEntryEditorActivity
    {
        protected override LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.NewLexiconEntryPlayerModeParams; }
        }
    }
}
