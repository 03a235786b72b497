using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A tagging panel: its pages of buttons, button groups, schemas, lexicons and game sheet.
    /// </summary>
    public interface ITaggingPanel
    {
        GameSheet GameSheet { get; }

        IList<Schema> Schemas { get; }

        IList<IButtonTemplate> ButtonTemplates { get; }

        IEnumerable<Lexicon> Lexicons { get; }

        /// <summary>
        /// Number of pages.
        /// </summary>
        int PanelCount { get; }

        /// <summary>
        /// Size of a page in cells; button positions are in half cells.
        /// </summary>
        int PanelWidth { get; }

        int PanelHeight { get; }

        int MaxButtonGroupCount { get; }

        int MaxFieldCount { get; }

        /// <summary>
        /// A protected panel can't be edited.
        /// </summary>
        bool Protected { get; }

        /// <summary>
        /// A locked panel's buttons can't be moved.
        /// </summary>
        bool Locked { get; set; }

        bool ShowSecondPanel { get; set; }

        /// <summary>
        /// The switched-on buttons, whose keywords go on every new event.
        /// </summary>
        ReadOnlyCollection<TaggingButton> PermanentButtons { get; }

        Schema GetSchema(SchemaRef schemaRef);

        Lexicon GetLexicon(SchemaRef schemaRef);

        IEnumerable<ITaggingTool> GetPanel(int panelIndex);

        void AddTool(int panelIndex, TaggingButton button);

        void RemoveTool(int panelIndex, TaggingButton button);

        bool CanAddTool(int panelIndex);

        /// <summary>
        /// The last tool added to a page, or null.
        /// </summary>
        ITaggingTool GetLastTool(int panelIndex);

        void AddButtonTemplate(IButtonTemplate buttonTemplate);

        void RemoveButtonTemplate(IButtonTemplate buttonTemplate);

        void TogglePermanentButton(TaggingButton button);

        void ResetPermanentButtons();

        /// <summary>
        /// A copy sharing nothing with this panel.
        /// </summary>
        ITaggingPanel Clone();
    }
}
