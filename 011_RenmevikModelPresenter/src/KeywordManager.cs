using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Holds the raw items it was given; the array is not copied.
    /// </summary>
    public class KeywordManager
    {
        /// <summary>
        /// base constructor
        /// </summary>
        /// <param name="items"></param>
        public KeywordManager(KeywordManagerRawItem[] items)
        {
            Items = items;
        }

        /// <summary>
        /// names of the associated field
        /// </summary>
        public KeywordManagerRawItem[] Items { get; }

        /// <summary>
        /// Has no body yet, so newKeyword is neither stored nor added to Items.
        /// </summary>
        public void AddKeyword(KeywordManagerRawItem newKeyword)
        {

        }
    }
}
