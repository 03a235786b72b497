using System.ComponentModel;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the access to a channel to fetch channel related properties.
    /// </summary>
    public interface IChannelManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the id of the reference channel.
        /// </summary>
        long ChannelId { get; }

        /// <summary>
        /// Gets the status of the channel (i.e. the roles of the logged account).
        /// </summary>
        ChannelStatus ChannelStatus { get; }

        /// <summary>
        /// Resets all contents ('Reference' proprety and 'ChannelStatus').
        /// </summary>
        void Reset();

        /// <summary>
        /// Starts a request to create a new collection inside the reference channel.
        /// </summary>
        /// <param name="collectionInfo">The create collection info.</param>
        void CreateCollection(CreateCollectionRequest collectionInfo);

        /// <summary>
        /// Starts a request to create a personal channel to grant access to the user account.
        /// </summary>
        void CreatePersonalAccess(CreatePersonalAccessRequest personalAccessInfo);

        /// <summary>
        /// Event raised when the collection creation process completes successfully.
        /// </summary>
        event CollectionCreationCompletedHandler CollectionCreationCompleted;

        /// <summary>
        /// Event raised when the collection creation process has failed.
        /// </summary>
        event CollectionCreationFailedHandler CollectionCreationFailed;

        /// <summary>
        /// Event raised when the personal access process is completed.
        /// </summary>
        event PersonalAccessCreationCompletedHandler PersonalAccessCreationCompleted;

        /// <summary>
        /// Event raised when the personal access process has failed.
        /// </summary>
        event PersonalAccessCreationFailedHandler PersonalAccessCreationFailed;

        /// <summary>
        /// Event raised when the channel status has been retrieved.
        /// </summary>
        event ChannelStatusRetrieveCompletedHandler ChannelStatusRetrieveCompleted;

        /// <summary>
        /// Event raised when the channel status retrieval fails.
        /// </summary>
        event ChannelStatusRetrieveFailedHandler ChannelStatusRetrieveFailed;        
    }
}
