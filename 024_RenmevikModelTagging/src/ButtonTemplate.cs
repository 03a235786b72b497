/*
 * Holds the settings a group of tagging buttons shares and stamps them onto each new button,
 * together with that button's lexicon entry.
 */
namespace Renmevik.Model.Tagging
{
    public class ButtonTemplate : IButtonTemplate
    {
        public ButtonTemplate(SchemaRef schemaRef)
        {
            SchemaRef = schemaRef;
        }

        public string Category { get; set; }

        public string ColorTag { get; set; }

        public ButtonTemplateBehavior Behavior { get; set; }

        public SchemaRef SchemaRef { get; set; }

        public TaggingButton CreateButton(LexiconEntry lexiconEntry)
        {
            // SchemaRef and the entry are assigned, not copied, so the buttons share them with the
            // template and the caller.
            return new TaggingButton
            {
                Category = Category,
                ColorTag = ColorTag,
                Behavior = Behavior,
                SchemaRef = SchemaRef,
                LexiconEntry = lexiconEntry
            };
        }
    }
}
