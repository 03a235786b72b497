namespace Renmevik.Library
{
    /// <summary>
    /// Synchronization state of the links between the collections and the documents of an account.
    /// </summary>
    public class CollDocLinkSynchInfoSet
    {
    }
}
