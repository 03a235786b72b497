using System.Collections.Generic;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// The entries of one schema in a panel (e.g. the players). Entries are found by value, so a
    /// copy held by a button or field finds its entry.
    /// </summary>
    public class Lexicon
    {
        private readonly List<LexiconEntry> m_entries = new List<LexiconEntry>();

        public Lexicon(SchemaRef schemaRef, bool readOnly)
        {
            SchemaRef = schemaRef;
            IsReadOnly = readOnly;
        }

        public SchemaRef SchemaRef { get; private set; }

        public bool IsReadOnly { get; private set; }

        public List<LexiconEntry> Entries
        {
            get { return m_entries; }
        }

        public int EntriesCount
        {
            get { return m_entries.Count; }
        }

        public bool HasEntries
        {
            get { return m_entries.Count > 0; }
        }

        public void AddLexiconEntry(LexiconEntry lexiconEntry)
        {
            m_entries.Add(lexiconEntry);
        }

        /// <summary>
        /// Removes the entry equal to <paramref name="lexiconEntry"/>.
        /// </summary>
        public void RemoveLexiconEntry(LexiconEntry lexiconEntry)
        {
            int index = GetLexiconEntryIndex(lexiconEntry);
            if (index > -1)
            {
                m_entries.RemoveAt(index);
            }
        }

        /// <summary>
        /// Puts <paramref name="newEntry"/> in the place of the entry equal to
        /// <paramref name="oldEntry"/>; without one, adds it.
        /// </summary>
        public void ReplaceLexiconEntry(LexiconEntry oldEntry, LexiconEntry newEntry)
        {
            int index = GetLexiconEntryIndex(oldEntry);
            if (index > -1)
            {
                m_entries[index] = newEntry;
            }
            else
            {
                m_entries.Add(newEntry);
            }
        }

        /// <summary>
        /// Position of the first entry equal to <paramref name="lexiconEntry"/>, or -1.
        /// </summary>
        public int GetLexiconEntryIndex(LexiconEntry lexiconEntry)
        {
            return m_entries.FindIndex(entry => entry.IsEqualTo(lexiconEntry));
        }

        public void RemoveAllEntries()
        {
            m_entries.Clear();
        }
    }
}
