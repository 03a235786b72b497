using System;
using System.Collections.Generic;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A button of a tagging panel: the keywords it gives (its category and lexicon entry), what
    /// pressing it does, and the time span of the event it creates.
    /// </summary>
    public class TaggingButton : PanelObject
    {
        private List<IConstraint> m_constraints = new List<IConstraint>();

        public TaggingButton()
        {
            PrerollInTicks = TimeSpan.FromSeconds(5).Ticks;
            DurationInTicks = TimeSpan.FromSeconds(5).Ticks;
        }

        public string Category { get; set; }

        public string Label { get; set; }

        public ButtonTemplateBehavior Behavior { get; set; }

        /// <summary>
        /// Name of a <c>Renmevik.Model.Presenter.ColorTag</c>.
        /// </summary>
        public string ColorTag { get; set; }

        /// <summary>
        /// The value picked for the button while tagging; it takes the place of
        /// <see cref="PanelObject.LexiconEntry"/>.
        /// </summary>
        public LexiconEntry DynamicLexiconEntry { get; set; }

        /// <summary>
        /// How long before the press the created event starts.
        /// </summary>
        public long PrerollInTicks { get; set; }

        /// <summary>
        /// Length of the created event; -1: the event lasts until the next press.
        /// </summary>
        public long DurationInTicks { get; set; }

        /// <summary>
        /// An added keyword also gives the event the button's colour.
        /// </summary>
        public bool IsApplyColorToEvent { get; set; }

        public bool IsVariableDurationEvent
        {
            get { return DurationInTicks < 0; }
        }

        /// <summary>
        /// The button's keywords replace those of the same category on the event.
        /// </summary>
        public bool IsExclusiveKeyword
        {
            get { return Behavior == ButtonTemplateBehavior.AddKeyword; }
        }

        /// <summary>
        /// Limits of the values the button can be given while tagging.
        /// </summary>
        public IEnumerable<IConstraint> Constraints
        {
            get { return m_constraints; }
        }

        public string LabelForDisplay
        {
            get { return FirstText(DynamicLexiconEntry != null ? DynamicLexiconEntry.Label : null, LabelForEditing); }
        }

        public string LabelForEditing
        {
            get { return FirstText(Label, LexiconEntry != null ? LexiconEntry.Label : null, Category, string.Empty); }
        }

        public void AddConstraint(IConstraint constraint)
        {
            m_constraints.Add(constraint);
        }

        public void ClearConstraints()
        {
            m_constraints.Clear();
        }

        /// <summary>
        /// A copy on no panel; its lexicon entries are copies too.
        /// </summary>
        public TaggingButton Clone()
        {
            TaggingButton copy = (TaggingButton)MemberwiseClone();
            copy.Panel = null;
            copy.LexiconEntry = LexiconEntry != null ? LexiconEntry.Clone() : null;
            copy.DynamicLexiconEntry = DynamicLexiconEntry != null ? DynamicLexiconEntry.Clone() : null;
            copy.m_constraints = new List<IConstraint>(m_constraints);
            return copy;
        }

        private static string FirstText(params string[] texts)
        {
            return Array.Find(texts, text => !string.IsNullOrEmpty(text)) ?? string.Empty;
        }
    }
}
