using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// The content a web link opens in the player.
    /// </summary>
    public class PlayerContext : IPlayerContext
    {
        public DCPReference PlayerContentReference { get; set; }
    }
}
