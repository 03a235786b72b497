using System.Collections.Generic;

using Renmevik.LibraryCore.WebServices;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the retrieval of the channel list of a product.
    /// </summary>
    /// <param name="channelInfoList">The channel info list.</param>
    public delegate void ChannelListForProductRetrievedHandler(IEnumerable<MDContentPoolInfo> channelInfoList);
}
