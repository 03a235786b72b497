namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// The value of one column in a lexicon entry: a text, or an entry of another schema.
    /// </summary>
    public class LexiconValue
    {
        public LexiconValue(string value)
        {
            Value = value;
        }

        public LexiconValue(LexiconEntry value)
        {
            Value = value;
        }

        /// <summary>
        /// A string or a <see cref="LexiconEntry"/>.
        /// </summary>
        public object Value { get; private set; }
    }
}
