using System.Collections.Generic;

using Renmevik.LibraryCore.WebServices;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of a channel list.
    /// </summary>
    /// <param name="channelInfoList">The channel info list.</param>
    public delegate void ChannelListRetrievedHandler(IEnumerable<ContentPoolShortInfo> channelInfoList);
}
