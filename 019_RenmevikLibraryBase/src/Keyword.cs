using System;
using System.Collections.Generic;

using Renmevik.Library;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// A hierarchical keyword: its components from the category down to the value, e.g.
    /// "Player" / "Smith". Two keywords are equal when their components are equal, in order.
    /// </summary>
    public class Keyword : List<string>, IKeywordList, IComparable<Keyword>
    {
        public Keyword()
        {
        }

        public Keyword(IEnumerable<string> components)
            : base(components)
        {
        }

        public string First
        {
            get { return this.Count > 0 ? this[0] : null; }
        }

        public string Second
        {
            get { return this.Count > 1 ? this[1] : null; }
        }

        public bool IsEmpty
        {
            get { return this.Count == 0; }
        }

        public bool HasMultiValues
        {
            get { return this.Count > 1; }
        }

        public void CreateFromStringList(List<string> components)
        {
            this.Clear();
            this.AddRange(components);
        }

        /// <summary>
        /// The keyword made of the first <paramref name="count"/> components.
        /// </summary>
        public Keyword GetHeadSubKeyword(int count)
        {
            return new Keyword(this.GetRange(0, System.Math.Min(count, this.Count)));
        }

        /// <summary>
        /// The keyword made of the last <paramref name="count"/> components.
        /// </summary>
        public Keyword GetSubKeywordFromEnd(int count)
        {
            int taken = System.Math.Min(count, this.Count);
            return new Keyword(this.GetRange(this.Count - taken, taken));
        }

        public void DeepCopyTo(IKeywordList target)
        {
            Keyword keyword = (Keyword)target;
            keyword.Clear();
            keyword.AddRange(this);
        }

        /// <summary>
        /// True when the first components of this keyword are those of <paramref name="prefix"/>.
        /// </summary>
        internal bool StartsWith(Keyword prefix)
        {
            if (prefix.Count > this.Count)
            {
                return false;
            }

            for (int i = 0; i < prefix.Count; i++)
            {
                if (this[i] != prefix[i])
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Orders component by component (ordinal); a keyword comes after its prefixes.
        /// </summary>
        public int CompareTo(Keyword other)
        {
            if (other == null)
            {
                return 1;
            }

            for (int i = 0; i < this.Count && i < other.Count; i++)
            {
                int result = string.CompareOrdinal(this[i], other[i]);
                if (result != 0)
                {
                    return result;
                }
            }

            return this.Count.CompareTo(other.Count);
        }

        public override bool Equals(object obj)
        {
            Keyword other = obj as Keyword;
            return other != null && this.CompareTo(other) == 0;
        }

        public override int GetHashCode()
        {
            HashCode hash = new HashCode();
            foreach (string component in this)
            {
                hash.Add(component);
            }

            return hash.ToHashCode();
        }

        public override string ToString()
        {
            return string.Join("/", this);
        }
    }
}
