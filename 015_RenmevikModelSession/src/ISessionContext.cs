using System.Globalization;

using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Hands out the managers of one session.
    /// </summary>
    public interface ISessionContext
    {
        ISessionManager SessionManager { get; }

        IAccountManager AccountManager { get; }

        INavigationManager NavigationManager { get; }

        ILocationManager SessionLocationManager { get; }

        IMediaManager MediaManager { get; }

        ILibraryDataRetrieverFactory LibraryDataRetrieverFactory { get; }

        IFreezeManager FreezeManager { get; }

        IFilterManager FilterManager { get; }

        SearchContext SearchContext { get; }

        /// <summary>
        /// True when the content listed is documents rather than segments.
        /// </summary>
        bool DocumentIsTarget { get; }

        bool IsWeb { get; }

        bool IsEmbedded { get; }

        CultureInfo UICulture { get; }
    }
}
