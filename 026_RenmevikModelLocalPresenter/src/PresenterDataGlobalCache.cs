/*
 * Holds the in-memory items of the device-side model in one dictionary keyed by reference, and
 * raises the events view models listen to when items are added, removed, moved or updated. Items
 * come in through FindOrCreatePresenterItem, which asks the item factory for a missing notebook or
 * template, or through AddPresenterItem, which first gives a temporary notebook or template an id
 * from the store. Both paths end in NotifyPresenterItemAdded, which re-keys the item and all its
 * descendants. Removal either goes to the item's parent or drops the item and, for a notebook,
 * every reference under it, and can delete its stored data. Every bulk method that takes platform
 * records throws NotSupportedException, except the tagging template list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.PresenterCommon;

namespace Renmevik.Model.LocalPresenter
{
    /// <summary>
    /// The items in memory, one per reference. Items enter when their parent adds them or when the
    /// cache creates or adds them, and leave when removed; the events tell the view models.
    /// </summary>
    public class PresenterDataGlobalCache : ICommonPresenterDataGlobalCache
    {
        private const string NotKeptLocally = "Platform records are not kept on the device.";

        /// <summary>
        /// Each key is a copy of an item's reference as it was when last registered. A notebook's
        /// scenes and segments have their own entries, while playlist sections and sectors never
        /// do.
        /// </summary>
        private Dictionary<DCPReference, IPresenterItem> m_items = new Dictionary<DCPReference, IPresenterItem>();
        private LocalStore m_store;
        private ICommonPresenterItemFactory m_presenterItemFactory;

        public PresenterDataGlobalCache(LocalStore store, ICommonPresenterItemFactory presenterItemFactory)
        {
            m_store = store;
            m_presenterItemFactory = presenterItemFactory;
        }

        public event PresenterItemAddedHandler PresenterItemAdded;
        public event PresenterItemRemovedHandler PresenterItemRemoved;
        public event PresenterItemUpdatedHandler PresenterItemUpdated;
        public event PresenterItemMovedHandler PresenterItemMoved;
        public event PresenterItemPropertiesUpdatedHandler PresenterItemPropertiesUpdated;
        public event PresenterItemMatchAddedHandler PresenterItemMatchAdded;
        public event PresenterItemMatchRemovedHandler PresenterItemMatchRemoved;
        public event PresenterItemMatchMovedToHandler PresenterItemMatchMovedTo;

        /// <summary>
        /// Only looks up: returns null when no entry has that reference, and never creates or loads
        /// anything.
        /// </summary>
        public IPresenterItem FindPresenterItem(DCPReference contentReference)
        {
            IPresenterItem item;
            m_items.TryGetValue(contentReference, out item);
            return item;
        }

        public IPresenterItem FindOrCreatePresenterItem(DCPReference contentReference)
        {
            return FindOrCreatePresenterItem(contentReference, null);
        }

        public IPresenterItem FindOrCreatePresenterItem(DCPReference contentReference, object itemContext)
        {
            IPresenterItem item = FindPresenterItem(contentReference);
            // A missing reference with no notebook id that is not a template names a channel or
            // collection, so null is returned instead of asking the factory, which would throw for
            // it. Example: a reference with only pool and collection ids gives null, while one
            // with notebook id 5 gives a new notebook.
            if (item == null && contentReference.MatchId == 0 && !contentReference.IsTaggingTemplate)
            {
                return null; // channels and collections are not kept on the device
            }
            if (item == null)
            {
                // The new item gets an extension whenever the factory has an extension factory,
                // and is then registered and announced like any added item. The factory shown
                // ignores the context passed here.
                item = m_presenterItemFactory.CreatePresenterItem(contentReference, true, itemContext);
                NotifyPresenterItemAdded(item);
            }
            return item;
        }

        /// <summary>
        /// Only registers and announces the item without writing it; no parents are created, and
        /// scenes and segments make it throw as in AddPresenterItem.
        /// </summary>
        public void AddPresenterItemAndCreateParentsIfRequired(IPresenterItem presenterItem)
        {
            AddPresenterItem(presenterItem, false);
        }

        /// <summary>
        /// A temporary notebook or template gets its id here; with updateDB it is written at once.
        /// </summary>
        public void AddPresenterItem(IPresenterItem presenterItem, bool updateDB)
        {
            PIMatch match = presenterItem as PIMatch;
            PITaggingTemplate template = presenterItem as PITaggingTemplate;
            // Because of this chain, a notebook or template that already has an id keeps it and
            // goes straight to registration; only an item that is neither throws.
            if (match != null && match.Id == 0)
            {
                match.AssignId(m_store.NewMatchId());
            }
            else if (template != null && template.Id == 0)
            {
                template.AssignId(m_store.NewTemplateId());
            }
            else if (match == null && template == null)
            {
                throw new NotSupportedException("Scenes and segments are added to their parent.");
            }
            NotifyPresenterItemAdded(presenterItem);
            // With updateDB the item writes itself with the all-notebook-properties flag, whether
            // it is a notebook or a template. The item must implement IPresenterItemPersist or the
            // cast throws.
            if (updateDB)
            {
                ((IPresenterItemPersist)presenterItem).UpdateDB(PresenterItemPropertyEnum.MatchAll);
            }
        }

        public void RemovePresenterItem(IPresenterItem presenterItem, bool updateDB)
        {
            // An item with a parent is handed to that parent's RemoveChild with the same updateDB,
            // and nothing else here runs for it.
            if (presenterItem.Parent != null)
            {
                presenterItem.Parent.RemoveChild(presenterItem, updateDB);
                return;
            }
            // The removal event goes out, with index -1, only when the item's reference is a key,
            // so an unkeyed top-level item raises nothing.
            if (m_items.ContainsKey(presenterItem.ContentReference))
            {
                NotifyPresenterItemRemoved(presenterItem, -1);
            }
            // Stored data is deleted even when the item was not in the cache: a notebook by its
            // id, a template by its files directory. Other item types are left alone on disk.
            if (updateDB)
            {
                if (presenterItem is PIMatch)
                {
                    m_store.DeleteMatch(presenterItem.Id);
                }
                else if (presenterItem is PITaggingTemplate)
                {
                    m_store.DeleteTemplate(((PITaggingTemplate)presenterItem).FilesDirectory);
                }
            }
        }

        public bool RemovePresenterItem(IPresenterItem presenterItem)
        {
            // Reports whether the reference was a key before removal and never deletes stored
            // data. For an item with a parent, the answer reflects the dictionary before the
            // parent acted.
            bool found = m_items.ContainsKey(presenterItem.ContentReference);
            RemovePresenterItem(presenterItem, false);
            return found;
        }

        public void RemovePresenterItemMatchList(IEnumerable<IPresenterItemMatch> presenterItemMatchList)
        {
            // A snapshot is taken so that each removal, which also deletes the notebook's stored
            // data, cannot disturb enumeration if the sequence is built from the cache.
            foreach (IPresenterItemMatch match in presenterItemMatchList.ToList())
            {
                RemovePresenterItem(match, true);
            }
        }

        public void AddPresenterItemMatchListOwnerCollection(IEnumerable<IPresenterItemMatch> presenterItemMatchList, DCPReference collectionReference)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
            // Walks a snapshot of the values, so an item may change the cache while it is called.
            // Each registered scene and segment has its own entry and is reached directly, not
            // only through its parent; VisitTree works the same way.
            foreach (IPresenterItem item in m_items.Values.ToList())
            {
                item.InvalidateData(invalidateFlags);
            }
        }

        public void VisitTree(IPresenterItemVisitor visitor)
        {
            foreach (IPresenterItem item in m_items.Values.ToList())
            {
                visitor.Visit(item);
            }
        }

        public IPresenterItem UpdateOrCreatePresenterItem(ContentBase contentBase)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPresenterItemMatch> UpdateOrCreatePresenterItemMatchList(IEnumerable<MatchBasic> matchBasicList)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        /// <summary>
        /// The templates of a channel the platform lists, each the item of its reference.
        /// </summary>
        public IEnumerable<IPresenterItemTaggingTemplate> UpdateOrCreatePresenterItemTaggingTemplateList(IEnumerable<TaggingTemplateBasic> templateBasicList)
        {
            // Each record is resolved to the template item of its reference, created if missing,
            // and refreshed from the record. The list keeps input order, and a repeated reference
            // gives the same object twice. Each reference must name a template, since the result
            // is cast to PITaggingTemplate.
            List<IPresenterItemTaggingTemplate> templates = new List<IPresenterItemTaggingTemplate>();
            foreach (TaggingTemplateBasic templateBasic in templateBasicList)
            {
                PITaggingTemplate template = (PITaggingTemplate)FindOrCreatePresenterItem(templateBasic.Reference);
                template.Update(templateBasic);
                templates.Add(template);
            }
            return templates;
        }

        public IEnumerable<IPresenterItemCollection> UpdateOrCreatePresenterItemCollectionList(IEnumerable<CollectionBasic> collectionBasicList)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPresenterItemScene> UpdateOrCreatePresenterItemSceneList(IEnumerable<SceneBasic> sceneBasicList, long channelId, long collectionId, long matchId)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(IEnumerable<SegmentSearchInfo> segmentSearchInfoList, long channelId)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(IEnumerable<SegmentBasic> segmentBasicList, long channelId, long collectionId)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPresenterItemSegment> UpdateOrCreatePresenterItemSegmentList(List<SegmentBasic> segmentBasicList, List<DCPReference> dcpReferenceList)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        public IEnumerable<IPlaylistBase> UpdateOrCreatePresenterItemPlaylistList(IEnumerable<PlayListBasicInfo> playlistBasicInfos)
        {
            throw new NotSupportedException(NotKeptLocally);
        }

        /// <summary>
        /// Registers the item under its reference; playlist items, which wrap items already kept,
        /// are only announced.
        /// </summary>
        public void NotifyPresenterItemAdded(IPresenterItem presenterItem)
        {
            // Playlist sections and sectors wrap items that already have keys, so they are
            // announced but not registered, which keeps one entry per reference.
            if (!(presenterItem is IPlaylistSection || presenterItem is IPlaylistSector))
            {
                Register(presenterItem);
            }
            if (PresenterItemAdded != null)
            {
                PresenterItemAdded(presenterItem);
            }
            // A notebook raises both the general added event and the notebook event, in that
            // order.
            IPresenterItemMatch match = presenterItem as IPresenterItemMatch;
            if (match != null && PresenterItemMatchAdded != null)
            {
                PresenterItemMatchAdded(match);
            }
        }

        /// <summary>
        /// Keeps the item under its current reference, with its children: a notebook added after
        /// its scenes has given them new references.
        /// </summary>
        private void Register(IPresenterItem presenterItem)
        {
            // Any old keys of this item are dropped first, so an item whose reference changed,
            // such as a notebook that just got its id, leaves no stale entry behind. This scans
            // the whole dictionary for each item registered.
            foreach (DCPReference key in m_items.Where(entry => entry.Value == presenterItem).Select(entry => entry.Key).ToList())
            {
                m_items.Remove(key);
            }
            // The key is a new DCPReference built from the item's current reference, and it
            // replaces any other item kept under an equal reference.
            m_items[new DCPReference(presenterItem.ContentReference)] = presenterItem;
            // Recursion re-keys every descendant: a notebook registers its scenes, and each scene
            // registers its segments.
            for (int i = 0; i < presenterItem.GetChildCount(); i++)
            {
                Register(presenterItem.GetChild(i));
            }
        }

        /// <summary>
        /// Forgets the item and, for a notebook, its scenes and segments. Items the cache does not
        /// hold (playlist sections and sectors) leave it unchanged.
        /// </summary>
        public void NotifyPresenterItemRemoved(IPresenterItem presenterItem, int index)
        {
            DCPReference reference = presenterItem.ContentReference;
            // held decides whether the sweep also takes a notebook's descendants; an item not in
            // the cache has no entries, so nothing is removed for it.
            bool held = m_items.ContainsValue(presenterItem);
            // Example: removing a held notebook whose reference is the parent of its scenes' and
            // segments' references drops the notebook's key and all those child keys, while
            // removing a scene drops only the scene's own key.
            foreach (DCPReference key in m_items.Keys.Where(key => m_items[key] == presenterItem || (held && presenterItem is IPresenterItemMatch && reference.IsEqualOrParentOf(key))).ToList())
            {
                m_items.Remove(key);
            }
            // The events are raised even when nothing was held, with the index exactly as the
            // caller gave it.
            if (PresenterItemRemoved != null)
            {
                PresenterItemRemoved(presenterItem, index);
            }
            IPresenterItemMatch match = presenterItem as IPresenterItemMatch;
            if (match != null && PresenterItemMatchRemoved != null)
            {
                PresenterItemMatchRemoved(match, index);
            }
        }

        /// <summary>
        /// This and the remaining notify methods only raise their event when a handler is attached.
        /// They leave the dictionary untouched, so a moved or updated item keeps its key until it
        /// is registered again.
        /// </summary>
        public void NotifyPresenterItemUpdated(IPresenterItem presenterItem)
        {
            if (PresenterItemUpdated != null)
            {
                PresenterItemUpdated(presenterItem);
            }
        }

        public void NotifyPresenterItemMoved(IPresenterItem presenterItem, int oldIndex, int newIndex)
        {
            if (PresenterItemMoved != null)
            {
                PresenterItemMoved(presenterItem, oldIndex, newIndex);
            }
        }

        public void NotifyPresenterItemPropertiesUpdated(IPresenterItem presenterItem, Exception exception, string[] updatedPropeties)
        {
            if (PresenterItemPropertiesUpdated != null)
            {
                PresenterItemPropertiesUpdated(presenterItem, exception, updatedPropeties);
            }
        }

        public void NotifyPresenterItemMatchMovedTo(IPresenterItemMatch presenterItemMatch, IPresenterItemCollection fromCollection, IPresenterItemCollection toCollection)
        {
            if (PresenterItemMatchMovedTo != null)
            {
                PresenterItemMatchMovedTo(presenterItemMatch, fromCollection, toCollection);
            }
        }
    }
}
