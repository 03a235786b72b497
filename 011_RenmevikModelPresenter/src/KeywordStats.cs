using System;
using System.Collections.Generic;
using Renmevik.Common;
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Calculates keyword statistics based on the Keyword lists of the sectors (Subset based on keyword count and ordering is not supported!!)
    /// In accordance with our standard Keyword formatting, category names and values are capitalized unless the relevant flags specify caselessness
    /// </summary>
    public class KeywordStats
    {
        #region members

        // document maps
        private Dictionary<String, KeywordCategoryStatsEntry> m_categoryMap;

        // flat maps for speeding up common operations 
        private Dictionary<string, KeywordValueStatsEntry> m_flatValueMap;
        /// <summary>
        /// Used as a set; the int value is always 0.
        /// </summary>
        private Dictionary<IPresenterItemSector, int> m_flatSectorMap;
        /// <summary>
        /// The copy taken at add time lets RemoveSector undo exactly what was counted even after
        /// the sector's list changed.
        /// </summary>
        private Dictionary<IPresenterItemSector, KeywordList> m_flatSectorKeywordListMap;
        // because keywords are not unique if pointing to sectors...but documents and colortags do not carry this problem, we need both to diff with adding/removing
        private Dictionary<IPresenterItemSector, ColorTag> m_flatSectorColorTagMap;
        private Dictionary<ColorTag, int> m_colorTagMap;

        // the value of large maps is up to API 5.3 dynamically calculated to eliminate need to deep copy datastructures upon modification
        private int m_sectorCount;
        #endregion


        /// <summary>
        /// Instatiates the class
        /// </summary>
        public KeywordStats()
        {
            m_categoryMap = new Dictionary<string, KeywordCategoryStatsEntry>();
            m_flatValueMap = new Dictionary<string, KeywordValueStatsEntry>();
            m_flatSectorMap = new Dictionary<IPresenterItemSector, int>();
            m_flatSectorKeywordListMap = new Dictionary<IPresenterItemSector, KeywordList>();
            m_flatSectorColorTagMap = new Dictionary<IPresenterItemSector, ColorTag>();
            m_colorTagMap = new Dictionary<ColorTag, int>();
        }

        #region properties

        public Dictionary<String, KeywordCategoryStatsEntry> CategoryMap
        {
            get
            {
                return m_categoryMap;
            }
        }

        public Dictionary<string, KeywordValueStatsEntry> FlatValueMap
        {
            get
            {
                return m_flatValueMap;
            }
        }

        public Dictionary<IPresenterItemSector, int> FlatSectorMap
        {
            get
            {
                return m_flatSectorMap;
            }
        }

        public int SectorCount
        {
            get
            {
                return m_sectorCount;
            }
        }

        public Dictionary<ColorTag, int> ColorTagMap
        {
            get
            {
                return m_colorTagMap;
            }
        }

        #endregion

        #region public Add/Delete Methods

        // * Removing and adding back same Keywords does change statistics (currentSectorCount) 
        // * Removing and adding back same Keywords does change m_categoryMap order

        public void AddDocument(IPresenterItemDocument document)
        {
            // Only children that are sections are added; other child kinds are skipped.
            for (int i = 0; i < document.GetChildCount(); i++)
            {
                IPresenterItemSection section = document.GetChild(i) as IPresenterItemSection;
                if (section != null)
                {
                    AddSection(section);
                }
            }
        }

        public void RemoveDocument(IPresenterItemDocument document)
        {
            throw new NotImplementedException();
        }

        public void AddSection(IPresenterItemSection section)
        {
            for (int i = 0; i < section.GetChildCount(); i++)
            {
                IPresenterItemSector sector = section.GetChild(i) as IPresenterItemSector;
                if (sector != null)
                {
                    AddSector(sector);
                }
            }
        }

        /// <summary>
        /// Recounts a sector whose keywords or color changed; RemoveSector uses the snapshot taken
        /// earlier, so this order is required.
        /// </summary>
        public void UpdateSector(IPresenterItemSector sector)
        {
            RemoveSector(sector);
            AddSector(sector);
        }

        public void AddSector(IPresenterItemSector sector)
        {
            // A sector already counted is ignored, so its keywords and color are never counted
            // twice.
            if (m_flatSectorMap.ContainsKey(sector))
            {
                // this situation can occur at session loading time because keywords are not unique for collections, matches, scenes and some(!?) segments
                // ...so we might add SMDs in association with childs, but then if adding segments, the addsegment call might find the addmatch 
                // already added this segment
                return;
            }

            m_flatSectorMap.Add(sector, 0);
            m_sectorCount++;

            //colortag part
            IPresenterItemSegment segment = sector as IPresenterItemSegment;
            if (segment != null)
            {
                ColorTag segmentColor = segment.Color;
                if (m_colorTagMap.ContainsKey(segmentColor))
                {
                    m_colorTagMap[segmentColor]++;
                }
                else
                {
                    m_colorTagMap.Add(segmentColor, 1);
                }

                // The color is stored at add time so removal decrements the color that was
                // counted, even if the segment's color changed since.
                m_flatSectorColorTagMap.Add(sector, segmentColor);
            }

            //resetting reference to make sure no shared data models occur
            if (sector.IsKeywordListNull)
            {
                return;
            }

            // Deep copy so this snapshot does not share data with the sector's live list.
            KeywordList sectorKeywordList = new KeywordList();
            sector.KeywordList.DeepCopyTo(sectorKeywordList);

            m_flatSectorKeywordListMap.Add(sector, sectorKeywordList);
            foreach (Keyword keyword in sectorKeywordList)
            {
                int count = keyword.Count;
                // Empty keywords have no value and are skipped.
                if (count >= 1)
                {
                    string keywordValueStatsEntryId;
                    string categoryId;
                    string categoryName;
                    string valueId;
                    string valueName;

                    GetKeywordComponents(keyword, out keywordValueStatsEntryId,
                                                out categoryId, out categoryName, out valueId, out valueName);

                    KeywordCategoryStatsEntry categoryStatsEntry;
                    if (!m_categoryMap.TryGetValue(categoryId, out categoryStatsEntry))
                    {
                        categoryStatsEntry = new KeywordCategoryStatsEntry(categoryId, categoryName);
                        m_categoryMap.Add(categoryId, categoryStatsEntry);
                    }

                    // A non-null result means a new value; its Id is added to the flat map once,
                    // and Add would throw if that Id already were there.
                    KeywordValueStatsEntry valueStatsEntry = categoryStatsEntry.AddKeyword(valueId, valueName, sector);
                    if (valueStatsEntry != null)
                    {
                        m_flatValueMap.Add(valueStatsEntry.Id, valueStatsEntry);
                    }
                }
            }
        }

        public void RemoveSector(IPresenterItemSector sector)
        {
            // An unknown sector only throws and catches at once, then returns with nothing
            // changed.
            if (!m_flatSectorMap.ContainsKey(sector))
            {
                try
                {
                    throw new Exception(string.Format(
                        "KeywordStats.RemoveSector sector not found in map"));
                }
                catch (Exception) { }
                return;
            }

            m_flatSectorMap.Remove(sector);
            m_sectorCount--;

            // colortag part
            IPresenterItemSegment segment = sector as IPresenterItemSegment;
            if (segment != null)
            {
                ColorTag colorTag;
                // If the color was not recorded, colorTag keeps its default of 0, which is Color1,
                // not ColorUndefined.
                if (!m_flatSectorColorTagMap.TryGetValue(sector, out colorTag))
                {
                    try
                    {
                        throw new Exception(string.Format(
                            "KeywordStats.RemoveSector sector not found in colortag map"));
                    }
                    catch (Exception) { }
                }
                
                m_flatSectorColorTagMap.Remove(sector);
                if (m_colorTagMap.ContainsKey(colorTag))
                {
                    m_colorTagMap[colorTag]--;
                    // Colors with no remaining sectors are dropped from the map so its keys are
                    // only colors in use.
                    if (m_colorTagMap[colorTag] == 0)
                    {
                        m_colorTagMap.Remove(colorTag);
                    }
                }
                else
                {
                    try
                    {
                        throw new Exception(string.Format(
                            "KeywordStats.RemoveSector colorTag {0} not found in map", colorTag));
                    }
                    catch (Exception) { }
                }
            }

            KeywordList sectorKeywordList = null;
            // Sectors added without a keyword list have no snapshot, so there is nothing more to
            // undo.
            if (!m_flatSectorKeywordListMap.TryGetValue(sector, out sectorKeywordList))
            {
                return;
            }

            m_flatSectorKeywordListMap.Remove(sector);
            foreach (Keyword keyword in sectorKeywordList)
            {
                int count = keyword.Count;
                if (count >= 1)
                {
                    string keywordValueStatsEntryId;
                    string categoryId;
                    string categoryName;
                    string valueId;
                    string valueName;

                    GetKeywordComponents(keyword, out keywordValueStatsEntryId,
                                                out categoryId, out categoryName, out valueId, out valueName);

                    KeywordCategoryStatsEntry categoryStatsEntry;
                    if (!m_categoryMap.TryGetValue(categoryId, out categoryStatsEntry))
                    {
                        try
                        {
                            throw new Exception(string.Format(
                                "KeywordStats.RemoveSector categoryEntry {0} not found in m_categoryMap", categoryId));
                        }
                        catch (Exception) { }
                        continue;
                    }

                    // The same keyword components as at add time give the same ids, so this finds
                    // the entries AddSector filled.
                    KeywordValueStatsEntry valueStatsEntry = categoryStatsEntry.RemoveKeyword(valueId, sector);
                    if (valueStatsEntry != null)
                    {
                        m_flatValueMap.Remove(valueStatsEntry.Id);

                        // A category leaves the map only when its last value does, keeping the two
                        // maps consistent.
                        if (categoryStatsEntry.SectorCount == 0)
                        {
                            m_categoryMap.Remove(categoryId);
                        }

                        if ((m_flatValueMap.Keys.Count == 0 && m_categoryMap.Keys.Count != 0) ||
                            (m_flatValueMap.Keys.Count != 0 && m_categoryMap.Keys.Count == 0))
                        {
                            try
                            {
                                throw new Exception(string.Format(
                                    "KeywordStats.RemoveSector INVALID STATE m_flatValueMap.Count={0} m_categoryMap.Count={1}",
                                    m_flatValueMap.Keys.Count, m_categoryMap.Keys.Count));
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only sectors are taken from stats; their keywords and colors are read fresh from each
        /// sector, not from stats' snapshots.
        /// </summary>
        public void MergeKeywordStats(KeywordStats stats)
        {
            foreach (KeyValuePair<IPresenterItemSector, int> outer in stats.FlatSectorMap)
            {
                AddSector(outer.Key);
            }
        }

        public bool ContainsSector(IPresenterItemSector sector)
        {
            if (m_flatSectorMap.ContainsKey(sector))
            {
                return true;
            }

            return false;
        }

        public bool ContainsKeyword(string fullId)
        {
            if (m_flatValueMap.ContainsKey(fullId))
            {
                return true;
            }

            return false;
        }
        #endregion

        #region static and utility functions 

        /// <summary>
        /// Statically returns the intersection of a number of keyword statistics given their sector objects
        /// </summary>
        /// <param name="kws1"></param>
        /// <param name="kws2"></param>
        /// <returns></returns>
        public static KeywordStats CreateCommonSectorsKeywordStats(KeywordStats kws1, KeywordStats kws2)
        {
            // for performance improvement, compare sector number of keyword maps
            KeywordStats smallerStats = kws1;
            KeywordStats largerStats = kws2;

            // determine keywords stats map with the smaller amount of sectors
            if (smallerStats.SectorCount > largerStats.SectorCount)
            {
                smallerStats = kws2;
                largerStats = kws1;
            }

            // add sector objects that are contained in both maps
            KeywordStats result = new KeywordStats();
            foreach (KeyValuePair<IPresenterItemSector, int> s in smallerStats.FlatSectorMap)
            {
                IPresenterItemSector sector = s.Key;
                if (largerStats.ContainsSector(sector))
                {
                    result.AddSector(sector);
                }
            }
            
            return result;
        }

        /// <summary>
        /// Returns stats for the sectors carrying one value; an unknown category or value gives
        /// empty stats, not null.
        /// </summary>
        public KeywordStats CreateKeywordStats(string filterValueId)
        {
            // parse filterValueId 
            string categoryId, valueId;
            CreateCategoryIdAndValue(filterValueId, out categoryId, out valueId);

            // create based on category 
            KeywordCategoryStatsEntry categoryStatsEntry;
            if (!m_categoryMap.TryGetValue(categoryId, out categoryStatsEntry))
            {
                return new KeywordStats();
            }

            // create based on value 
            KeywordValueStatsEntry valueStatsEntry;
            if (!categoryStatsEntry.ValueMap.TryGetValue(valueId, out valueStatsEntry))
            {
                return new KeywordStats();
            }

            // return result
            KeywordStats result = CreateKeywordStats(valueStatsEntry);

            return result;
        }

        /// <summary>
        /// Splits at the last SEPARATOR, so nested categories stay in categoryId; with no separator
        /// categoryId is empty and the whole input is the value.
        /// </summary>
        public static void CreateCategoryIdAndValue(string filterValueId, out string categoryId, out string valueId)
        {
            int separatorIndex = filterValueId.LastIndexOf(KeywordCategoryStatsEntry.SEPARATOR);
            categoryId = string.Empty;
            valueId = filterValueId;
            if (separatorIndex >= 0)
            {
                categoryId = filterValueId.Substring(0, separatorIndex);
                valueId = filterValueId.Substring(separatorIndex + KeywordCategoryStatsEntry.SEPARATOR.Length);
            }
        }

        public static KeywordStats CreateKeywordStats(KeywordValueStatsEntry filterValueEntry)
        {
            KeywordStats result = new KeywordStats();

            foreach (KeyValuePair<IPresenterItemSector, int> s in filterValueEntry.SectorMap)
            {
                IPresenterItemSector sector = s.Key;
                result.AddSector(sector);
            }
            return result;
        }

        /// <summary>
        /// Returns Keyword object given an (normalized, so case insensitive) fullId which is the hierarchical value level ids (category path) adjoined with KeywordCategoryStatsEntry.SEPARATOR
        /// </summary>
        /// <param name="keywordValueStatsEntryId"></param>
        /// <returns></returns>
        public static Keyword GetKeyword(string keywordValueStatsEntryId)
        {
            // Splits every level, so "a@$#@b@$#@c" gives a three-part keyword. The parts are the
            // normalized ids, not the display names.
            string[] seps = new string[] { KeywordCategoryStatsEntry.SEPARATOR };
            string[] components = keywordValueStatsEntryId.Split(seps, StringSplitOptions.None);
            Keyword keyword = new Keyword(components);
            return keyword;
        }

        /// <summary>
        ///     This method return the strings associated with the components of a keyword as extracted from a sector's keyword.
        /// </summary>
        /// <param name="keyword">
        ///     the keyword object taken from the keyword list of the sector
        /// </param>
        /// <param name="keywordValueStatsEntryId">
        ///     The category id and the value id joined with KeywordCategoryStatsEntry.SEPARATOR.
        /// </param>
        /// <param name="categoryId">
        ///     The Normalized String containing all the category separated by a "/". 
        ///     If you have two categories at the same level with the same name then the ids with be the same and the IDataStats.Get(string) 
        ///     called with this id will return a StringStats that mix the results of both cateogry statistic objects. To avoid that use
        ///     the categoryName parameter.
        /// </param>
        /// <param name="categoryName">
        ///     this string contains all the category names, adding a "&lt;1&gt;", "&lt;2&gt;", ... at the end of all categories with 
        ///     the same name at the same level. 
        ///     This allow the separation of categories that need separation.
        /// </param>
        /// <param name="valueId">
        ///     Normalized keyword value.
        /// </param>
        /// <param name="valueName">
        ///     The name of the keyword value.
        /// </param> 
        public static void GetKeywordComponents(Keyword keyword, out string keywordValueStatsEntryId,
            out string categoryId, out string categoryName, out string valueId, out string valueName)
        {
            // The last part is the value and the ones before it form the category path; for
            // ("Team","Red") categoryId is the normalized "team", categoryName "Team" and the
            // entry id is the two ids joined by SEPARATOR.
            int count = keyword.Count;
            
            // initialize output data
            categoryId = string.Empty;
            categoryName = string.Empty;
            valueId = string.Empty;
            valueName = string.Empty;
            keywordValueStatsEntryId = string.Empty;
            
            // handle empty keywords
            if (count == 0)
            {
                return;
            }

            // the last component in the list is the value
            valueName = keyword[count - 1];
            valueId = StringNormalizer.Normalize(valueName, true);

            // handle categories
            if (count >= 2)
            {
                // the rest is aggregated into categories
                categoryName = keyword[count - 2];

                for (int i = 0; i < (count - 1); i++)
                {
                    categoryId += StringNormalizer.Normalize(keyword[i], true);

                    // Puts SEPARATOR between category levels only, so categoryId never ends with
                    // one.
                    if (i < (count - 2)) // not last category -> not the value
                    {
                        categoryId += KeywordCategoryStatsEntry.SEPARATOR;
                    }
                }
            }

            keywordValueStatsEntryId = CreateKeywordValueStatsEntryId(categoryId, valueId);
        }

        public static string CreateKeywordValueStatsEntryId(string categoryId, string valueId)
        {
            // Keywords without a category are keyed by their value id alone.
            if (string.IsNullOrEmpty(categoryId))
            {
                return valueId;
            }

            return categoryId + KeywordCategoryStatsEntry.SEPARATOR + valueId;
        }

        public static string GetKeywordValueId(string value)
        {
            return StringNormalizer.Normalize(value, true);
        }
        #endregion
    }
}
