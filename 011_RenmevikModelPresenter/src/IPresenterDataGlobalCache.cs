using Renmevik.Library.Base;
using System.Collections.Generic;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Global cache of presenter items
    /// </summary>
    public interface IPresenterDataGlobalCache
    {
        /// <summary>
        /// Item events describe changes in the cached tree; the match events below cover match
        /// lists.
        /// </summary>
        event PresenterItemAddedHandler PresenterItemAdded;
        event PresenterItemRemovedHandler PresenterItemRemoved;
        event PresenterItemUpdatedHandler PresenterItemUpdated;
        event PresenterItemMovedHandler PresenterItemMoved;
        event PresenterItemPropertiesUpdatedHandler PresenterItemPropertiesUpdated;

        event PresenterItemMatchAddedHandler PresenterItemMatchAdded;
        event PresenterItemMatchRemovedHandler PresenterItemMatchRemoved;
        event PresenterItemMatchMovedToHandler PresenterItemMatchMovedTo;

        /// <summary>
        /// Returns only an item already in the cache; it never creates one.
        /// </summary>
        IPresenterItem FindPresenterItem(DCPReference contentReference);
        /// <summary>
        /// Returns the cached item for the reference, or creates and caches one.
        /// </summary>
        IPresenterItem FindOrCreatePresenterItem(DCPReference contentReference);
        /// <summary>
        /// The item context is passed on to the creation of a new item.
        /// </summary>
        IPresenterItem FindOrCreatePresenterItem(DCPReference contentReference, object itemContext);
        /// <summary>
        /// 1- throws an exception if a presenteritem with same contentreference won't be found in the upper part
        /// of the tree
        /// 2- throws an exception if any presenteritem with same contentreference already exists
        /// </summary>
        /// <param name="presenterItem"></param>
        void AddPresenterItemAndCreateParentsIfRequired(IPresenterItem presenterItem);

        /// <summary>
        /// When updateDB is true the change is also written to the server.
        /// </summary>
        void AddPresenterItem(IPresenterItem presenterItem, bool updateDB);
        void RemovePresenterItem(IPresenterItem presenterItem, bool updateDB);
        /// <summary>
        /// Removes from the cache only; the result tells whether the item was there.
        /// </summary>
        bool RemovePresenterItem(IPresenterItem presenterItem);

        void RemovePresenterItemMatchList(IEnumerable<IPresenterItemMatch> presenterItemMatchList);
        /// <summary>
        /// Records the collection as an owner of every match in the list.
        /// </summary>
        void AddPresenterItemMatchListOwnerCollection(IEnumerable<IPresenterItemMatch> presenterItemMatchList, DCPReference collectionReference);

        /// <summary>
        /// The flags select which cached data is marked stale.
        /// </summary>
        void InvalidateData(PresenterItemInvalidateEnum invalidateFlags);

        /// <summary>
        /// Walks every cached item with the given visitor.
        /// </summary>
        void VisitTree(IPresenterItemVisitor visitor);
    }
}
