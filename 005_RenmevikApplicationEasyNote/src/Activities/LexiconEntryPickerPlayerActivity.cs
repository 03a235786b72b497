/*
 * Builds the player picker's rows, grouping players by the label of their team entry and placing a
 * header row before each team. It rebuilds m_rows in parallel, so the base click handler finds
 * either a player or a null header.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Activities
{
    /// <summary>
    /// The picker for a player lexicon, on ApplicationController.LexiconEntryPickerPlayerModeParams:
    /// the players are grouped under a header per team; those without a team (and the "none" row)
    /// come first.
    /// </summary>
    [Android.App.Activity(Theme = "@style/Theme.Easynote.DialogWhenLarge")]
    public class LexiconEntryPickerPlayerActivity : LexiconEntryPickerActivity
    {
        protected override LexiconEntryModeParams Params
        {
            get { return EasyNoteApp.Current.ApplicationController.LexiconEntryPickerPlayerModeParams; }
        }

        protected override IListAdapter CreateAdapter(List<LexiconEntry> entries, int selection)
        {
            SchemaColumnDefinition column = m_vm.FindColumn(SchemaRef.TeamSchema);
            LexiconValue value = null;
            // A player's team is the LexiconEntry stored under the team column. If there is no
            // team column or no value, the team is null. Those players form the null-key group,
            // which sorts first and gets no header.
            System.Func<LexiconEntry, LexiconEntry> team = e => column != null && e.Values.TryGetValue(column.Name, out value) ? value.Value as LexiconEntry : null;
            var rows = new List<LexiconEntryViewModel>();
            m_rows = new List<LexiconEntry>();
            // selection indexes entries and is turned into a row index, which shifts down one for
            // each header above it. For example, entries [A with no team, B in team X] with
            // selection 1 give rows [A, header X, B] and row 2. A selection of -1 stays -1.
            int row = selection;
            foreach (var players in entries.GroupBy(e => team(e)?.Label).OrderBy(g => g.Key))
            {
                if (players.Key != null)
                {
                    // The header takes its team from the group's first player. Players are grouped
                    // by label, so entries of different teams that share a label fall under this
                    // one header.
                    rows.Add(new LexiconEntryViewModel(team(players.First()), false));
                    m_rows.Add(null);
                }
                foreach (LexiconEntry player in players)
                {
                    if (selection >= 0 && player == entries[selection])
                        row = rows.Count;
                    rows.Add(new LexiconEntryViewModel(player, true));
                    m_rows.Add(player);
                }
            }
            return new PlayerEntryAdapter(this, rows, row);
        }
    }
}
