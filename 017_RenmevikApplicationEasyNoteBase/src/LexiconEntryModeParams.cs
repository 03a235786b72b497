using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// Carries everything the lexicon entry editing, picker and creation modes need.
    /// </summary>
    public struct LexiconEntryModeParams
  {
    public IPresenterItemTaggingTemplate TaggingTemplate;
    /// <summary>
    /// Index of the panel that holds the tool.
    /// </summary>
    public int PanelIndex;
    /// <summary>
    /// Tool containing the entry that is to be edited, may be contained in ParentTool.
    /// </summary>
    public ITaggingTool Tool;
    /// <summary>
    /// Parent tool if the specified tool is a sub-tool. May be null.
    /// </summary>
    public ITaggingTool ParentTool;
    public Lexicon Lexicon;
    public bool IsNew;
    /// <summary>
    /// Keywords of the current document.
    /// </summary>
    public KeywordList DocumentKeywords;
    public LexiconEntry LexiconEntry;
  }
}
