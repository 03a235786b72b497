using Renmevik.Library.Base;

namespace Renmevik.Library.Common
{
    /// <summary>
    /// What the player shows.
    /// </summary>
    public interface IPlayerContext
    {
        DCPReference PlayerContentReference { get; set; }
    }
}
