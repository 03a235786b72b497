using System.Collections.Generic;

namespace Renmevik.Model.Tagging
{
    /// <summary>
    /// One entry of a lexicon (a keyword, a team, a player): its values by column name.
    /// </summary>
    public class LexiconEntry
    {
        /// <summary>
        /// Column of the keyword schema, and the key of a single keyword value.
        /// </summary>
        internal const string KeywordColumnName = "Value";

        private readonly Dictionary<string, LexiconValue> m_values = new Dictionary<string, LexiconValue>();

        public IDictionary<string, LexiconValue> Values
        {
            get { return m_values; }
        }

        /// <summary>
        /// The keyword value if there is one, otherwise the first text value, otherwise null.
        /// </summary>
        public string Label
        {
            get
            {
                LexiconValue keywordValue;
                if (m_values.TryGetValue(KeywordColumnName, out keywordValue) && keywordValue.Value is string)
                {
                    return (string)keywordValue.Value;
                }
                foreach (LexiconValue value in m_values.Values)
                {
                    if (value.Value is string)
                    {
                        return (string)value.Value;
                    }
                }
                return null;
            }
        }

        public void AddKeywordValue(string keyword)
        {
            AddValue(KeywordColumnName, new LexiconValue(keyword));
        }

        /// <summary>
        /// Sets the value of a column, replacing the one it had.
        /// </summary>
        public void AddValue(string key, LexiconValue value)
        {
            m_values[key] = value;
        }

        public void RemoveValue(string key)
        {
            m_values.Remove(key);
        }

        public void Clear()
        {
            m_values.Clear();
        }

        /// <summary>
        /// A copy sharing nothing with this entry (nested entries are copied too).
        /// </summary>
        public LexiconEntry Clone()
        {
            LexiconEntry copy = new LexiconEntry();
            foreach (KeyValuePair<string, LexiconValue> pair in m_values)
            {
                LexiconEntry nested = pair.Value.Value as LexiconEntry;
                copy.AddValue(pair.Key, nested != null ? new LexiconValue(nested.Clone()) : new LexiconValue(pair.Value.Value as string));
            }
            return copy;
        }

        /// <summary>
        /// True when both entries hold the same columns with equal values.
        /// </summary>
        public bool IsEqualTo(LexiconEntry other)
        {
            if (other == null || other.m_values.Count != m_values.Count)
            {
                return false;
            }
            foreach (KeyValuePair<string, LexiconValue> pair in m_values)
            {
                LexiconValue otherValue;
                if (!other.m_values.TryGetValue(pair.Key, out otherValue))
                {
                    return false;
                }
                LexiconEntry nested = pair.Value.Value as LexiconEntry;
                if (nested != null ? !nested.IsEqualTo(otherValue.Value as LexiconEntry) : !Equals(pair.Value.Value, otherValue.Value))
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
