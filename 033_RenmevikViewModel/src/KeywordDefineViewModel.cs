using System.Collections.Generic;
using Renmevik.Library.Base;

namespace Renmevik.ViewModel
{
	public class KeywordDefineViewModel : FilterViewModelBase, IKeywordDefineViewModel
	{
		private readonly FilterTypeEnum m_filterType;
		private readonly bool m_isSwitchPartOfTemplateVisible;
		private KMKeyword.RequiredEnum m_required;
		private bool m_isCreating;
		private bool m_isEditing;
		private string m_editedName = string.Empty;
		private Keyword m_promotedKeyword;

		public KeywordDefineViewModel(string keywordName, KMKeyword.RequiredEnum required, bool isSwitchPartOfTemplateVisible, FilterTypeEnum filterType, FilterSourceEnum filterSource)
			: base(keywordName, filterSource)
		{
			m_required = required;
			m_isSwitchPartOfTemplateVisible = isSwitchPartOfTemplateVisible;
			m_filterType = filterType;
		}

		public bool IsRootDropping
		{
			get { return m_filterType == FilterTypeEnum.RootDropping; }
		}

		public bool IsRootCreating
		{
			get { return m_filterType == FilterTypeEnum.RootCreating; }
		}

		public bool IsSwitchPartOfTemplateVisible
		{
			get { return m_isSwitchPartOfTemplateVisible; }
		}

		public bool IsCreating
		{
			get { return m_isCreating; }
			set
			{
				m_isCreating = value;
				RaisePropertyChanged("IsCreating");
			}
		}

		public bool IsEditing
		{
			get { return m_isEditing; }
			set
			{
				m_isEditing = value;
				RaisePropertyChanged("IsEditing");
			}
		}

		/// <summary>
		/// The depth of the node: 0 for a root keyword.
		/// </summary>
		public int Level
		{
			get
			{
				int level = 0;
				for (IFilterViewModel parent = Parent; parent != null; parent = parent.Parent) level++;
				return level;
			}
		}

		public bool IsNameEditable
		{
			get { return m_filterType == FilterTypeEnum.Normal; }
		}

		/// <summary>
		/// A keyword part of the template is a required keyword.
		/// </summary>
		public bool IsPartOfTemplate
		{
			get { return m_required == KMKeyword.RequiredEnum.RequiredKeyword; }
			set
			{
				m_required = value ? KMKeyword.RequiredEnum.RequiredKeyword : KMKeyword.RequiredEnum.NotARequiredKeyword;
				RaisePropertyChanged("IsPartOfTemplate");
			}
		}

		public KMKeyword.RequiredEnum Required
		{
			get { return m_required; }
		}

		/// <summary>
		/// The name typed for the node. An emptied name ends the edit of an existing keyword
		/// silently; for a node being created it cancels the creation.
		/// </summary>
		public string EditedName
		{
			get { return m_editedName; }
			set
			{
				m_editedName = value ?? string.Empty;
				if (m_editedName.Length > 0 || IsCreating || IsRootCreating) RaisePropertyChanged("EditedName");
			}
		}

		/// <summary>
		/// The node's names from the root down; empty for the pseudo-nodes.
		/// </summary>
		public Keyword Keyword
		{
			get
			{
				Keyword keyword = new Keyword();
				if (m_filterType != FilterTypeEnum.Normal) return keyword;
				List<string> names = new List<string>();
				for (IFilterViewModel filter = this; filter != null; filter = filter.Parent) names.Insert(0, filter.Name);
				keyword.CreateFromStringList(names);
				return keyword;
			}
		}

		/// <summary>
		/// The keyword the node gets with its edited name; the keyword itself while nothing is typed.
		/// </summary>
		public Keyword EditedKeyword
		{
			get
			{
				if (m_editedName.Length == 0) return Keyword;
				IKeywordDefineViewModel parent = Parent as IKeywordDefineViewModel;
				Keyword keyword = parent != null ? parent.Keyword : new Keyword();
				keyword.Add(m_editedName);
				return keyword;
			}
		}

		/// <summary>
		/// The keyword the node gets under the parent it was moved to; the keyword itself until moved.
		/// </summary>
		public Keyword PromotedKeyword
		{
			get { return m_promotedKeyword ?? Keyword; }
		}

		public IKeywordDefineViewModel CreateNewChild(string keywordName)
		{
			return AddChild(keywordName, KMKeyword.RequiredEnum.NotARequiredKeyword);
		}

		public IKeywordDefineViewModel AddChild(string keywordName, KMKeyword.RequiredEnum required)
		{
			if (Children == null) Children = new FilterListViewModel();
			KeywordDefineViewModel child = new KeywordDefineViewModel(keywordName, required, m_isSwitchPartOfTemplateVisible, FilterTypeEnum.Normal, FilterSource);
			child.Parent = this;
			Children.Add(child);
			RaisePropertyChanged("HasChildren");
			return child;
		}

		/// <summary>
		/// Moves the node under <paramref name="newParent"/>, or to the root when it is null.
		/// </summary>
		public void PromoteKeyword(IKeywordDefineViewModel newParent)
		{
			Keyword keyword = newParent != null ? newParent.Keyword : new Keyword();
			keyword.Add(Name);
			m_promotedKeyword = keyword;
			RaisePropertyChanged("PromotedKeyword");
		}
	}
}
