/*
 * Contract for producing web address strings from content references, player contexts and embed
 * codes; the two BuildContentContextWebUrl overloads differ only in whether a player context is
 * supplied.
 */
using Renmevik.Library.Base;
using Renmevik.Library.Common;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Builds the web addresses of contents and of the current context.
    /// </summary>
    public interface IWebUrlBuilder
    {
        string BuildContentReferenceWebUrl(DCPReference contentReference);

        string BuildContentContextWebUrl();

        string BuildContentContextWebUrl(IPlayerContext playerContext);

        /// <summary>
        /// Returns a string instead of changing url in place, because C# strings are immutable.
        /// </summary>
        string AppendContentContextUrlBookmark(string url, IPlayerContext playerContext);

        string ReplaceContentRefUrlQueryParam(string url, DCPReference oldContentRef, DCPReference newContentRef);

        string BuildEmbedPreviewUrl(string embedCodeIdentifier, int width, int height);
    }
}
