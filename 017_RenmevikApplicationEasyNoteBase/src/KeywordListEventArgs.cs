using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// Handler for events that pass a keyword list.
  /// </summary>
  public delegate void KeywordListEventHandler(object sender, KeywordListEventArgs e);

  /// <summary>
  /// Carries the keyword list that was added or removed.
  /// </summary>
  public class KeywordListEventArgs : System.EventArgs
  {
    public KeywordListEventArgs(IKeywordListList keywordList)
    {
      this.KeywordList = keywordList;
    }

    public IKeywordListList KeywordList
    {
      get;
      private set;
    }
  }
}
