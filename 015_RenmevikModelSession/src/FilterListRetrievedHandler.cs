using System.Collections.Generic;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a filter list.
    /// </summary>
    /// <param name="filteringKeywordTypedList">The typed filtering keywords.</param>
    public delegate void FilterListRetrievedHandler(IEnumerator<FilteringKeywordTyped> filteringKeywordTypedList);
}
