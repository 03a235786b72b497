namespace Renmevik.Library.Common
{
    /// <summary>
    /// The account pages of the web site a link can lead to.
    /// </summary>
    public enum PermaLinkTarget
    {
        AddSubscription,
        Renew,
        Trial
    }
}
