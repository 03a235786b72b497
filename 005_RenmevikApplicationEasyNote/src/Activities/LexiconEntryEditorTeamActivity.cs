/*
 * The team entry editor: it reads the team slot of the application controller and otherwise works
 * like the lexicon entry editor.
 */
using Renmevik.Application.EasyNote.Base;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The editor of a team entry, on ApplicationController.NewLexiconEntryTeamModeParams.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryEditorTeamActivity : LexiconEntryEditorActivity
    {
        /// <summary>
        /// Read each time the view model is made, so the team editor's parameters never come from
        /// the player slot.
        /// </summary>
        protected override LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.NewLexiconEntryTeamModeParams; }
        }
    }
}
