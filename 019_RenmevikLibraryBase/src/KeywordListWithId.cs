namespace Renmevik.Library.Base
{
    /// <summary>
    /// The keywords of one item (a segment), with the item's id.
    /// </summary>
    public class KeywordListWithId
    {
        public long Id { get; set; }

        public KeywordList KeywordList { get; set; }
    }
}
