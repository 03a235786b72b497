/*
 * Keeps, for one keyword category, one KeywordValueStatsEntry per normalized value id and a
 * running total of sector memberships across those values. AddKeyword and RemoveKeyword pass the
 * per-sector bookkeeping to the value entry and change the total only when that entry reports a
 * real change. Each returns an entry only when it was created or dropped, so the caller can keep
 * its own flat value index in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Holds a keyword category with its values and caclulates it's statistics
    /// </summary>
    public class KeywordCategoryStatsEntry
    {
        private string m_categoryId; // normalized display string that serves as dictionary index
        private string m_name; // display name for category in first position of input Keyword lists
        private Dictionary<string, KeywordValueStatsEntry> m_valueMap;  // valueId, Something (normalized display string that serves as dictionary index!!)
        /// <summary>
        /// Sum of the SectorCount of every value entry, so a sector carrying two values of this
        /// category counts twice; it is not a count of distinct sectors.
        /// </summary>
        private int m_sectorCount;

        // this is the seperator for the m_recursiveStatsEntry keys
        internal const string SEPARATOR = "@$#@";

        /// <summary>
        /// Starts with no values and a total of zero.
        /// </summary>
        public KeywordCategoryStatsEntry(string categoryId, string name)
        {
            m_categoryId = categoryId;
            m_name = name;
            m_valueMap = new Dictionary<string, KeywordValueStatsEntry>();
        }

        public string Id
        {
            get
            {
                return m_categoryId;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public Dictionary<string, KeywordValueStatsEntry> ValueMap
        {
            get
            {
                return m_valueMap;
            }
        }

        public int SectorCount
        {
            get
            {
                return m_sectorCount;
            }
        }

        /// <summary>
        /// Returns the entry only when this call created it, otherwise null. Example: adding value
        /// "x" for sector A creates and returns the entry with total 1; adding "x" for B returns
        /// null with total 2; adding "x" for A again returns null and keeps 2.
        /// </summary>
        public KeywordValueStatsEntry AddKeyword(string valueId, string valueName, IPresenterItemSector sector)
        {
            KeywordValueStatsEntry valueStatsEntry;
            KeywordValueStatsEntry newValueStatsEntry = null;
            if(!m_valueMap.TryGetValue(valueId, out valueStatsEntry))
            {
                // valueName is used only here, so a later call with another display name for the
                // same id keeps the first one.
                valueStatsEntry = new KeywordValueStatsEntry(m_categoryId, valueId, valueName);
                m_valueMap.Add(valueId, valueStatsEntry);
                newValueStatsEntry = valueStatsEntry;
            }

            bool addedSector = valueStatsEntry.AddSector(sector);
            if(addedSector)
            {
                m_sectorCount++;
            }

            return newValueStatsEntry;
        }

        /// <summary>
        /// Mirror of AddKeyword: returns the entry only when this removal emptied it and dropped it
        /// from the map, otherwise null, also for an unknown value id. Continuing the example,
        /// removing A gives null with total 1, then removing B returns the entry with total 0.
        /// </summary>
        public KeywordValueStatsEntry RemoveKeyword(string valueId, IPresenterItemSector sector)
        {
            KeywordValueStatsEntry valueStatsEntry;
            KeywordValueStatsEntry removedValueStatsEntry = null;
            if (!m_valueMap.TryGetValue(valueId, out valueStatsEntry))
            {
                try
                {
                    throw new Exception(string.Format(
                        "KeywordCategoryStatsEntry[{0}].RemoveKeyword({1}) value not found", m_categoryId, valueId));
                }
                catch (Exception) { }
                return null;
            }

            bool removedSector = valueStatsEntry.RemoveSector(sector);
            if(removedSector)
            {
                m_sectorCount--;
                // A value with no sectors left is removed, so ValueMap lists only values in use.
                if(valueStatsEntry.SectorCount == 0)
                {
                    m_valueMap.Remove(valueId);
                    removedValueStatsEntry = valueStatsEntry;
                }
                // Checks the rule that the total and the value map are empty together.
                if((m_sectorCount == 0 && m_valueMap.Keys.Count != 0) ||
                    (m_sectorCount != 0 && m_valueMap.Keys.Count == 0))
                {
                    try
                    {
                        throw new Exception(string.Format(
                            "KeywordCategoryStatsEntry[{0}].RemoveKeyword({1}) INVALID STATE m_sectorCount={2} m_valueMap.Count={3}",
                            m_categoryId, valueId, m_sectorCount, m_valueMap.Keys.Count));
                    }
                    catch (Exception) { }
                }
            }

            return removedValueStatsEntry;
        }
    }
}
