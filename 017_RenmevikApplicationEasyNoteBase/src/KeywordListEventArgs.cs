using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// Handler for events that pass a keyword list.
  /// </summary>
  public delegate void KeywordListEventHandler(object sender, KeywordListEventArgs e);
}
