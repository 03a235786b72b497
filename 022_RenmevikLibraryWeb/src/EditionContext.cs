namespace Renmevik.Library.Web
{
    /// <summary>
    /// What a write call to the server needs: the user's token and the content edited.
    /// </summary>
    public class EditionContext
    {
        public string SecurityToken { get; set; }

        public int UserId { get; set; }

        public long ChannelId { get; set; }

        public long CollectionId { get; set; }

        public long MatchId { get; set; }

        public string ChannelName { get; set; }

        public string CollectionName { get; set; }

        public string MatchName { get; set; }
    }
}
