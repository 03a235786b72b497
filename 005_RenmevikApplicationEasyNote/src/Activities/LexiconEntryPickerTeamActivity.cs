/*
 * Keeps the general lexicon picker's list and behaviour, and only overrides Params so the view
 * model is built from the controller's team-picker parameters.
 */
using Renmevik.Application.EasyNote.Base;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The picker for a team lexicon, on ApplicationController.LexiconEntryPickerTeamModeParams.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryPickerTeamActivity : LexiconEntryPickerActivity
    {
        protected override LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.LexiconEntryPickerTeamModeParams; }
        }
    }
}
