#region Using directives


using Renmevik.Library.Base;
using Renmevik.Library.Web;

using Renmevik.Model.Drawing;
using Renmevik.Model.Session;
using Renmevik.Model.Tagging;


#endregion

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Required definition for a class that manage synchronization information for a presenter item
    /// </summary>
    public interface IPresenterItemSynchronization
    {
        /// <summary>
        /// Identifier on the remote side, kept apart from any local id.
        /// </summary>
        long RemoteDBId
        {
            get;
        }

        long RemoteChannelId
        {
            get;
        }

        bool IsInSyncCollection
        {
            get;
        }

        bool HasBeenSynchronized
        {
            get;
        }

        /// <summary>
        /// Reference to the remote copy of the content, read-only from this interface.
        /// </summary>
        DCPReference RemoteContentReference
        {
            get;
        }
    }
}
