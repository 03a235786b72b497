/*
 * Declares a segment count lookup for a keyword list, and a button's label and image resource.
 */
using Renmevik.Library;

namespace Renmevik.Application.EasyNote.Views
{
    public interface IStatsProvider
    {
        int GetSegmentCount(IKeywordListList kwl);
    }

    public interface IButtonTemplateViewModel
    {
        string Label { get; }
        int ImageResource { get; }
    }
}
