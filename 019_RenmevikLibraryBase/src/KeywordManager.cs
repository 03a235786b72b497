using System;
using System.Collections;
using System.Collections.Generic;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The keywords defined for the documents or the segments of a channel.
    /// </summary>
    public class KeywordManager : IEnumerable<KeywordManagerItem>
    {
        /// <summary>
        /// Holds the raw items it was given; the array is not copied.
        /// </summary>
        public KeywordManager(KeywordManagerRawItem[] items)
        {
            Items = items;
        }

        /// <summary>
        /// The entries of the manager.
        /// </summary>
        public KeywordManagerRawItem[] Items { get; private set; }

        /// <summary>
        /// Appends an entry.
        /// </summary>
        public void AddKeyword(KeywordManagerRawItem newKeyword)
        {
            KeywordManagerRawItem[] items = Items ?? new KeywordManagerRawItem[0];
            Array.Resize(ref items, items.Length + 1);
            items[items.Length - 1] = newKeyword;
            Items = items;
        }

        public IEnumerator<KeywordManagerItem> GetEnumerator()
        {
            foreach (KeywordManagerRawItem item in Items ?? new KeywordManagerRawItem[0])
            {
                yield return new KeywordManagerItem(item);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
