/*
 * Mirrors a storyboard group from a drawing document as a presenter-side list of storyboard items,
 * each holding its own sector children. At construction it finds the first storyboard node among
 * the container document's top-level children. It wraps each item child of that node, together
 * with the item's sector children. It also subscribes to add, remove and move events on the
 * storyboard node and on every item node. Those handlers keep the presenter lists in step with the
 * drawing nodes afterwards, which is why the public add, remove and move variants mostly throw
 * while private variants do the work. Descriptive properties and state are read from and written
 * to the container.
 */
using System;
using System.Collections.ObjectModel;
using Renmevik.Library.Base;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using Renmevik.Model.Presenter;
using IStoryboard = Renmevik.Model.Presenter.IStoryboard;
using IStoryboardItem = Renmevik.Model.Presenter.IStoryboardItem;

namespace Renmevik.Model.PresenterCommon
{
	/// <summary>
	/// Many interface members throw NotSupportedException. The working surface is the child and
	/// section lists, the wrapped node, the forwarded descriptive properties, Id and State.
	/// </summary>
	public class PIStoryboard : PresenterItemBase, IStoryboard, IAnnotatableItem
	{
		// **********************************************
		// class variables

		protected IPresenterItemMatch m_container; 
		// keep a container handy to forward method calls to. Also, it is
		// the object that owns the source of this document -- don't forget!

		// **********************************************
		// member variables
		protected IDocument m_drawingDocument;

		/// <summary>
		/// The storyboard group found by CreateFromContainer. It stays null until then, and the
		/// finalizer uses it to detach the handlers.
		/// </summary>
		protected Model.Drawing.IStoryboard m_storyboardNode;
		/// <summary>
		/// Presenter items are kept in the same order as the storyboard node's children, because
		/// the node event handlers address items by the node's indices.
		/// </summary>
		protected ObservableCollection<IStoryboardItem> m_storyboardItems;
		protected ReadOnlyObservableCollection<IStoryboardItem> m_readOnlyStoryboardItems;

		/// <summary>
		/// Holds the same objects as m_storyboardItems at the same indices. Every add, remove and
		/// move updates both lists, so RemoveAt(index) and Insert stay aligned.
		/// </summary>
		protected ObservableCollection<IPresenterItemSection> m_sections;
		protected ReadOnlyObservableCollection<IPresenterItemSection> m_readOnlySections;		// to return the SectionList quickly

		// **********************************************
		// construction
		public PIStoryboard(IPresenterItemMatch container)
			: this(container, true)
		{
		}
		PIStoryboard(IPresenterItemMatch container, bool createStoryboardItems)
		{
			// The reference shares the container's pool and collection ids and takes the next
			// value of the static counter as its match id, which Id returns. Each construction
			// consumes one value.
			m_contentReference = new DCPReference(container.ContentReference.PoolId, container.ContentReference.CollectionId, g_nextId);
			++g_nextId;
			m_container = container;

			m_presenterContext = container.PresenterContext;

			// The read-only wrappers are created once over the live collections, so callers of
			// StoryboardItemList and SectionList see later changes without new wrappers being
			// made.
			m_storyboardItems = new ObservableCollection<IStoryboardItem>();
			m_readOnlyStoryboardItems = new ReadOnlyObservableCollection<IStoryboardItem>(m_storyboardItems);

			m_sections = new ObservableCollection<IPresenterItemSection>();
			m_readOnlySections = new ReadOnlyObservableCollection<IPresenterItemSection>(m_sections);

			// With false, no drawing node is read and m_drawingDocument stays null, so State
			// reports NoData and no events are hooked up.
			if (createStoryboardItems)
				CreateFromContainer();
		}
		/// <summary>
		/// Detaches the handlers added in AddChild and CreateFromContainer. A new delegate with the
		/// same target and method compares equal to the one subscribed, so -= removes it.
		/// </summary>
		~PIStoryboard()
		{
			// remove event handlers
			if (m_storyboardNode != null)
			{
				// Walks the node's children rather than m_storyboardItems, treating each child as
				// an item node, as CreateFromContainer requires.
				for (int i = 0; i < m_storyboardNode.ChildCount; ++i)
				{
					Model.Drawing.IStoryboardItem storyboardItem = m_storyboardNode.Children[i] as Model.Drawing.IStoryboardItem;
					storyboardItem.ChildAdded -= new GroupChildAddedHandler(storyboardItemNode_ChildAdded);
					storyboardItem.ChildRemoved -= new GroupChildRemovedHandler(storyboardItemNode_ChildRemoved);
				}

				m_storyboardNode.ChildAdded -= new GroupChildAddedHandler(m_storyboardNode_ChildAdded);
				m_storyboardNode.ChildRemoved -= new GroupChildRemovedHandler(m_storyboardNode_ChildRemoved);
				m_storyboardNode.ChildMoved -= new GroupChildMovedHandler(m_storyboardNode_ChildMoved);
				m_storyboardNode = null;
			}
		}

		// IPresenterItemMatch --------------------
		public IPresenterItemMatch PresenterItemContainer
		{
			get { return m_container; }
		}

		// IStoryboard --------------------
		public ReadOnlyObservableCollection<IStoryboardItem> StoryboardItemList
		{
			get { return m_readOnlyStoryboardItems; }
		}
		public Model.Drawing.IStoryboard StoryboardNode
		{
			get { return m_storyboardNode; }
		}

		// IPresenterItem --------------------

		public int GetChildCount()
		{
			return m_storyboardItems.Count;
		}
		public IPresenterItem GetChild(int index)
		{
			// Out-of-range indices yield null instead of an exception.
			if (index < 0 || index >= m_storyboardItems.Count)
				return null;

			return m_storyboardItems[index];
		}
		/// <summary>
		/// Called by CreateStoryboardItem. The item must already wrap a drawing node and have no
		/// parent. It goes to the end of both lists, so a caller needing another position moves it
		/// afterwards, as the ChildAdded handler does.
		/// </summary>
		public void AddChild(IPresenterItem item)
		{
			IStoryboardItem storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.AddChild: PIStoryboardItem expected");
			if (item.Parent != null)
				throw new PresenterModelException("PIStoryboard.AddChild: item.Parent != null");
			if (storyboardItem.StoryboardItemNode == null)
				throw new PresenterModelException("PIStoryboard.AddChild: piStoryboardItem.StoryboardItemNode == null");

			item.Parent = this;
			m_storyboardItems.Add(storyboardItem);
			m_sections.Add(storyboardItem);

			// Subscribing here lets sector additions and removals under this item's node be
			// mirrored. RemoveChildPrivate unsubscribes the same pair.
			storyboardItem.StoryboardItemNode.ChildAdded += new GroupChildAddedHandler(storyboardItemNode_ChildAdded);
			storyboardItem.StoryboardItemNode.ChildRemoved += new GroupChildRemovedHandler(storyboardItemNode_ChildRemoved);

			// The notification is raised only after Parent and both lists are updated, so
			// listeners see the final state.
			NotifyPresenterItemAdded(item);
		}
		public void InsertChild(int index, IPresenterItem item)			// not supported
		{
			IStoryboardItem storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.InsertChild: PIStoryboardItem expected");
			if (item.Parent != null)
				throw new PresenterModelException("PIStoryboard.InsertChild: item.Parent != null");

			// Arguments are checked before the call is rejected, so a wrong type or an already
			// parented item reports that error instead of NotSupportedException.
			throw new NotSupportedException();
		}
		public bool RemoveChild(IPresenterItem item)
		{
			throw new NotSupportedException();
		}
		/// <summary>
		/// Reached from the storyboard node's ChildRemoved handler. It undoes AddChild: both lists
		/// at the same index, then the handlers, then Parent, and it reports the index the item
		/// had.
		/// </summary>
		bool RemoveChildPrivate(IPresenterItem item)
		{
			IStoryboardItem storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.RemoveChild: PIStoryboard expected");

			int index = m_storyboardItems.IndexOf(storyboardItem);
			if (index < 0)
				throw new PresenterModelException("PIStoryboard.RemoveChild: item not in list");
			
			m_storyboardItems.RemoveAt(index);
			m_sections.RemoveAt(index);
			storyboardItem.StoryboardItemNode.ChildAdded -= new GroupChildAddedHandler(storyboardItemNode_ChildAdded);
			storyboardItem.StoryboardItemNode.ChildRemoved -= new GroupChildRemovedHandler(storyboardItemNode_ChildRemoved);
			item.Parent = null;

			NotifyPresenterItemRemoved(item, index);
			return true;
		}
		public bool MoveChild(IPresenterItem item, int newIndex)
		{
			throw new PresenterModelException("PIStoryboard.MoveChild shouldn't be called by clients (?)");
		}
		/// <summary>
		/// Reached from the storyboard node handlers. newIndex is checked against the count before
		/// removal, and after remove-then-insert the item sits exactly at newIndex: moving A in
		/// [A,B,C] to 2 gives [B,C], then [B,C,A].
		/// </summary>
		bool MoveChildPrivate(IPresenterItem item, int newIndex)
		{
			IStoryboardItem storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.MoveChild: PIStoryboard expected");

			int index = m_storyboardItems.IndexOf(storyboardItem);
			if (index < 0)
				throw new PresenterModelException("PIStoryboard.MoveChild: item not in list");

			if (newIndex < 0 || newIndex >= m_storyboardItems.Count)
				throw new PresenterModelException("PIStoryboard.MoveChild: newIndex invalid");
			// The same position is a no-op and raises no move notification.
			if (newIndex == index)
				return true;

			m_storyboardItems.RemoveAt(index);
			m_sections.RemoveAt(index);

			m_storyboardItems.Insert(newIndex, storyboardItem);
			m_sections.Insert(newIndex, storyboardItem);

			NotifyPresenterItemMoved(item, index, newIndex);

			return true;
		}

		public void AddChild(IPresenterItem item, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public bool RemoveChild(IPresenterItem item, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public bool MoveChild(IPresenterItem item, int newIndex, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
		{
			throw new NotSupportedException();
		}

		// IPresenterItem --------------------
		public override string WebUrl		// IPresenterItem
		{
			get { throw new NotSupportedException(); }
		}
		public System.Int64 Id		
		{
			// The match id is assigned from the static counter at construction and can't be
			// changed.
			get { return m_contentReference.MatchId; }
			set { throw new NotSupportedException(); }
		}
		public System.String Name		
		{
			// Descriptive properties are stored in the container, so writing them here changes the
			// container's values.
			get { return m_container.Name; }
			set { m_container.Name = value; }
		}
		public System.String Description		
		{
			get { return m_container.Description; }
			set { m_container.Description = value; }
		}
		public System.String Thumbnail		
		{
			get { return m_container.Thumbnail; }
			set { m_container.Thumbnail = value; }
		}
		public System.DateTime CreatedDate		
		{
			get { return m_container.CreatedDate; }
		}
		public System.DateTime ModifiedDate		
		{
			get { return m_container.ModifiedDate; }
			set { m_container.ModifiedDate = value; }
		}
		public KeywordList KeywordList		
		{
			get { return m_container.KeywordList; }
			set { m_container.KeywordList= value; }
		}
		public bool IsKeywordListNull
		{
			get { return m_container.IsKeywordListNull; }
		}

		public object Clone()
		{
			throw new NotSupportedException();
		}


		// IPresenterItemState --------------------
		public PresenterItemStateEnum State		
		{
			// Reports NoData until CreateFromContainer has stored the drawing document, and the
			// container's state afterwards.
			get { return (m_drawingDocument == null ? PresenterItemStateEnum.NoData : m_container.State); }
		}
		public bool IsUpdatingData		
		{
			get { return m_container.IsUpdatingData; }
		}


		// IPresenterItemDocument --------------------
		public IDocument DrawingDocument		
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		public bool HasDrawingDocument		
		{
			get { throw new NotSupportedException(); }
		}

		// IPresenterItemSection --------------------
		public ReadOnlyObservableCollection<IPresenterItemSection> SectionList		
		{
			get { return m_readOnlySections; }
		}
		public System.Int32 SectorCount		
		{
			// Fixed values: the storyboard reports no sectors of its own, is not medialess, and
			// reports all segment keywords as retrieved.
			get { return 0; }
		}
		public bool IsMedialess		
		{
			get { return false; }
		}
		public bool AreAllSegmentKeywordsRetrieved		
		{
			get { return true; }
		}

		public void SetThumbnailPosition(IPresenterItemSection section, long videoPosition)
		{
			throw new NotSupportedException();
		}

		// IPresenterItemPersist --------------------
		public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination)
		{
			throw new NotSupportedException();
		}
		public void UpdateDB(PresenterItemPropertyEnum presenterItemPropertyEnumCombination, IDocumentFastUpdateHint hint)
		{
			throw new NotSupportedException();
		}


		// IAnnotatableItem --------------------
		public AudioCommentList AudioCommentList		
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		public void AddAudioComment(AudioComment audioComment, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public void RemoveAudioComment(AudioComment audioComment, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public int AnnotationCount		
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		public TextualAnnotationList AnnotationList		
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}
		public void AddAnnotation(TextualAnnotation annotation, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public void RemoveAnnotation(TextualAnnotation annotation, bool updateDB)
		{
			throw new NotSupportedException();
		}
		public void UpdateAnnotation(TextualAnnotation annotation, bool updateDB)
		{
			throw new NotSupportedException();
		}

		public AuthorSignature Signature
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		// **********************************************
		// private and protected functions
		bool CreateFromContainer()
		{
			// Failures throw rather than returning false, so true is the only value ever returned.
			if (m_container == null)
				throw new PresenterModelException("PIStoryboard.CreateFromContainer: m_container == null");
			IDocument storyboardDrawingDocument = m_container.DrawingDocument;
			if (storyboardDrawingDocument == null)
				throw new PresenterModelException("PIStoryboard.CreateFromContainer: storyboardDrawingDocument == null");

			Model.Drawing.IStoryboard storyboardNode = null;
			// Only the document's direct children are searched, and the first storyboard node
			// found is used.
			foreach (INode node in storyboardDrawingDocument.Children)
			{
				// we are looking for a Model.Drawing.IStoryboard
				storyboardNode = node as Model.Drawing.IStoryboard;
				if (storyboardNode != null)
					break;
			}
			if (storyboardNode == null)
				throw new PresenterModelException("PIStoryboard.CreateFromContainer: storyboardNode == null");
			// Fields are set only after a storyboard node is found, so a failed lookup leaves
			// State at NoData.
			m_drawingDocument = storyboardDrawingDocument;
			m_storyboardNode = storyboardNode;		// keep reference

			// hook up event handlers
			m_storyboardNode.ChildAdded += new GroupChildAddedHandler(m_storyboardNode_ChildAdded);
			m_storyboardNode.ChildRemoved += new GroupChildRemovedHandler(m_storyboardNode_ChildRemoved);
			m_storyboardNode.ChildMoved += new GroupChildMovedHandler(m_storyboardNode_ChildMoved);

			for (int i = 0; i < storyboardNode.ChildCount; ++i)
			{
				// each child has to be a Model.Drawing.IStoryboardItem
				INode childNode = storyboardNode.Children[i];
				Model.Drawing.IStoryboardItem storyboardItemNode = childNode as Model.Drawing.IStoryboardItem;
				// A non-item child aborts construction with an exception. Items already created
				// for earlier children remain in the lists.
				if (storyboardItemNode == null)
					throw new PresenterModelException("PIStoryboard.CreateFromContainer: storyboardItemNode == null");

				// create this item
				CreateStoryboardItem(storyboardItemNode);
			}
			return true;
		}

		/// <summary>
		/// Linear search by reference equality on the wrapped node. Returns null when no item wraps
		/// it.
		/// </summary>
		IStoryboardItem FindStoryboardItem(Model.Drawing.IStoryboardItem storyboardItemNode)
		{
			for (int i = 0; i < m_storyboardItems.Count; ++i)
			{
				IStoryboardItem storyboardItem = m_storyboardItems[i];
				if (storyboardItemNode == storyboardItem.StoryboardItemNode)
					return storyboardItem;
			}
			return null;
		}
		void CreateStoryboardItem(Model.Drawing.IStoryboardItem storyboardItemNode)
		{
			// Items share the storyboard's content reference, while their sectors use the item's
			// reference.
			PIStoryboardItem storyboardItem = new PIStoryboardItem(m_contentReference, storyboardItemNode);
			storyboardItem.PresenterContext = m_container.PresenterContext;
			storyboardItem.CueIn = 0;
			// Item cues are relative: CueIn is 0 and CueOut is the node's length, so a node
			// spanning 200 to 500 gets 0 and 300.
			storyboardItem.CueOut = storyboardItemNode.End - storyboardItemNode.Start;
			AddChild(storyboardItem);

			for (int i = 0; i < storyboardItemNode.ChildCount; ++i)
			{
				INode sectorNode = storyboardItemNode.Children[i];
				// Children that are not sector nodes are skipped here, while the item ChildAdded
				// handler throws for them.
				if (sectorNode is Model.Drawing.ISectorNode)
				{
					Model.Drawing.ISectorNode node = sectorNode as Model.Drawing.ISectorNode;
					CreateStoryboardSector(storyboardItem, node);
				}
			}
		}
		void CreateStoryboardSector(IStoryboardItem storyboardItem, Model.Drawing.ISectorNode sectorNode)
		{
			PIStoryboardSector storyboardSector = new PIStoryboardSector(storyboardItem.ContentReference, sectorNode);
			storyboardSector.PresenterContext = m_container.PresenterContext;
			// Sector cues copy the sector node's own Start and End unchanged, unlike the item's
			// relative cues.
			storyboardSector.CueIn = sectorNode.Start;
			storyboardSector.CueOut = sectorNode.End;
			storyboardItem.AddChild(storyboardSector);
		}

		void m_storyboardNode_ChildAdded(Model.Drawing.IGroup group, INode node, int index)		// Storyboard's Group object
		{
			if (!(node is Model.Drawing.IStoryboardItem))
				throw new PresenterModelException("PIStoryboard.m_storyboardNode_ChildAdded: !(node is Model.Drawing.IStoryboardItem)");

			// The new item is appended at the end and then moved to the node's index. With three
			// items and a node added at 1, it is created at 3 and moved to 1.
			CreateStoryboardItem(node as Model.Drawing.IStoryboardItem);
			MoveChildPrivate(FindStoryboardItem(node as Model.Drawing.IStoryboardItem), index);
		}
		void m_storyboardNode_ChildRemoved(Model.Drawing.IGroup group, INode node, int index)	// Storyboard's Group object
		{
			// Runs after the node has left the group, so the presenter list still holds one more
			// entry: a group now holding 2 children must match 3 items.
			if (m_storyboardItems.Count != group.ChildCount+1)
				throw new PresenterModelException("PIStoryboard.m_storyboardNode_ChildRemoved: m_storyboardItems.Count != group.ChildCount");
			if (index < 0 || index >= m_storyboardItems.Count)
				throw new PresenterModelException("PIStoryboard.m_storyboardNode_ChildRemoved: index invalid");

			// The index is the removed node's former position, which is still the position of its
			// presenter item.
			IStoryboardItem item = m_storyboardItems[index];
			RemoveChildPrivate(item);
		}
		void m_storyboardNode_ChildMoved(Model.Drawing.IGroup group, INode node, int oldIndex, int newIndex)	// Storyboard's Group object
		{
			// A move leaves the counts unchanged, so both sides must have the same length.
			if (m_storyboardItems.Count != group.ChildCount)
				throw new PresenterModelException("PIStoryboard.m_storyboardNode_ChildMoved: m_storyboardItems.Count != group.ChildCount");
			if (oldIndex < 0 || oldIndex >= m_storyboardItems.Count)
				throw new PresenterModelException("PIStoryboard.m_storyboardNode_ChildMoved: oldIndex invalid");

			IStoryboardItem item = m_storyboardItems[oldIndex];
			MoveChildPrivate(item, newIndex);
		}

		/// <summary>
		/// Handles sector nodes added under an item node. The group identifies the item, which
		/// FindStoryboardItem locates.
		/// </summary>
		void storyboardItemNode_ChildAdded(Model.Drawing.IGroup group, INode node, int index)	// group = Model.Drawing.IStoryboardItem
		{	
			if (!(node is Model.Drawing.ISectorNode))
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildAdded: !(node is Model.Drawing.ISectorNode)");
			if (!(group is Model.Drawing.IStoryboardItem))
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildAdded: !(group is Model.Drawing.IStoryboardItem)");

			IStoryboardItem storyboardItem = FindStoryboardItem(group as Model.Drawing.IStoryboardItem);
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildAdded: storyboardItem == null");

			// The sector is handed to the item's own AddChild, and the event's index isn't passed
			// on.
			CreateStoryboardSector(storyboardItem, node as Model.Drawing.ISectorNode);
		}
		void storyboardItemNode_ChildRemoved(Model.Drawing.IGroup group, INode node, int index)	// group = Model.Drawing.IStoryboardItem
		{
			if (!(node is Model.Drawing.ISectorNode))
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildRemoved: !(node is Model.Drawing.ISectorNode)");
			if (!(group is Model.Drawing.IStoryboardItem))
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildRemoved: !(group is Model.Drawing.IStoryboardItem)");

			IStoryboardItem storyboardItem = FindStoryboardItem(group as Model.Drawing.IStoryboardItem);
			if (storyboardItem == null)
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildRemoved: storyboardItem == null");

			IStoryboardSector storyboardSector = null;
			// The matching sector is found by comparing each child's SectorNode to the removed
			// node by reference.
			for (int i = 0; i < storyboardItem.GetChildCount(); ++i)
			{
				IStoryboardSector sector = storyboardItem.GetChild(i) as IStoryboardSector;
				if (sector.SectorNode == node)
				{
					storyboardSector = sector;
					break;
				}
			}
			if (storyboardSector == null)
				throw new PresenterModelException("PIStoryboard.storyboardItemNode_ChildRemoved: storyboardSector == null");

			// Removal goes through the item's own RemoveChild, not through this class's methods.
			storyboardItem.RemoveChild(storyboardSector);
		}

		// **********************************************
		// private and protected variables
		static long g_nextId = 1100000001;
	}
}
