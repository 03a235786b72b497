/*
 * Exposes the static playlist item record held by its implementer.
 */
using Renmevik.Library.Base;

namespace Renmevik.Model.PresenterCommon
{
    public interface IStaticPlaylistItemBasicOwner
    {
        StaticPlaylistItemBasic StaticPlaylistItemBasic { get; }
    }
}
