/*
 * Keeps segment and keyword counts for one match document, both for the whole document and for
 * each of its scenes, and turns them into bar-graph rows. The constructor stores the document and
 * the tagging panel and calls Update, which collects keyword groups from the panel's buttons and
 * then rebuilds every count from the document's scene list. After that, the Add and Remove methods
 * keep both levels in step as scenes, segments and keywords change. CreateBarGraph reads two
 * StatsEntry objects, such as a scene's and the document's, and lays them out as rows grouped by
 * category.
 */
using System.Collections.Generic;
using Renmevik.Control.Presenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.Library.Base;
using Renmevik.Library;
using Renmevik.Common;

namespace Renmevik.Application.EasyNote.Base
{
  public class StatsBuilder
  {
    /// <summary>
    /// Update runs here, so the counts already reflect the document when construction ends; a null
    /// document or panel just leaves them empty.
    /// </summary>
    public StatsBuilder (IPresenterItemMatch document, ITaggingPanel taggingPanel)
    {
      m_taggingPanel = taggingPanel;
      m_document = document;

      Update ();
    }

    /// <summary>
    /// Rebuilds the button keyword groups and then every count from scratch. Call it again after
    /// the panel's buttons change, because the Add methods only test segments against the groups
    /// found by the last Update.
    /// </summary>
    public void Update ()
    {
      m_buttonKeywords.Clear ();
      if (m_taggingPanel != null) {
        int panelsCount = m_taggingPanel.PanelCount;
        for (int i = 0; i < panelsCount; ++i) {
          foreach (ITaggingTool tool in m_taggingPanel.GetPanel (i)) {
            if (tool is TaggingButton) {
              TaggingButton button = tool as TaggingButton;
              
              // A button with a dynamic lexicon entry uses that entry in place of its fixed one.
              // Sorting the group gives a fixed order to the HasKeyword checks below.
              IKeywordListList keywordList = TaggingViewModel.ToKeywordList (m_taggingPanel, button.SchemaRef, button.DynamicLexiconEntry != null ? button.DynamicLexiconEntry : button.LexiconEntry, button.Category);
              keywordList.Sort ();
              // Looks for a stored group whose keywords all appear in the new group. For example,
              // if {A} is stored, a button giving {A, B} matches it and is not added, while a
              // button giving {C} is added. A stored group with no keywords never matches, because
              // contains stays false.
              int index = m_buttonKeywords.FindIndex (kwl =>
              {
                bool contains = false;
                foreach (IKeywordList kw in kwl)
                {
                  contains = StatsEntry.HasKeyword (keywordList, kw);
                  if (!contains)
                    break;
                }
                return contains;
              });
              if (index == -1)
                m_buttonKeywords.Add (keywordList);
            }
          }
        }
      }

      BuildStats ();
    }

    #region OtherInfo
    public ITaggingPanel TaggingPanel
    {
      get { return m_taggingPanel; }
    }
    #endregion

    #region Stats
    /// <summary>
    /// Throws when the scene belongs to another document. A scene with a null segment list adds
    /// nothing. A segment counts toward a button group only when it has every keyword of that
    /// group.
    /// </summary>
    public void AddScene (IPresenterItemScene scene)
    {
      if (scene != null && scene.ParentDocument != m_document)
        throw new System.InvalidOperationException ();

      if (scene != null && scene.SegmentList != null)
      {
        StatsEntry sceneStats;
        if (!m_sceneStats.TryGetValue (scene, out sceneStats))
        {
          sceneStats = new StatsEntry ();
          m_sceneStats.Add (scene, sceneStats);
        }

        foreach (IPresenterItemSegment segment in scene.SegmentList)
        {
          sceneStats.AddSegment (segment);
          m_stats.AddSegment (segment);

          foreach (IKeywordListList kwl in m_buttonKeywords)
          {
            // When the group is empty, contains stays false, so empty groups are never counted.
            bool contains = false;
            foreach (IKeywordList kw in kwl)
            {
              contains = StatsEntry.HasKeyword (segment.KeywordList, kw);
              if (!contains)
                break;
            }

            if (contains)
            {
              sceneStats.AddKeywordList (kwl);
              m_stats.AddKeywordList (kwl);
            }
          }
        }
      }
    }

    /// <summary>
    /// Only the document totals are decremented here. The scene's own entry is then dropped whole,
    /// so its counts are not taken down one by one.
    /// </summary>
    public void RemoveScene (IPresenterItemScene scene)
    {
      if (scene != null && scene.ParentDocument != m_document)
        throw new System.InvalidOperationException ();

      if (scene != null && scene.SegmentList != null)
      {
        foreach (IPresenterItemSegment segment in scene.SegmentList)
        {
          m_stats.RemoveSegment (segment);

          // Takes back the button-group counts AddScene gave the segment.
          foreach (IKeywordListList kwl in m_buttonKeywords)
          {
            bool contains = false;
            foreach (IKeywordList kw in kwl)
            {
              contains = StatsEntry.HasKeyword (segment.KeywordList, kw);
              if (!contains)
                break;
            }

            if (contains)
              m_stats.RemoveKeywordList (kwl);
          }
        }

        if (m_sceneStats.ContainsKey (scene))
          m_sceneStats.Remove (scene);
      }
    }

    /// <summary>
    /// Unlike AddScene, this method does not check the parent document. It creates the scene entry
    /// under the segment's ParentScene if that entry is missing.
    /// </summary>
    public void AddSegment (IPresenterItemSegment segment)
    {
      if (segment != null)
      {
        StatsEntry sceneStats;
        if (!m_sceneStats.TryGetValue (segment.ParentScene, out sceneStats))
        {
          sceneStats = new StatsEntry ();
          m_sceneStats.Add (segment.ParentScene, sceneStats);
        }

        sceneStats.AddSegment (segment);
        m_stats.AddSegment (segment);

        foreach (IKeywordListList kwl in m_buttonKeywords)
        {
          bool contains = false;
          foreach (IKeywordList kw in kwl)
          {
            contains = StatsEntry.HasKeyword (segment.KeywordList, kw);
            if (!contains)
              break;
          }

          if (contains)
          {
            sceneStats.AddKeywordList (kwl);
            m_stats.AddKeywordList (kwl);
          }
        }
      }
    }

    /// <summary>
    /// The parent scene is passed in separately rather than read from the segment. When no entry
    /// exists for that scene, TryGetValue leaves sceneStats null, so only the document totals
    /// change.
    /// </summary>
    public void RemoveSegment (IPresenterItemScene parentScene, IPresenterItemSegment segment)
    {
      if (segment != null)
      {

        StatsEntry sceneStats;
        if (m_sceneStats.TryGetValue (parentScene, out sceneStats))
          sceneStats.RemoveSegment (segment);
        m_stats.RemoveSegment (segment);
        foreach (IKeywordListList kwl in m_buttonKeywords)
        {
          bool contains = false;
          foreach (IKeywordList kw in kwl)
          {
            contains = StatsEntry.HasKeyword (segment.KeywordList, kw);
            if (!contains)
              break;
          }

          if (contains)
          {
            if (sceneStats != null)
              sceneStats.RemoveKeywordList (kwl);
            m_stats.RemoveKeywordList (kwl);
          }
        }
      }
    }

    /// <summary>
    /// With a null segment, only the document totals change, so the scene totals will not match
    /// them.
    /// </summary>
    public void AddKeywordList (IPresenterItemSegment segment, IKeywordListList kwl)
    {
      if (segment != null)
      {
        StatsEntry sceneStats;
        if (!m_sceneStats.TryGetValue (segment.ParentScene, out sceneStats))
        {
          sceneStats = new StatsEntry ();
          m_sceneStats.Add (segment.ParentScene, sceneStats);
        }

        sceneStats.AddKeywordList (kwl);
      }

      m_stats.AddKeywordList (kwl);
    }

    /// <summary>
    /// A scene entry that is missing is skipped quietly; the document count is still decremented.
    /// </summary>
    public void RemoveKeywordList (IPresenterItemSegment segment, IKeywordListList kwl)
    {
      StatsEntry sceneStats;
      if (segment != null && m_sceneStats.TryGetValue (segment.ParentScene, out sceneStats))
      {
        sceneStats.RemoveKeywordList (kwl);
      }

      m_stats.RemoveKeywordList (kwl);
    }

    /// <summary>
    /// Works the same way as AddKeywordList, but for a single keyword: a null segment updates only
    /// the document totals.
    /// </summary>
    public void AddKeyword (IPresenterItemSegment segment, IKeywordList kw)
    {
      if (segment != null)
      {
        StatsEntry sceneStats;
        if (!m_sceneStats.TryGetValue (segment.ParentScene, out sceneStats))
        {
          sceneStats = new StatsEntry ();
          m_sceneStats.Add (segment.ParentScene, sceneStats);
        }

        sceneStats.AddKeyword (kw);
      }

      m_stats.AddKeyword (kw);
    }

    public void RemoveKeyword (IPresenterItemSegment segment, IKeywordList kw)
    {
      StatsEntry sceneStats;
      if (segment != null && m_sceneStats.TryGetValue (segment.ParentScene, out sceneStats))
      {
        sceneStats.RemoveKeyword (kw);
      }

      m_stats.RemoveKeyword (kw);
    }

    /// <summary>
    /// Returns the number of document segments that hold all of the group's keywords, or 0 when the
    /// group was never counted.
    /// </summary>
    public int GetSegmentCount (IKeywordListList kwl)
    {
      DataEntry value;
      if (m_stats.LookupKeywordList (kwl, out value))
        return value.Count;

      return 0;
    }

    /// <summary>
    /// An unknown scene and an unknown group both give 0.
    /// </summary>
    public int GetSceneSegmentCount (IPresenterItemScene scene, IKeywordListList kwl)
    {
      StatsEntry stats;
      if (m_sceneStats.TryGetValue (scene, out stats))
      {
        DataEntry value;
        if (stats.LookupKeywordList (kwl, out value))
          return value.Count;

        return 0;
      }

      return 0;
    }

    public StatsEntry DocumentStats
    {
      get { return m_stats; }
    }

    /// <summary>
    /// For an unknown scene this returns a new empty entry that is not stored, so changes made to
    /// it are lost.
    /// </summary>
    public StatsEntry GetSceneStats (IPresenterItemScene scene)
    {
      StatsEntry sceneStats;
      if (m_sceneStats.TryGetValue (scene, out sceneStats))
        return sceneStats;

      return new StatsEntry ();
    }

    /// <summary>
    /// totalStats decides which categories and keywords can appear; stats decides which of them do.
    /// Each category gets one bold header row plus one row for each keyword that also has a count
    /// in stats. Favourite keywords are left out.
    /// </summary>
    public Dictionary<string, List<BarGraphEntry>> CreateBarGraph (StatsEntry stats, StatsEntry totalStats)
    {
      if (stats == null)
        return null;

      if (totalStats == null)
        return null;

      Dictionary<string, List<BarGraphEntry>> barGraph = new Dictionary<string, List<BarGraphEntry>> ();

      int rowCount = 0;
      foreach (KeyValuePair<string, int> categoryCount in totalStats.KeywordCategoryCount)
      {
        bool hasAddedCategory = false;
        List<BarGraphEntry> graphList = new List<BarGraphEntry> ();
        foreach (KeyValuePair<IKeywordList, int> keywordCount in totalStats.KeywordCount)
        {
          // A keyword belongs to the current category when its First part equals the category
          // name.
          if (!PISegmentViewModel.IsFavoriteKeyword ((Keyword) keywordCount.Key) && keywordCount.Key.First == categoryCount.Key)
          {
            // Each keyword row takes the colour of the first button template whose category
            // matches. If TryParse fails, it sets tag back to its default value. Without a panel,
            // every row uses ColorTag.C.
            ColorTag tag = 0;
            if (m_taggingPanel != null)
            {
              foreach (var template in m_taggingPanel.ButtonTemplates)
              {
                if (template.Category == categoryCount.Key)
                {
                  System.Enum.TryParse<ColorTag> (template.ColorTag, out tag);
                  break;
                }
              }
            }
            else
              tag = ColorTag.C;

            int value = 0;
            if (stats.KeywordCount.TryGetValue (keywordCount.Key, out value))
            {
              // The header goes in before the first keyword that has a count in stats. It is
              // skipped when stats has no count for the category itself, but hasAddedCategory is
              // set either way, so the header is not tried again.
              if (!hasAddedCategory)
              {
                int countValue = 0;
                if (stats.KeywordCategoryCount.TryGetValue (categoryCount.Key, out countValue))
                {
                  graphList.Add (new BarGraphEntry ()
                  {
                    Label = categoryCount.Key,
                    Count = categoryCount.Value,
                    Count2 = countValue,
                    Range = categoryCount.Value,
                    Color = Style.GetDarkColor (tag),
                    IsBold = true
                  });
                }
                rowCount++;
                hasAddedCategory = true;
              }
              {
                // Example: the total has category Shot = 10 and keywords Goal = 6 and Miss = 4,
                // while stats has Shot = 2 and Goal = 2. The rows are then a header (Count 10,
                // Count2 2, Range 10) and Goal (Count 6, Count2 2, Range 10). Miss gets no row
                // because stats has no count for it.
                graphList.Add (new BarGraphEntry ()
                {
                  Label = keywordCount.Key.Second,
                  Count = keywordCount.Value,
                  Count2 = value,
                  Range = categoryCount.Value,
                  Color = Style.GetStandardColor (tag),
                  IsBold = false,
                  Keyword = keywordCount.Key
                });
              }
            }
            rowCount++;
          }
        }
        if( graphList.Count  > 0)
        { 
          // Puts the header first and then orders keyword rows by Count2, largest first. List.Sort
          // is not stable, so rows with equal Count2 may come out in any order.
          graphList.Sort( (t1, t2)=>
          {
            if (t1.IsBold && !t2.IsBold)
              return -1;

            if (!t1.IsBold && t2.IsBold)
              return 1;

            if (t1.Count2 == t2.Count2)
              return 0;

            if (t1.Count2 < t2.Count2)
              return 1;
            
            return -1;
          });
          // A category whose keywords have no counts in stats gets no entry in the result.
          barGraph.Add(categoryCount.Key, graphList);
        }
      }
      return barGraph;
    }

    #endregion


    #region LocalFunction

    /// <summary>
    /// Clears both levels before rebuilding, so scenes are not counted twice when Update runs
    /// again.
    /// </summary>
    private void BuildStats ()
    {
      m_stats.Clear ();
      m_sceneStats.Clear ();


      if (m_document != null && m_document.SceneList != null)
      {
        foreach (IPresenterItemScene scene in m_document.SceneList)
          this.AddScene (scene);
      }
    }

    #endregion

    /// <summary>
    /// Holds the per-scene counts, keyed by scene; the AddSegment, AddKeywordList and AddKeyword
    /// methods fill it on demand.
    /// </summary>
    private Dictionary<IPresenterItemScene, StatsEntry> m_sceneStats = new Dictionary<IPresenterItemScene, StatsEntry> ();
    private StatsEntry m_stats = new StatsEntry ();


    /// <summary>
    /// Keyword groups taken from the panel's buttons, filled by Update and then tested against
    /// every segment that is added or removed.
    /// </summary>
    private List<IKeywordListList > m_buttonKeywords = new List<IKeywordListList> ();

    private IPresenterItemMatch m_document;
    private ITaggingPanel m_taggingPanel;

    private static ColorTag[] colors;
  }
}
