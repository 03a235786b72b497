/*
 * Builds keyword cross-tab counts for a presenter document. ComputeMatrices takes the distinct
 * keywords of a column category and of a row category found in the document's segments. For each
 * row keyword and each scene, it counts the segments that carry both the row keyword and each
 * column keyword, optionally narrowed to segments that also carry a filter keyword. The counts go
 * into one StatsMatrix per scene, and their sums over scenes go into the document matrix. Matrix
 * and GetSceneMatrix hold results only after ComputeMatrices has run, and each call replaces the
 * previous results.
 */
using System;
using System.Collections.Generic;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// Counts segments per scene in a grid of row keywords by column keyword. Each scene gets its
    /// own StatsMatrix, and Matrix sums them over the document.
    /// </summary>
    public class MatrixStatsBuilder
    {
        #region fields
        /// <summary>
        /// Document-wide result; this instance is cleared and refilled by each ComputeMatrices call
        /// rather than replaced.
        /// </summary>
        private StatsMatrix m_matrix = new StatsMatrix();

        private IPresenterItemMatch m_document;
        /// <summary>
        /// One matrix per scene, keyed by scene and rebuilt from scratch on each ComputeMatrices
        /// call.
        /// </summary>
        private Dictionary<IPresenterItemScene, StatsMatrix> m_sceneMatrices = new Dictionary<IPresenterItemScene, StatsMatrix>();
        private ITaggingPanel m_taggingPanel;
        #endregion

        #region constructor
        public MatrixStatsBuilder(IPresenterItemMatch document, ITaggingPanel taggingPanel)
        {
            this.m_taggingPanel = taggingPanel;
            this.m_document = document;
        }

        #endregion

        /// <summary>
        /// Searches every scene in document order; because the per-list search adds a segment at
        /// most once, a segment appears once for each scene list that holds it.
        /// </summary>
        public List<IPresenterItemSegment> FindSegments(IKeywordList kw)
        {
            List<IPresenterItemSegment> matchingSegmentList = new List<IPresenterItemSegment>();

            foreach (IPresenterItemScene scene in m_document.SceneList)
            {
                matchingSegmentList.AddRange(
                    (FindSegments(scene.SegmentList, kw)));
            }

            return matchingSegmentList;
        }

        public StatsMatrix Matrix
        {
            get { return m_matrix; }
        }

        /// <summary>
        /// Returns null before ComputeMatrices has run, or for a scene that was not in the
        /// document's scene list at that time.
        /// </summary>
        public StatsMatrix GetSceneMatrix(IPresenterItemScene scene)
        {
            if (m_sceneMatrices.TryGetValue(scene, out StatsMatrix matrix))
                return matrix;
            return null;
        }


        List<IKeywordList> GetKeywords(string category)
        {
            // The keywords of that category found in the document, in the order they first appear.
            List<IKeywordList> keywordList = new List<IKeywordList>();
            foreach (IPresenterItemScene scene in m_document.SceneList)
                foreach (IPresenterItemSegment segment in scene.SegmentList)
                    foreach (Keyword keyword in segment.KeywordList)
                        if (keyword.First == category && !keywordList.Contains(keyword))
                            keywordList.Add(keyword);

            return keywordList;
        }

        /// <summary>
        /// The filter keyword may be null, and then every segment with the row and column keywords
        /// counts. Row i of each matrix belongs to rows[i], since rows are added in that order;
        /// each row holds one count per column plus the row sum at the end.
        /// </summary>
        public void ComputeMatrices(IKeywordList keyword, string colCategory, string rowCategory)
        {
            m_matrix.Clear();
            // The dictionary is cleared so that Add below does not throw on a scene left over from
            // an earlier call.
            m_sceneMatrices.Clear();

            List<IKeywordList> cols = GetKeywords(colCategory);
            List<IKeywordList> rows = GetKeywords(rowCategory);

            // The scene matrices below share these same header lists with the document matrix.
            m_matrix.RowHeaders = rows;
            m_matrix.ColHeaders = cols;
            // One zero per column, so the fill loop can add the per-column totals into it by
            // index.
            m_matrix.TotalRow = new List<int>(new int[cols.Count]);
            
            // Build up the matrix layout (row headers, column headers, total row, but do not fill with data)
            foreach (IPresenterItemScene scene in m_document.SceneList)
            {
                StatsMatrix stats = new StatsMatrix();
                stats.RowHeaders = rows;
                stats.ColHeaders = cols;
                m_sceneMatrices.Add(scene, stats);

                // Add the "total" row
                List<int> totalRowList = new List<int>();
                foreach (IKeywordList kwColList in cols)
                {
                    totalRowList.Add(0);
                }
                // Sized to cols.Count in advance because the fill loop increments its entries by
                // index.
                stats.TotalRow = totalRowList;
            }

            // Fill data in matrix
            foreach (IKeywordList kwRowList in rows) 
            {
                // One slot per column plus a last slot for the row sum, accumulated over all
                // scenes for this row keyword.
                List<int> totalColList = new List<int>(new int[cols.Count + 1]);

                foreach (IPresenterItemScene scene in m_document.SceneList)
                {

                    // The lookup finds a matrix here because every scene in SceneList was added in
                    // the layout loop above.
                    m_sceneMatrices.TryGetValue(scene, out StatsMatrix sceneStats);

                    List<IPresenterItemSegment> kwSegList = FindSegments(scene.SegmentList, kwRowList);
                    if (keyword != null)
                    {
                        kwSegList = FindSegments(kwSegList, keyword);
                    }

                    //kwSegList contains all segments, that belong to this scene, and have the kwRowList in it's keyword list

                    List<int> totalRowList = new List<int>();
                    int colSum = 0;
                    int colIdx = 0;
                    foreach (IKeywordList kwColList in cols)
                    {
                        // A segment that carries several column keywords is counted in each of
                        // those columns, so colSum can exceed the number of segments in kwSegList.
                        List<IPresenterItemSegment> subSegment = FindSegments(kwSegList, kwColList);
                        colSum += subSegment.Count;
                        totalRowList.Add(subSegment.Count);

                        sceneStats.TotalRow[colIdx] += subSegment.Count;
                        m_matrix.TotalRow[colIdx] += subSegment.Count;
                        totalColList[colIdx] += subSegment.Count;

                        ++colIdx;
                    }
                    // Example with two columns: counts 1 and 2 give the scene row [1, 2, 3].
                    totalRowList.Add(colSum);

                    sceneStats.Add(totalRowList);
                    // colIdx now equals cols.Count, which is the sum slot. If scene A gives [1, 2,
                    // 3] and scene B gives [0, 1, 1], the document row becomes [1, 3, 4].
                    totalColList[colIdx] += colSum;
                }
                m_matrix.Add(totalColList);
            } 
        }

        /// <summary>
        /// Returns the segments of the given list that have a keyword equal to kw, in list order;
        /// the break stops at the first match, so each segment is added once.
        /// </summary>
        List<IPresenterItemSegment> FindSegments(IList<IPresenterItemSegment> segments, IKeywordList kw)
        {
            List<IPresenterItemSegment> matchingSegments = new List<IPresenterItemSegment>();
            foreach (IPresenterItemSegment seg in segments)
            {
                foreach (Keyword keyword in seg.KeywordList)
                {
                    if (keyword.Equals(kw))
                    {
                        matchingSegments.Add(seg);
                        break;
                    }
                }
            }
            return matchingSegments;
        }
    }
}
