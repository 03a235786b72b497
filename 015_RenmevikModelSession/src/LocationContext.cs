namespace Renmevik.Model.Session
{
    /// <summary>
    /// Where the user currently is: channel and collection (0 = none).
    /// </summary>
    public class LocationContext
    {
        public LocationContext(long channelId, long collectionId)
        {
            this.ChannelId = channelId;
            this.CollectionId = collectionId;
        }

        public long ChannelId { get; private set; }

        public long CollectionId { get; private set; }
    }
}
