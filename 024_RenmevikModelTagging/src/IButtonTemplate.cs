namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// A group of buttons of a panel: the category, colour, behaviour and schema its buttons
    /// share.
    /// </summary>
    public interface IButtonTemplate
    {
        string Category { get; set; }

        /// <summary>
        /// Name of a <c>Renmevik.Model.Presenter.ColorTag</c>.
        /// </summary>
        string ColorTag { get; set; }

        ButtonTemplateBehavior Behavior { get; set; }

        SchemaRef SchemaRef { get; set; }

        /// <summary>
        /// A new button of the group giving <paramref name="lexiconEntry"/>.
        /// </summary>
        TaggingButton CreateButton(LexiconEntry lexiconEntry);
    }
}
