#region

using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;

#endregion

namespace Renmevik.Model.PresenterCommon
{
    /// <summary>
    /// A base class for all type of presenterItem. 
    /// </summary>
    public abstract class PresenterItemBase : BindableObject
    {
        #region Fields

        /// <summary>
        /// Instance of property extension.
        /// </summary>
        protected IAggregatedObject m_extension;

        /// <summary>
        /// Reference to the Media or Collection or Match or Scene or Segment or Playlist in the database.
        /// </summary>
        protected DCPReference m_contentReference;

        /// <summary>
        /// Parent of presenterItem.
        /// </summary>
        protected IPresenterItem m_parent;

        /// <summary>
        /// Reference to presenter context containing this.
        /// </summary>
        protected IPresenterContext m_presenterContext;

        /// <summary>
        /// Define if the keyword list is being retrieved.
        /// </summary>
        private bool m_isRetrievingKeywordList;

        /// <summary>
        /// Result of the most recent data retrieval; replaced as a whole by each
        /// NotifyPresenterItemRetrieveCompleted call, so listeners see a new instance per
        /// completion.
        /// </summary>
        private PresenterItemPropertyState m_lastRetrieveState;
        /// <summary>
        /// Result of the most recent save; replaced as a whole by each
        /// NotifyPresenterItemUpdateCompleted call.
        /// </summary>
        private PresenterItemPropertyState m_lastUpdateState;

        #endregion

        #region Protected Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PresenterItemBase"/> class.
        /// </summary>
        protected PresenterItemBase()
        {
        }

        #endregion

        #region public properties

        public PresenterItemPropertyState LastRetrieveState
        {
            get { return m_lastRetrieveState; }
            private set
            {
                m_lastRetrieveState = value;
                RaisePropertyChanged("LastRetrieveState");
            }
        }

        public PresenterItemPropertyState LastUpdateState
        {
            get { return m_lastUpdateState; }
            private set
            {
                m_lastUpdateState = value;
                RaisePropertyChanged("LastUpdateState");
            }
        }

        public IPresenterContext PresenterContext
        {
            get { return m_presenterContext; }
            set { m_presenterContext = value; }
        }

        #endregion public properties

        #region IDeepCopiable Members

        /// <summary>
        /// Copies only the extension, as a clone, so source and target never share one aggregate.
        /// Parent, content reference and states are not copied here; derived types copy their own
        /// data.
        /// </summary>
        public virtual void DeepCopyTo(IPresenterItem target)
        {
            // Deep copy extension.
            if (m_extension != null)
            {
                target.Extension = m_extension.Clone();
            }
        }

        #endregion

        #region IPresenterItem Members

        #region Properties

        /// <summary>
        /// Parent of the current instance
        /// </summary>
        /// <value>
        /// The parent.
        /// </value>
        public virtual IPresenterItem Parent
        {
            get { return m_parent; }
            set
            {
                m_parent = value;
                RaisePropertyChanged("Parent");
            }
        }

        /// <summary>
        /// Get/SetExtension of the item.
        /// </summary>
        public IAggregatedObject Extension
        {
            // The extension is told its owner through InitAggregate; a previous extension is
            // always detached with InitAggregate(null) before it is dropped.
            get { return m_extension; }
            set
            {
                //clear Extension 
                if (value == null)
                {
                    // Clearing raises no Extension change notice, unlike assigning a new instance.
                    if (m_extension != null)
                    {
                        m_extension.InitAggregate(null);
                    }
                    m_extension = null;
                    return;
                }

                //set extension only if a different instance
                if (m_extension != value)
                {
                    if (m_extension != null)
                    {
                        m_extension.InitAggregate(null);
                    }
                    m_extension = value;
                    // Attach happens after the field is set, so the extension sees this item
                    // already holding it.
                    m_extension.InitAggregate(this);
                    RaisePropertyChanged("Extension");
                }
            }
        }

        /// <summary>
        /// Reference to the Media or Collection or Match or Scene or Segment or Playlist in the database.
        /// </summary>
        public DCPReference ContentReference
        {
            get { return m_contentReference; }
            set
            {
                m_contentReference = value;
                RaisePropertyChanged("ContentReference");
            }
        }

        public virtual string WebUrl
        {
            get
            {
                // Base items have no web url; types that support one must override both accessors.
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Url of the print version of the current presenter item. The player component will generate
        /// this url based on the Playback settings of the print version.
        /// </summary>
        public virtual string PrintUrl
        {
            // Throws for every item type that does not override it.
            get { throw new PresenterModelException("PresenterItemBase.PrintUrl.get: only implemented for PIMatch"); }
        }

        public bool IsRetrievingData
        {
            get
            {
                // Items that do not implement IPresenterItemState are never reported as
                // retrieving.
                var state = this as IPresenterItemState;
                return (state != null && state.State == PresenterItemStateEnum.RetrievingData);
            }
        }

        public bool IsTemporary
        {
            get
            {
                // Items without IPresenterItemState are never reported as temporary.
                var state = this as IPresenterItemState;
                return (state != null && state.State == PresenterItemStateEnum.Temporary);
            }
        }

        public bool IsRetrievingKeywordList
        {
            get { return m_isRetrievingKeywordList; }
            protected set
            {
                m_isRetrievingKeywordList = value;
                RaisePropertyChanged("IsRetrievingKeywordList");
            }
        }

        /// <summary>
        /// Indicate if the presenter item can be modified by the user.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is editable; otherwise, <c>false</c>.
        /// </value>
        public virtual bool IsEditable
        {
            get { return false; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Event fired when an item is added to current instance of IPresenterItem.
        /// </summary>
        public event PresenterItemAddedHandler ChildAdded;

        /// <summary>
        /// Event fired when an item is removed from current instance of IPresenterItem.
        /// </summary>
        public event PresenterItemRemovedHandler ChildRemoved;

        /// <summary>
        /// Event fired when an item is moved in current instance of IPresenterItem.
        /// </summary>
        public event PresenterItemMovedHandler ChildMoved;

        #endregion

        #endregion

        /// <summary>
        /// Null for an item without a presenter context. The cast throws if the cache manager's
        /// cache is not an ICommonPresenterDataGlobalCache.
        /// </summary>
        protected ICommonPresenterDataGlobalCache CommonPresenterDataGlobalCache
        {
            get
            {
                if (m_presenterContext == null)
                {
                    return null;
                }
                return
                    (ICommonPresenterDataGlobalCache)m_presenterContext.GlobalCacheManager.PresenterDataGlobalCache;
            }
        }

        /// <summary>
        /// The shared cache is told first, then the ChildAdded listeners, so listeners can rely on
        /// the cache already knowing the item.
        /// </summary>
        protected void NotifyPresenterItemAdded(IPresenterItem presenterItem)
        {
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemAdded(presenterItem);
            }
            if (ChildAdded != null)
            {
                ChildAdded(presenterItem);
            }
        }

        /// <summary>
        /// Same as NotifyPresenterItemAdded but the shared cache is not told, for additions the
        /// cache must not record.
        /// </summary>
        protected void NotifyPresenterItemAddedNoCache(IPresenterItem presenterItem)
        {
            if (ChildAdded != null)
            {
                ChildAdded(presenterItem);
            }
        }

        /// <summary>
        /// index is the position the child held before removal.
        /// </summary>
        protected void NotifyPresenterItemRemoved(IPresenterItem presenterItem, int index)
        {
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemRemoved(presenterItem, index);
            }
            if (ChildRemoved != null)
            {
                ChildRemoved(presenterItem, index);
            }
        }

        /// <summary>
        /// Only the shared cache is told; there is no child-updated event for listeners.
        /// </summary>
        protected void NotifyPresenterItemUpdated(IPresenterItem presenterItem)
        {
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemUpdated(presenterItem);
            }
        }

        protected void NotifyPresenterItemMoved(IPresenterItem presenterItem, int oldIndex, int newIndex)
        {
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemMoved(presenterItem, oldIndex, newIndex);
            }
            if (ChildMoved != null)
            {
                ChildMoved(presenterItem, oldIndex, newIndex);
            }
        }

        /// <summary>
        /// Notify Retrieve Completed, fallback older SW
        /// </summary>
        /// <param name="presenterItem">IPresenterItem</param>
        /// <param name="exception">The exception catch during retrieve item, can be null</param>
        /// <param name="fakePropertyName">The Property Name having data has been retrieved.</param>
        protected void NotifyPresenterItemRetrieveCompleted(IPresenterItem presenterItem, Exception exception, string fakePropertyName)
        {
            // ContentReference must be set; this throws on a null reference even when the retrieve
            // succeeded.
            string contentPath = ContentReference.ToPathStringForm();
            string diagnostic = "PresenterItemRetrieveError (" + contentPath + ") ";
            string[] propertyList = null;
            if (fakePropertyName != null)
            {
                diagnostic += "fakeProperty=" + fakePropertyName;
                // A property name is wrapped as a one-item list; a null name leaves the list null,
                // which the state takes as all properties.
                propertyList = new[] { fakePropertyName };
            }

            // The wrapper exception exists only on failure, so a null exception in the state means
            // success.
            PresenterItemDataRetrieveException presenterItemDataRetrieveException = null;
            if (exception != null)
            {
                presenterItemDataRetrieveException = new PresenterItemDataRetrieveException(diagnostic,
                    propertyList,
                    exception);
            }
            // Unlike update completion, a retrieve completion is not forwarded to the shared
            // cache.
            LastRetrieveState = new PresenterItemPropertyState(presenterItemDataRetrieveException,
                propertyList);
        }

        /// <summary>
        /// Notify Retrieve Completed V 1.1, New Signature
        /// This is a non standard behavior, not unit tested, do not use
        /// </summary>
        /// <param name="presenterItem">IPresenterItem</param>
        /// <param name="propertyList">
        /// The Property List having data has been retrieved.
        /// Pass a null if all properties have been modified
        /// Pass an empty array to not specify any property list
        /// Pass a string array for specific properties
        /// </param>
        /// <param name="exception">The exception catch during retrieve item, can be null</param>
        protected void NotifyPresenterItemRetrieveCompleted(IPresenterItem presenterItem,
            Exception exception,
            string[] propertyList)
        {
            string contentPath = ContentReference.ToPathStringForm();
            string diagnostic = "PresenterItemRetrieveError (" + contentPath + ") ";
            if (propertyList != null)
            {
                // An empty list adds nothing to the diagnostic text.
                diagnostic += String.Join(",", propertyList);
            }

            PresenterItemDataRetrieveException presenterItemDataRetrieveException = null;
            if (exception != null)
            {
                presenterItemDataRetrieveException = new PresenterItemDataRetrieveException(diagnostic,
                    propertyList,
                    exception);
            }
            LastRetrieveState = new PresenterItemPropertyState(presenterItemDataRetrieveException,
                propertyList);
        }

        /// <summary>
        /// Same as the retrieve variant, but the outcome is also forwarded to the shared cache with
        /// the raw exception rather than the wrapper.
        /// </summary>
        protected void NotifyPresenterItemUpdateCompleted(IPresenterItem presenterItem, Exception exception, string fakePropertyName)
        {
            string contentPath = ContentReference.ToPathStringForm();
            string diagnostic = "PresenterItemUpdateError (" + contentPath + ") ";
            string[] propertyList = null;
            if (fakePropertyName != null)
            {
                diagnostic += "fakeProperty=" + fakePropertyName;
                propertyList = new[] { fakePropertyName };
            }

            PresenterItemDataUpdateException presenterItemDataUpdateException = null;
            if (exception != null)
            {
                presenterItemDataUpdateException = new PresenterItemDataUpdateException(diagnostic, propertyList,
                    exception);
            }
            LastUpdateState = new PresenterItemPropertyState(presenterItemDataUpdateException, propertyList);
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemPropertiesUpdated(presenterItem, exception,
                    propertyList);
            }
        }

        /// <summary>
        /// propertyList null means all properties changed; an empty array names none.
        /// </summary>
        protected void NotifyPresenterItemUpdateCompleted(IPresenterItem presenterItem, Exception exception, string[] propertyList)
        {
            string contentPath = ContentReference.ToPathStringForm();
            string diagnostic = "PresenterItemUpdateError (" + contentPath + ") ";
            if (propertyList != null)
            {
                diagnostic += String.Join(",", propertyList);
            }

            PresenterItemDataUpdateException presenterItemDataUpdateException = null;
            if (exception != null)
            {
                presenterItemDataUpdateException = new PresenterItemDataUpdateException(diagnostic, propertyList,
                    exception);
            }
            LastUpdateState = new PresenterItemPropertyState(presenterItemDataUpdateException, propertyList);
            if (CommonPresenterDataGlobalCache != null)
            {
                CommonPresenterDataGlobalCache.NotifyPresenterItemPropertiesUpdated(presenterItem, exception,
                    propertyList);
            }
        }

        /// <summary>
        /// Local wins over remote. A rooted local path is used as is; a relative one is resolved by
        /// the media manager. Both empty gives string.Empty.
        /// </summary>
        protected string GetProcessedPath(string local, string remote)
        {
            if (string.IsNullOrEmpty(local))
            {
                if (!string.IsNullOrEmpty(remote))
                {
                    return remote;
                }
                return string.Empty;
            }
            if (System.IO.Path.IsPathRooted(local))
            {
                return local;
            }
            var fullPath = m_presenterContext.MediaManager.GetFullPath(local);
            return fullPath;
        }

        /// <summary>
        /// Absolute local uris return LocalPath.
        /// </summary>
        protected string GetProcessedPath(Uri local, Uri remote)
        {
            return GetProcessedPath(local, remote, false);
        }

        /// <summary>
        /// Local wins over remote. Unlike the string overload, a remote uri yields only its
        /// AbsolutePath, with no scheme or host, and both null gives null rather than an empty
        /// string.
        /// </summary>
        protected string GetProcessedPath(Uri local, Uri remote, bool useOriginalStringForAbsoluteUri)
        {
            if(local == null)
            {
                if(remote != null)
                {
                    return remote.AbsolutePath;
                }
                return null;
            }

            if (local.IsAbsoluteUri)
            {
                if (useOriginalStringForAbsoluteUri)
                {
                    return local.OriginalString;
                }

                // For a file uri this is the platform path, with escapes decoded.
                return local.LocalPath;
            }
            // A relative uri has no LocalPath, so its original text is resolved by the media
            // manager.
            var fullPath = m_presenterContext.MediaManager.GetFullPath(local.OriginalString);
            return fullPath;
        }
    }
}
