using System;
using System.Collections.ObjectModel;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Drawing;
using IDocument = Renmevik.Model.Drawing.IDocument;
using IStoryboardItem = Renmevik.Model.Presenter.IStoryboardItem;

namespace Renmevik.Model.PresenterCommon
{
	/// <remarks>
	/// This class differs from PIStoryboard in that it allows accessing the storyboard directly,
	/// i.e. StoryboardItemList returns a list of PIStoryboardItems
	/// </remarks>
	public class PIDirectStoryboard : PresenterItemBase, IDirectStoryboard
	{
		public PIDirectStoryboard()
		{
			// Each instance gets an id from the static counter, and Id returns it through MatchId.
			// The counter is not synchronised, so instances built on different threads at the same
			// time may get the same id.
			m_contentReference = new DCPReference(-111111L, -111112L, g_nextId++);

			m_storyboardItems = new ObservableCollection<IStoryboardItem>();
			m_readOnlyStoryboardItems = new ReadOnlyObservableCollection<IStoryboardItem>(m_storyboardItems);
			m_sections = new ObservableCollection<IPresenterItemSection>();
			m_readOnlySections = new ReadOnlyObservableCollection<IPresenterItemSection>(m_sections);

			// The drawing document and its storyboard node exist from construction on, so State
			// always reports DataModelIsValid after this.
			CreateDrawingDocument();
		}

		~PIDirectStoryboard()
		{
			// This runs when the object is finalised. It unhooks every handler this class attached
			// to the drawing nodes. Each child is expected to be a storyboard item node.
			if (m_storyboardNode != null)
			{
				for (int i = 0; i < m_storyboardNode.ChildCount; i++)
				{
					var storyboardItemNode = m_storyboardNode.Children[i] as Drawing.IStoryboardItem;
					storyboardItemNode.ChildAdded -= storyboardItemNode_ChildAdded;
					storyboardItemNode.ChildRemoved -= storyboardItemNode_ChildRemoved;
				}
				m_storyboardNode.ChildAdded -= m_storyboardNode_ChildAdded;
				m_storyboardNode.ChildRemoved -= m_storyboardNode_ChildRemoved;
				m_storyboardNode.ChildMoved -= m_storyboardNode_ChildMoved;
				m_storyboardNode = null;
			}
		}

		//
		// - data accessors -
		//
		public ReadOnlyObservableCollection<IStoryboardItem> StoryboardItemList
        {
			get
			{
				return m_readOnlyStoryboardItems;
			}
		}
		//
		// - IStoryboardBase implementation -
		//
		public Drawing.IStoryboard StoryboardNode
        {
			get
			{
				return m_storyboardNode;
			}
		}
		//
		// - IPresenterItem implementation (some are overwritten by IDirectStoryboard interface) -
		//
		public int GetChildCount()
        {
			return m_storyboardItems.Count;
		}

		public IPresenterItem GetChild(int index)
        {
			// An index outside the list returns null instead of throwing.
			if (index < 0 || index >= m_storyboardItems.Count)
            {
				return null;
			}
			return m_storyboardItems[index];
		}

		public void AddChild(IPresenterItem item)
        {
			var storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.AddChild: PIStoryboardItem expected");
			}
			// An item can belong to only one parent. It must also already wrap a drawing node,
			// because the sector handlers are attached to that node.
			if (item.Parent != null)
            {
				throw new PresenterModelException("PIDirectStoryboard.AddChild: item.Parent != null");
			}
			if (storyboardItem.StoryboardItemNode == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.AddChild: piStoryboardItem.StoryboardItemNode == null");
			}
			item.Parent = this;
			m_storyboardItems.Add(storyboardItem);
			// m_sections gets the same object at the same position as m_storyboardItems. RemoveAt
			// and Insert apply the same index to both lists, so they must always change together.
			m_sections.Add(storyboardItem);

			// These subscriptions are made only once an item has been accepted. The finalizer
			// removes them again by walking the drawing node's children.
			storyboardItem.StoryboardItemNode.ChildAdded += storyboardItemNode_ChildAdded;
			storyboardItem.StoryboardItemNode.ChildRemoved += storyboardItemNode_ChildRemoved;
			NotifyPresenterItemAdded(item);
		}

		public void InsertChild(int index, IPresenterItem item)
        {
			var storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.InsertChild: PIStoryboardItem expected");
			}
			if (item.Parent != null)
            {
				throw new PresenterModelException("PIDirectStoryboard.InsertChild: item.Parent != null");
			}
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item)
        {
			throw new NotImplementedException();
		}

		private bool RemoveChildPrivate(IPresenterItem item)
        {
			var storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.RemoveChild: PIStoryboard expected");
			}
			int index = m_storyboardItems.IndexOf(storyboardItem);
			if (index < 0)
            {
				throw new PresenterModelException("PIDirectStoryboard.RemoveChild: item not in list");
			}
			// The same index is removed from both parallel lists. Parent is cleared before the
			// notification, so listeners see the item already detached.
			m_storyboardItems.RemoveAt(index);
			m_sections.RemoveAt(index);
			storyboardItem.StoryboardItemNode.ChildAdded -= storyboardItemNode_ChildAdded;
			storyboardItem.StoryboardItemNode.ChildRemoved -= storyboardItemNode_ChildRemoved;
			item.Parent = null;
			NotifyPresenterItemRemoved(item, index);
			return true;
		}

		public bool MoveChild(IPresenterItem item, int newIndex)
		{
			// Clients cannot reorder items directly. Reordering only follows moves that happen in
			// the drawing storyboard.
			throw new PresenterModelException("PIDirectStoryboard.MoveChild shouldn't be called by clients (?)");
		}

		private bool MoveChildPrivate(IPresenterItem item, int newIndex)
        {
			var storyboardItem = item as IStoryboardItem;
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.MoveChild: PIStoryboard expected");
			}
			int index = m_storyboardItems.IndexOf(storyboardItem);
			if (index < 0)
            {
				throw new PresenterModelException("PIDirectStoryboard.MoveChild: item not in list");
			}
			// newIndex must be a position that already exists. A move can never grow the list.
			if (newIndex < 0 || newIndex >= m_storyboardItems.Count)
            {
				throw new PresenterModelException("PIDirectStoryboard.MoveChild: newIndex invalid");
			}
			// Moving an item onto its own position is a no-op and sends no notification.
			if (newIndex == index)
            {
				return true;
			}
			// A move is done as a remove followed by an insert in both lists. The newIndex check
			// above uses the count before the removal, so the last valid position stays reachable.
			m_storyboardItems.RemoveAt(index);
			m_sections.RemoveAt(index);
			m_storyboardItems.Insert(newIndex, storyboardItem);
			m_sections.Insert(newIndex, storyboardItem);
			NotifyPresenterItemMoved(item, index, newIndex);
			return true;
		}

		public void AddChild(IPresenterItem item, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public bool RemoveChild(IPresenterItem item, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public bool MoveChild(IPresenterItem item, int newIndex, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public void InvalidateData(PresenterItemInvalidateEnum invalidateFlags)
        {
			throw new NotImplementedException();
		}

		public override string WebUrl
        {
			get
            {
				throw new NotImplementedException();
			}
		}

		//
		// - IPresenter item implementation -
		//
		public long Id
        {
			get
            {
				return m_contentReference.MatchId;
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public string Name
        {
			get
            {
				return m_name;
			}
			set
            {
				m_name = value;
			}
		}

		public string Description
        {
			get
            {
				return m_description;
			}
			set
            {
				m_description = value;
			}
		}

		public string Thumbnail
		{
			get
            {
				return null;
			}
			set
            {
			}
		}

		public DateTime CreatedDate
        {
			get
            {
				throw new NotImplementedException();
			}
		}

		public DateTime ModifiedDate
        {
			get
            {
				throw new NotImplementedException();
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public KeywordList KeywordList
        {
			get
            {
				return null;
			}
			set
            {
			}
		}

		public bool IsKeywordListNull
		{
			get
            {
				return true;
			}
		}

		public object Clone()
        {
			throw new NotImplementedException();
		}

		//
		// - IPresenterItemState implementation -
		//
		public PresenterItemStateEnum State
        {
			get
            {
				// State depends only on whether the drawing document exists.
				return m_drawingDocument == null ? PresenterItemStateEnum.NotInitialized : PresenterItemStateEnum.DataModelIsValid;
			}
		}

		public bool IsUpdatingData
		{
			get
            {
				// NOTE: Not supported in my case
				return false;
			}
		}
		//
		// - IPresenterItemDocument implementation -
		//
		public IDocument DrawingDocument
        {
			get
            {
				return m_drawingDocument;
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public bool HasDrawingDocument
		{
			get
            {
				return true;
			}
		}
		//
		// - IPresenterItemSection implementation -
		//
		public ReadOnlyObservableCollection<IPresenterItemSection> SectionList
        {
			get
            {
				return m_readOnlySections;
			}
		}

		public int SectorCount
		{
			get
            {
				return 0;
			}
		}

		public bool IsMedialess
        {
			get
            {
				return false;
			}
		}

		public bool AreAllSegmentKeywordsRetrieved
        {
			get
            {
				return true;
			}
		}

		public void SetThumbnailPosition(IPresenterItemSection section, long videoPosition)
        {
			throw new NotImplementedException();
		}
		//
		// - IAnnotatableItem implementation -
		//

		public AudioCommentList AudioCommentList
        {
			get
            {
				throw new NotImplementedException();
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public void AddAudioComment(AudioComment audioComment, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public void RemoveAudioComment(AudioComment audioComment, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public int AnnotationCount
        {
			get
            {
				throw new NotImplementedException();
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public TextualAnnotationList AnnotationList
        {
			get
            {
				throw new NotImplementedException();
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		public void AddAnnotation(TextualAnnotation annotation, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public void RemoveAnnotation(TextualAnnotation annotation, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public void UpdateAnnotation(TextualAnnotation annotation, bool updateDB)
        {
			throw new NotImplementedException();
		}

		public AuthorSignature Signature
        {
			get
            {
				throw new NotImplementedException();
			}
			set
            {
				throw new NotImplementedException();
			}
		}

		/// <summary>
		/// Creates the drawing document for this Storyboard
		/// </summary>
		private void CreateDrawingDocument()
        {
			m_drawingDocument = new Drawing.Document();
			m_storyboardNode = new Storyboard();
			// The handlers are attached before the node is added to the document. Any children the
			// drawing engine adds after this point therefore create presenter items.
			m_storyboardNode.ChildAdded += m_storyboardNode_ChildAdded;
			m_storyboardNode.ChildRemoved += m_storyboardNode_ChildRemoved;
			m_storyboardNode.ChildMoved += m_storyboardNode_ChildMoved;
			m_drawingDocument.AddChild(m_storyboardNode);
		}

		private IStoryboardItem FindStoryboardItem(Drawing.IStoryboardItem storyboardItemNode)
        {
			for (int i = 0; i < m_storyboardItems.Count; i++)
            {
				var storyboardItem = m_storyboardItems[i];
				if (storyboardItemNode == storyboardItem.StoryboardItemNode)
                {
					return storyboardItem;
				}
			}
			return null;
		}

		private void CreateStoryboardItem(Drawing.IStoryboardItem storyboardItemNode)
        {
			// Only nodes that are direct children of this storyboard node are mirrored.
			if (!m_storyboardNode.ContainsChild(storyboardItemNode))
            {
				throw new PresenterModelException("PIDirectStoryboard.CreateStoryboardItem: !(m_storyboardNode.ContainsChild(storyboardItemNode))");
			}

			PIStoryboardItem item = new PIStoryboardItem(m_contentReference, storyboardItemNode);
			item.PresenterContext = m_presenterContext;
			item.CueIn = 0; // Should be irrelevant in tagging, we should always view in "showing all" mode
			// CueOut is the length of the item node, measured from its own start. For example,
			// Start 200 and End 500 give CueIn 0 and CueOut 300.
			item.CueOut = storyboardItemNode.End - storyboardItemNode.Start;

			IDocument piStoryboardItemDrawingDocument = new Drawing.Document();
			// HACK: Workaround.
			// Create a replacement node for item.Document.
			// (Storyboard needs to have at least one storyboard item child (has to be a sector).)
			IProxyNode proxy = new ProxyNode(storyboardItemNode);
			// The proxy wraps the shared item node, so the item's own view document refers to the
			// same drawing data instead of holding a copy.
			piStoryboardItemDrawingDocument.AddChild(proxy);
			item.SetViewDrawingDocument(0, piStoryboardItemDrawingDocument);
			// AddChild hooks the sector events onto the item node and appends the item to the end
			// of the list. The ChildAdded handler then moves it to the index reported by the
			// drawing engine.
			AddChild(item);

			// Sectors that already exist under the node get their counterparts here. This runs
			// after AddChild, because the sector handlers look the item up in m_storyboardItems.
			for (int i = 0; i < storyboardItemNode.ChildCount; i++)
            {
				var node = storyboardItemNode.Children[i];
				if (node is ISectorNode)
                {
					var sectorNode = node as ISectorNode;
					this.CreateStoryboardSector(item, sectorNode);
				}
			}
		}

		/// <summary>
		/// Creates an IPresenterItem item counterpart for an existing sector node in the drawing lib
		/// </summary>
		/// <param name="storyboardItem">Storyboard item to pair with</param>
		/// <param name="sectorNode">Sector node to take cues from</param>
		private void CreateStoryboardSector(IStoryboardItem storyboardItem, ISectorNode sectorNode)
        {
			PIStoryboardSector sectorItem = new PIStoryboardSector(storyboardItem.ContentReference, sectorNode);
			sectorItem.PresenterContext = m_presenterContext;
			// The sector's cues are copied as they are, with no offset against the item node's
			// Start.
			sectorItem.CueIn = sectorNode.Start;
			sectorItem.CueOut = sectorNode.End;
			storyboardItem.AddChild(sectorItem);
		}

		/// <summary>
		/// Handler called by the drawing lib when a new storyboard item has been inserted into the drawing
		/// library's internal data model
		/// </summary>
		/// <param name="group">The group this node is being inserted into</param>
		/// <param name="node">The node inserted</param>
		/// <param name="index">The position in the children array where the new node was inserted</param>
		private void m_storyboardNode_ChildAdded(IGroup group, INode node, int index)
        {
			if (!(node is Drawing.IStoryboardItem))
            {
				throw new PresenterModelException("PIDirectStoryboard.m_storyboardNode_ChildAdded: !(node is Model.Drawing.IStoryboardItem)");
			}
			var storyboardItemNode = node as Drawing.IStoryboardItem;
			CreateStoryboardItem(storyboardItemNode);
			MoveChildPrivate(FindStoryboardItem(storyboardItemNode), index);
		}

		/// <summary>
		/// Handler called by the drawing lib when a new node was removed from its internal data model
		/// </summary>
		/// <param name="group">The group this node is being removed from</param>
		/// <param name="node">The node removed</param>
		/// <param name="index">The position in the children array where the node was located</param>
		private void m_storyboardNode_ChildRemoved(IGroup group, INode node, int index)
        {
			// ChildRemoved fires after the node has left the group, so this list still holds one
			// more item than the group. Because of that the drawing index still points at the
			// matching entry here, and it is looked up by position rather than by node.
			if (m_storyboardItems.Count != (group.ChildCount + 1))
            {
				throw new PresenterModelException("PIDirectStoryboard.m_storyboardNode_ChildRemoved: m_storyboardItems.Count != group.ChildCount");
			}
			if (index < 0 || index >= m_storyboardItems.Count)
            {
				throw new PresenterModelException("PIDirectStoryboard.m_storyboardNode_ChildRemoved: index invalid");
			}
			IPresenterItem storyboardItem = m_storyboardItems[index];
			RemoveChildPrivate(storyboardItem);
		}

		/// <summary>
		/// Handler called by the drawing lib when a new node was moved from one position to the other
		/// </summary>
		/// <param name="group">The group this node belongs to</param>
		/// <param name="node">The node moved</param>
		/// <param name="oldIndex">Its former position in the children array</param>
		/// <param name="newIndex">Its new position in the children array</param>
		private void m_storyboardNode_ChildMoved(IGroup group, INode node, int oldIndex, int newIndex)
        {
			// A move does not change the child count, so both lists must be the same size here.
			// The item is found at oldIndex and then moved to newIndex, which keeps this list in
			// the same order as the drawing children.
			if (this.m_storyboardItems.Count != group.ChildCount)
            {
				throw new PresenterModelException("PIDirectStoryboard.m_storyboardNode_ChildMoved: m_storyboardItems.Count != group.ChildCount");
			}
			if (oldIndex < 0 || oldIndex >= this.m_storyboardItems.Count)
            {
				throw new PresenterModelException("PIDirectStoryboard.m_storyboardNode_ChildMoved: oldIndex invalid");
			}
			// The item is taken by position at oldIndex and not looked up by node, so this relies
			// on the two lists being in the same order.
			IPresenterItem storyboardItem = this.m_storyboardItems[oldIndex];
			MoveChildPrivate(storyboardItem, newIndex);
		}

		/// <summary>
		/// Handler called by the drawing lib when a new node has been inserted into one of its storyboard item child nodes
		/// </summary>
		/// <param name="group">The group this node is being inserted into</param>
		/// <param name="node">The node inserted</param>
		/// <param name="index">The position in the children array where the new node was inserted</param>
		private void storyboardItemNode_ChildAdded(IGroup group, INode node, int index)
        {
			if (!(node is ISectorNode))
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildAdded: !(node is Model.Drawing.ISectorNode)");
			}
			if (!(group is Drawing.IStoryboardItem))
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildAdded: !(group is Model.Drawing.IStoryboardItem)");
			}
			// A sector event can only be matched to an item that was registered through AddChild.
			// FindStoryboardItem compares node references in a linear scan.
			IStoryboardItem storyboardItem = FindStoryboardItem(group as Drawing.IStoryboardItem);
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildAdded: storyboardItem == null");
			}
			CreateStoryboardSector(storyboardItem, node as ISectorNode);
		}

		/// <summary>
		/// Handler called by the drawing lib when a node has been removed from one of its storyboard item child nodes
		/// </summary>
		/// <param name="group">The group this node is being removed from</param>
		/// <param name="node">The node removed</param>
		/// <param name="index">The position in the children array where the node was located</param>
		private void storyboardItemNode_ChildRemoved(IGroup group, INode node, int index)
        {
			if (!(node is ISectorNode))
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildRemoved: !(node is Model.Drawing.ISectorNode)");
			}
			if (!(group is Drawing.IStoryboardItem))
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildRemoved: !(group is Model.Drawing.IStoryboardItem)");
			}
			IStoryboardItem storyboardItem = FindStoryboardItem(group as Drawing.IStoryboardItem);
			if (storyboardItem == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildRemoved: storyboardItem == null");
			}
			IStoryboardSector storyboardSector = null;
			// The sector to remove is found by comparing node references, not by the event index.
			// An error is raised if no child of the item wraps that node.
			for (int i = 0; i < storyboardItem.GetChildCount(); i++)
            {
				var currentStoryboardSector = storyboardItem.GetChild(i) as IStoryboardSector;
				if (currentStoryboardSector.SectorNode == node)
                {
					storyboardSector = currentStoryboardSector;
					break;
				}
			}
			if (storyboardSector == null)
            {
				throw new PresenterModelException("PIDirectStoryboard.storyboardItemNode_ChildRemoved: storyboardSector == null");
			}
			storyboardItem.RemoveChild(storyboardSector);
		}

		private static long g_nextId = 1000000001L;
		protected IDocument m_drawingDocument;
		protected Drawing.IStoryboard m_storyboardNode;
		protected ObservableCollection<IStoryboardItem> m_storyboardItems;
		protected ReadOnlyObservableCollection<IStoryboardItem> m_readOnlyStoryboardItems;
		protected ObservableCollection<IPresenterItemSection> m_sections;
		protected ReadOnlyObservableCollection<IPresenterItemSection> m_readOnlySections;
		protected string m_name;
		protected string m_description;
	}	
}
