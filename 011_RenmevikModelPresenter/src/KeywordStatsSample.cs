using System.Collections.Generic; 

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Keyword statistics sample (untested) - not to be released 
    /// </summary>
    public class KeywordStatsSample
    {
        /// <summary>
        /// Shows the intended use: fill the stats, then go through categories and their values.
        /// </summary>
        public void SampleCode()
        {
            KeywordStats kwstats = new KeywordStats();

            // may also use AddSection or AddSector on subobjects
            IPresenterItemDocument document = null;
            // AddDocument dereferences document, so this null document would throw if the sample
            // ran.
            kwstats.AddDocument(document); 

            //code to display keyword categories:
            foreach (KeyValuePair<string, KeywordCategoryStatsEntry> outer in kwstats.CategoryMap)
            {
                KeywordCategoryStatsEntry categEntry = outer.Value;
                // Counts sectors per value, so a sector holding two values of one category is
                // counted twice here.
                int totalSectorCount = categEntry.SectorCount;
                // displaying only first level keywords is a string format contraint defined in KeywordStats design
                foreach (KeyValuePair<string, KeywordValueStatsEntry> inner in categEntry.ValueMap)
                {
                    KeywordValueStatsEntry valEntry = inner.Value;
                    int keywordSectorCount = valEntry.SectorMap.Count;
                    // caculate ratio
                    double ratio = 100.0 * keywordSectorCount / totalSectorCount;
                }
            }
        }
    }
}
