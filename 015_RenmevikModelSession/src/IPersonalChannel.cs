using System.ComponentModel;

using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Access personal channel properties and perform operations.
    /// </summary>
    public interface IPersonalChannel : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the url of the channel html logo (32x24)
        /// </summary>
        string ChannelLogoUrl { get; }

        /// <summary>
        /// Gets a value indicating whether a personal channel exists or not.
        /// </summary>
        bool HasPersonalChannel { get; }

        /// <summary>
        /// Gets the channel id or -1 if they does not exist.
        /// </summary>
        long ChannelId { get; }

        /// <summary>
        /// Gets the channel name or <see langword="null"/> if they does not exist.
        /// </summary>
        string ChannelName { get; }

        /// <summary>
        /// Gets a value indicating whether the current user can create a channel or not.
        /// </summary>
        bool CanCreate { get; }

        /// <summary>
        /// Gets a value indicating whether a request to evaluate the personal channel information is in progress.
        /// </summary>
        bool IsRetrievingInfo { get; }

        /// <summary>
        /// Creates the channel.
        /// </summary>
        /// <param name="channelInfo">The channel info.
        /// </param>
        void Create(CreateChannelRequest channelInfo);        
        
        /// <summary>
        /// Event raised when the personal channel creation process completes successfully.
        /// </summary>
        event PersonalChannelCreationCompletedHandler PersonalChannelCreationCompleted;

        /// <summary>
        /// Event raised when the personal channel creation process has failed.
        /// </summary>
        event PersonalChannelCreationFailedHandler PersonalChannelCreationFailed;

        /// <summary>
        /// Event raised when the channel info retrieval fails.
        /// </summary>
        event ChannelInfoRetrievedFailedHandler ChannelInfoRetrievalFailed;
    }
}
