/*
 * Records the set of sectors that carry one keyword value, together with the value's normalized
 * id, display name and combined id. AddSector and RemoveSector report whether membership changed,
 * and KeywordCategoryStatsEntry adjusts its own total only when they return true.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Model.Presenter
{
    public class KeywordValueStatsEntry
    {
        private string m_categoryId; // normalized display string that serves as dictionary index helper
        private string m_valueId; // normalized display string that serves as dictionary index helper
        private string m_name;
        private string m_keyword;
        /// <summary>
        /// Used as a set: every stored value is 1 and only the keys matter.
        /// </summary>
        private Dictionary<IPresenterItemSector, int> m_sectorMap;
        /// <summary>
        /// Kept equal to m_sectorMap.Count by AddSector and RemoveSector.
        /// </summary>
        private int m_sectorCount;

        public KeywordValueStatsEntry(string categoryId, string valueId, string name)
        {
            m_categoryId = categoryId;
            m_valueId = valueId;
            m_name = name;
            // Example: category id "a" and value id "b" give "a" + SEPARATOR + "b"; an empty
            // category id gives just "b".
            m_keyword = KeywordStats.CreateKeywordValueStatsEntryId(categoryId, valueId);
            m_sectorMap = new Dictionary<IPresenterItemSector, int>();
            m_sectorCount = 0;
        }

        public string Id
        {
            get
            {
                return m_keyword;
            }
        }

        public string ValueId
        {
            get
            {
                return m_valueId;
            }
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }

        public Dictionary<IPresenterItemSector, int> SectorMap
        {
            get
            {
                return m_sectorMap;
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
        /// Returns true only when the sector was not yet present; a duplicate add changes nothing.
        /// </summary>
        public bool AddSector(IPresenterItemSector sector)
        {
            if (!m_sectorMap.ContainsKey(sector))
            {
                m_sectorMap.Add(sector, 1);
                m_sectorCount++;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false and leaves state unchanged when the sector is not present.
        /// </summary>
        public bool RemoveSector(IPresenterItemSector sector)
        {
            if (m_sectorMap.ContainsKey(sector))
            {
                m_sectorMap.Remove(sector);
                m_sectorCount--;
                return true;
            }

            try
            {
                throw new Exception("KeywordValueStatsEntry.RemoveSector sector not in map");
            }
            catch (Exception) { }
            return false;
        }
    }
}
