/*
 * Declares an internal parameter class that holds no data and whose constructor does nothing.
 */
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.Library.Base;

namespace Renmevik.Application.EasyNote.Base.Implementations
{
  internal class LexiconEntryEditorModeParams
  {
    public LexiconEntryEditorModeParams()
    {
    }
  }
}
