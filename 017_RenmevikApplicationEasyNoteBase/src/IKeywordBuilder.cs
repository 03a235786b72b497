/*
 * Declares turning a tagging button into a keyword list list.
 */
namespace Renmevik.Application.EasyNote.Base
{
  public interface IKeywordBuilder
  {
    Library.IKeywordListList ToKeywordList(Model.Tagging.TaggingButton taggingButton);
  }
}
