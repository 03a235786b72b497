/*
 * Grid of integer counts with keyword-list headers for its rows and columns. It is filled row by
 * row through Add and read through a read-only view, and GrandTotal sums the separately supplied
 * TotalRow.
 */
using System.Collections.Generic;

using System.Collections.ObjectModel;
using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Base
{
    public class StatsMatrix
    {
        /// <summary>
        /// Empties the rows and headers but leaves TotalRow as it is.
        /// </summary>
        public void Clear()
        {
            m_rows.Clear();
            ColHeaders = null;
            RowHeaders = null;
        }

        public void Add(List<int> row)
        {
            m_rows.Add(row);
        }

        public List<IKeywordList> ColHeaders { get; set; }
        public List<IKeywordList> RowHeaders { get; set; }

        /// <summary>
        /// Set by the caller, not computed from Rows. GrandTotal throws if it is null.
        /// </summary>
        public List<int> TotalRow { get; set; }
        /// <summary>
        /// Sum of TotalRow, recomputed on each read; for example, [3, 5, 2] gives 10.
        /// </summary>
        public int GrandTotal 
        { 
            get
            {
                int total = 0;
                foreach( int count in TotalRow )
                {
                    total += count;
                }

                return total;

            }
        }

        /// <summary>
        /// A read-only wrapper over the live row list, so later Add or Clear calls show through it.
        /// </summary>
        public ReadOnlyCollection<List<int>> Rows
        {
            get
            {
                return m_rows.AsReadOnly();
            }
        }

        List<List<int>> m_rows = new List<List<int>>();

    }
}
