using System.Collections;

namespace Renmevik.Library
{
    /// <summary>
    /// An ordered list of keywords.
    /// </summary>
    public interface IKeywordListList : IEnumerable
    {
        int Count { get; }

        void Add(IKeywordList keyword);

        void Sort();
    }
}
