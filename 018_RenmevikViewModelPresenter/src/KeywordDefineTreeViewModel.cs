using System;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Generic;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Common;
using Renmevik.ViewModel.Presenter.Resources;
using NavigationTreeDefinitionItem = Renmevik.Library.Base.NavigationTreeDefinitionItem;

namespace Renmevik.ViewModel.Presenter
{
	#region KeywordDefineTreeViewModel
	public class KeywordDefineTreeViewModel : FilterTreeViewModelBase, IKeywordDefineTreeViewModel
	{
		#region Member Variables
		private FilterEditSetEnum m_filterEditSet;
		private IKeywordManagerHolder m_keywordManagerHolder;
		private KeywordManagerType m_keywordManagerType;
		private KeywordManager m_keywordManager;
		private bool m_keywordManagerRetrieved;
		private bool m_keywordManagerUpdated;
		private bool m_isActivated;
		private Keyword m_selectedKeyword;
		private KeywordList m_expandedKeywordList;
		private int m_switchKeywordAsPartOfTemplateState;
		private bool m_isMovingKeywordToRoot;
		#endregion

		#region Constructors
		public KeywordDefineTreeViewModel()
		{
			m_filterEditSet = FilterEditSetEnum.OrganizerSet;
			m_keywordManagerHolder = null;
			m_keywordManager = null;
			m_keywordManagerRetrieved = false;
			m_keywordManagerUpdated = false;
			m_isActivated = false;
			m_selectedKeyword = null;
			m_expandedKeywordList = new KeywordList();
			m_switchKeywordAsPartOfTemplateState = (int)ExpandCollapseEnum.Collapse;
			m_isMovingKeywordToRoot = false;
			InitCommandBindings();
		}
		#endregion

		#region ICommands
		public ICommand CreateKeywordCommand
		{
			get { return PresenterCommands.CreateKeywordCommand; }
		}

		public ICommand EditKeywordCommand
		{
			get { return PresenterCommands.EditKeywordCommand; }
		}

		public ICommand DeleteKeywordCommand
		{
			get { return PresenterCommands.DeleteKeywordCommand; }
		}

		public ICommand MoveKeywordToRootCommand
		{
			get { return PresenterCommands.MoveKeywordToRootCommand; }
		}

		public ICommand SwitchKeywordAsPartOfTemplateCommand
		{
			get { return PresenterCommands.SwitchKeywordAsPartOfTemplateCommand; }
		}

		public ICommand DeleteUnassignedKeywordsCommand
		{
			get { return PresenterCommands.DeleteUnassignedKeywordsCommand; }
		}
		#endregion

		#region PresenterCommands
		private void CreateKeyword_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			Dispatcher.BeginInvoke(new Action(CreateKeyword));
		}

		private void CreateKeyword_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanCreateKeyword;
		}

		private void EditKeyword_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			EditKeyword();
		}

		private void EditKeyword_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanEditKeyword;
		}

		private void DeleteKeyword_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			DeleteKeyword();
		}

		private void DeleteKeyword_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanDeleteKeyword;
		}

		private void MoveKeywordToRoot_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			MoveKeywordToRoot();
		}

		private void MoveKeywordToRoot_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanMoveKeywordToRoot;
		}

		private void SwitchKeywordAsPartOfTemplate_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			SwitchKeywordAsPartOfTemplate();
		}

		private void SwitchKeywordAsPartOfTemplate_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanSwitchKeywordAsPartOfTemplate;
		}

		private void DeleteUnassignedKeywords_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			DeleteUnassignedKeywords();
		}

		private void DeleteUnassignedKeywords_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			e.CanExecute = CanDeleteUnassignedKeywords;
		}
		#endregion

		#region Public Properties
		public FilterEditSetEnum FilterEditSet { get { return m_filterEditSet; } }

		public bool IsKeywordManagerTypeDocument
		{
			get { return m_keywordManagerType == KeywordManagerType.Document; }
		}

		public bool IsSwitchKeywordAsPartOfTemplateVisible
		{
			get
			{
				if (UserChannelRights == null)
					return false;
				return IsKeywordManagerTypeDocument && UserChannelRights.CanModifyKeywordOption;
			}
		}

		public bool CanCreateKeyword
		{
			get
			{
				return SelectedKeyword != null &&
					!SelectedKeyword.IsRootDropping &&
					!SelectedKeyword.IsRootCreating &&
					!SelectedKeyword.IsCreating &&
					SelectedKeyword.Level < 4;
			}
		}

		public bool CanEditKeyword
		{
			get
			{
				return SelectedKeyword != null &&
					SelectedKeyword.IsNameEditable &&
					!SelectedKeyword.IsRootCreating &&
					!SelectedKeyword.IsCreating;
			}
		}

		public bool CanDeleteKeyword
		{
			get
			{
				return SelectedKeyword != null &&
					!SelectedKeyword.IsRootDropping &&
					!SelectedKeyword.IsRootCreating &&
					!SelectedKeyword.IsCreating;
			}
		}

		public bool CanMoveKeywordToRoot
		{
			get
			{
				return SelectedKeyword != null &&
					!SelectedKeyword.IsRootDropping &&
					!SelectedKeyword.IsRootCreating &&
					!SelectedKeyword.IsCreating &&
					SelectedKeyword.HasParent;
			}
		}

		public bool CanSwitchKeywordAsPartOfTemplate
		{
			get
			{
				return SelectedKeyword != null &&
					!SelectedKeyword.IsRootDropping &&
					!SelectedKeyword.IsRootCreating &&
					!SelectedKeyword.IsCreating &&
					!SelectedKeyword.HasParent &&
					(SelectedKeyword.HasChildren ||
					(SelectedKeyword.IsPartOfTemplate && !SelectedKeyword.HasChildren));
			}
		}

		public bool CanDeleteUnassignedKeywords
		{
			get { return true; }
		}

		public int SwitchKeywordAsPartOfTemplateState
		{
			get { return m_switchKeywordAsPartOfTemplateState; }
			set
			{
				m_switchKeywordAsPartOfTemplateState = value;
				RaisePropertyChanged("SwitchKeywordAsPartOfTemplateState");
			}
		}
		#endregion

		#region Public Methods
		public void Init(FilterEditSetEnum filterEditSet, IPresenterContext presenterContext, IKeywordManagerHolder keywordManagerHolder, KeywordManagerType keywordManagerType)
		{
			m_filterEditSet = filterEditSet;
			InitPresenterContext(presenterContext);
			InitKeywordManagerHolder(keywordManagerHolder, keywordManagerType);
			PropertyChanged += new PropertyChangedEventHandler(OnKeywordDefineTreeViewModelPropertyChanged);
			GetKeywordManager();
		}

		public void CreateKeyword()
		{
			if (SelectedKeyword != null)
			{
				IKeywordDefineViewModel keywordVM = SelectedKeyword.CreateNewChild(string.Empty);
				if (keywordVM != null)
				{
					keywordVM.Parent.ExpandCollapse(true);
					keywordVM.IsCreating = true;
					m_selectedKeyword = keywordVM.Keyword;
					SetFlatFilters();
					ApplySavedKeywordTreeState();
					if (SelectedKeyword != null)
						SelectedKeyword.IsEditing = true;
				}
			}
		}

		public void EditKeyword()
		{
			if (SelectedKeyword != null)
				SelectedKeyword.IsEditing = true;
		}

		public void DeleteKeyword()
		{
			if (SelectedKeyword != null)
			{
				bool confirmDeleteSelectedKeyword = false;
				if (IsKeywordUsedInNavigation(SelectedKeyword))
					confirmDeleteSelectedKeyword = ConfirmDeleteIfUsedInNavigation();
				else if (IsKeywordParentUsedInNavigation(SelectedKeyword))
					confirmDeleteSelectedKeyword = ConfirmDeleteIfUsedInNavigation();
				else
					confirmDeleteSelectedKeyword = ConfirmDeleteSelectedKeyword();
				if (confirmDeleteSelectedKeyword)
				{
					SetIsUpdatingData(true);
					SaveKeywordTreeState(GetSelectedKeywordAfterDelete(), false);
					KeywordManagerDeleteKeywordTree(SelectedKeyword.Keyword);
				}
			}
		}

		public void MoveKeywordToRoot()
		{
			if (SelectedKeyword != null)
			{
				m_isMovingKeywordToRoot = true;
				SelectedKeyword.PromoteKeyword(null);
			}
		}

		public void SwitchKeywordAsPartOfTemplate()
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				if (SelectedKeyword != null)
				{
					SelectedKeyword.IsPartOfTemplate = !SelectedKeyword.IsPartOfTemplate;
					SwitchKeywordAsPartOfTemplateState = SelectedKeyword.IsPartOfTemplate ?
						(int)ExpandCollapseEnum.Expand : (int)ExpandCollapseEnum.Collapse;
				}
			}
		}

		public void DeleteUnassignedKeywords()
		{
			if (ConfirmDeleteUnassignedKeywords())
			{
				SetIsUpdatingData(true);
				SaveKeywordTreeState(SelectedKeyword == null ? null : SelectedKeyword.Keyword, false);
				KeywordManagerDeleteUnassignedKeywords();
			}
		}
		#endregion

		#region IRefreshableViewModel Members
		public bool CanRefresh
		{
			get { return IsActivated && !IsRetrievingData && !IsUpdatingData; }
		}

		public void Refresh()
		{
			if (CanRefresh)
				RetrieveKeywordManager();
		}
		#endregion

		#region IActivatableViewModel Members
		public bool IsActivated
		{
			get { return m_isActivated; }
		}

		public void Activate(bool isActive)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				if (m_isActivated != isActive)
				{
					m_isActivated = isActive;
					GetKeywordManager();
					InitUserChannelRights(isActive);
					RaisePropertyChanged("IsSwitchKeywordAsPartOfTemplateVisible");
				}
			}
		}
		#endregion

		#region Protected Internal Methods
		protected override void OnFiltersPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (BindableObject.IsProperty(sender, e, "EditedName"))
			{
				IKeywordDefineViewModel modifiedKeyword = sender as IKeywordDefineViewModel;
				if (modifiedKeyword != null && SelectedKeyword != null)
				{
					if (modifiedKeyword.IsRootCreating || modifiedKeyword.IsCreating)
					{
						if (modifiedKeyword.IsCreating && modifiedKeyword.HasParent)
							modifiedKeyword.Parent.IsSelected = true;
						SaveKeywordTreeState(SelectedKeyword.EditedKeyword, SelectedKeyword.IsExpanded);
						if (string.IsNullOrEmpty(modifiedKeyword.EditedName))
						{
							modifiedKeyword.IsCreating = false;
							IKeywordDefineViewModel parentVM = modifiedKeyword.Parent as IKeywordDefineViewModel;
							if (parentVM != null)
							{
								parentVM.Children.Remove(modifiedKeyword);
								m_selectedKeyword = parentVM.Keyword;
								SetFlatFilters();
								ApplySavedKeywordTreeState();
							}
						}
						else
						{
							SetIsUpdatingData(true);
							KeywordManagerAddKeyword(modifiedKeyword.EditedKeyword);
						}
					}
					else if (!modifiedKeyword.EditedName.Equals(modifiedKeyword.Name))
					{
						bool confirmModifyKeyword = false;
						if (IsKeywordUsedInNavigation(modifiedKeyword))
							confirmModifyKeyword = ConfirmModifyIfUsedInNavigation();
						else
							confirmModifyKeyword = true;
						if (confirmModifyKeyword)
						{
							SetIsUpdatingData(true);
							SaveKeywordTreeState(SelectedKeyword.EditedKeyword, SelectedKeyword.IsExpanded);
							KeywordManagerModifyKeywordPrefix(modifiedKeyword.Keyword, modifiedKeyword.EditedKeyword);
						}
						modifiedKeyword.EditedName = string.Empty;
					}
				}
			}
			else if (BindableObject.IsProperty(sender, e, "PromotedKeyword"))
			{
				IKeywordDefineViewModel modifiedKeyword = sender as IKeywordDefineViewModel;
				if (modifiedKeyword != null)
				{
					bool confirmPromoteKeyword = false;
					if (IsKeywordUsedInNavigation(modifiedKeyword))
						confirmPromoteKeyword = ConfirmModifyIfUsedInNavigation();
					else if (IsKeywordParentUsedInNavigation(modifiedKeyword))
						confirmPromoteKeyword = ConfirmModifyIfUsedInNavigation();
					else
						confirmPromoteKeyword = true;
					if (confirmPromoteKeyword)
					{
						SetIsUpdatingData(true);
						SaveKeywordTreeState(modifiedKeyword.PromotedKeyword, modifiedKeyword.IsExpanded);
						if (m_isMovingKeywordToRoot)
						{
							m_selectedKeyword = null;
							m_isMovingKeywordToRoot = false;
						}
						if (modifiedKeyword.IsPartOfTemplate)
							KeywordManagerSetOptions(modifiedKeyword.Keyword, KMKeyword.RequiredEnum.NotARequiredKeyword);
						KeywordManagerModifyKeywordPrefix(modifiedKeyword.Keyword, modifiedKeyword.PromotedKeyword);
					}
				}
			}
			else if (BindableObject.IsProperty(sender, e, "IsPartOfTemplate") ||
				BindableObject.IsProperty(sender, e, "IsRequired"))
			{
				IKeywordDefineViewModel modifiedKeyword = sender as IKeywordDefineViewModel;
				if (modifiedKeyword != null)
				{
					SetIsUpdatingData(true);
					SaveKeywordTreeState(modifiedKeyword.Keyword, modifiedKeyword.IsExpanded);
					KeywordManagerSetOptions(modifiedKeyword.Keyword, modifiedKeyword.Required);
				}
			}
		}
		#endregion

		#region Private Properties
		IKeywordDefineViewModel SelectedKeyword
		{
			get { return SelectedFilter as IKeywordDefineViewModel; }
		}

		FilterSourceEnum FilterSource
		{
			get
			{
				return m_keywordManagerType.Equals(KeywordManagerType.Segment) ?
					FilterSourceEnum.SegmentKeyword : FilterSourceEnum.DocumentKeyword;
			}
		}
		#endregion

		#region Private Methods
		private void InitCommandBindings()
		{
			AddLocalCommandBinding(PresenterCommands.CreateKeywordCommand, CreateKeyword_Execute, CreateKeyword_CanExecute);
			AddLocalCommandBinding(PresenterCommands.EditKeywordCommand, EditKeyword_Execute, EditKeyword_CanExecute);
			AddLocalCommandBinding(PresenterCommands.DeleteKeywordCommand, DeleteKeyword_Execute, DeleteKeyword_CanExecute);
			AddLocalCommandBinding(PresenterCommands.MoveKeywordToRootCommand, MoveKeywordToRoot_Execute, MoveKeywordToRoot_CanExecute);
			AddLocalCommandBinding(PresenterCommands.SwitchKeywordAsPartOfTemplateCommand, SwitchKeywordAsPartOfTemplate_Execute, SwitchKeywordAsPartOfTemplate_CanExecute);
			AddLocalCommandBinding(PresenterCommands.DeleteUnassignedKeywordsCommand, DeleteUnassignedKeywords_Execute, DeleteUnassignedKeywords_CanExecute);
		}

		private void InitPresenterContext(IPresenterContext presenterContext)
		{
			Guard.ArgumentNull("presenterContext", presenterContext);
			PresenterContext = presenterContext;
		}

		private void InitKeywordManagerHolder(IKeywordManagerHolder keywordManagerHolder, KeywordManagerType keywordManagerType)
		{
			Guard.ArgumentNull("keywordManagerHolder", keywordManagerHolder);
			m_keywordManagerHolder = keywordManagerHolder;
			m_keywordManagerType = keywordManagerType;
			RaisePropertyChanged("IsKeywordManagerTypeDocument");
			RaisePropertyChanged("IsSwitchKeywordAsPartOfTemplateVisible");
			switch (m_keywordManagerType)
			{
				case KeywordManagerType.Document:
					InitDocumentKeywordManagerHolder();
					break;
				case KeywordManagerType.Segment:
					InitSegmentKeywordManagerHolder();
					break;
				default:
					InitDocumentKeywordManagerHolder();
					break;
			}
		}

		private void InitDocumentKeywordManagerHolder()
		{
			if (m_keywordManagerHolder == null)
				throw new MemberNullException("m_keywordManagerHolder");
			m_keywordManagerHolder.DocumentKeywordManagerRetrieved += new KeywordManagerRetrievedHandler(OnKeywordManagerRetrieved);
			m_keywordManagerHolder.DocumentKeywordManagerRetrieveError += new DataAccessorErrorHandler(OnKeywordManagerRetrieveError);
			m_keywordManagerHolder.DocumentKeywordManagerUpdated += new KeywordManagerUpdatedHandler(OnKeywordManagerUpdated);
			m_keywordManagerHolder.DocumentKeywordManagerUpdateError += new DataAccessorErrorHandler(OnKeywordManagerUpdateError);
		}

		private void InitSegmentKeywordManagerHolder()
		{
			if (m_keywordManagerHolder == null)
				throw new MemberNullException("m_keywordManagerHolder");
			m_keywordManagerHolder.SegmentKeywordManagerRetrieved += new KeywordManagerRetrievedHandler(OnKeywordManagerRetrieved);
			m_keywordManagerHolder.SegmentKeywordManagerRetrieveError += new DataAccessorErrorHandler(OnKeywordManagerRetrieveError);
			m_keywordManagerHolder.SegmentKeywordManagerUpdated += new KeywordManagerUpdatedHandler(OnKeywordManagerUpdated);
			m_keywordManagerHolder.SegmentKeywordManagerUpdateError += new DataAccessorErrorHandler(OnKeywordManagerUpdateError);
		}

		private void InitKeywordManager()
		{
			switch (m_keywordManagerType)
			{
				case KeywordManagerType.Document:
					InitDocumentKeywordManager();
					break;
				case KeywordManagerType.Segment:
					InitSegmentKeywordManager();
					break;
				default:
					InitDocumentKeywordManager();
					break;
			}
		}

		private void InitDocumentKeywordManager()
		{
			if (m_keywordManagerHolder == null)
				throw new MemberNullException("m_keywordManagerHolder");
			m_keywordManager = null;
			if (m_keywordManagerHolder.GetDocumentKeywordManager()) // init document keyword manager if needed
				m_keywordManager = m_keywordManagerHolder.DocumentKeywordManager;
		}

		private void InitSegmentKeywordManager()
		{
			if (m_keywordManagerHolder == null)
				throw new MemberNullException("m_keywordManagerHolder");
			m_keywordManager = null;
			if (m_keywordManagerHolder.GetSegmentKeywordManager()) // init segment keyword manager if needed
				m_keywordManager = m_keywordManagerHolder.SegmentKeywordManager;
		}

		private void GetKeywordManager()
		{
			if (IsActivated)
			{
				if (m_keywordManager == null || m_keywordManagerRetrieved || m_keywordManagerUpdated)
				{
					InitKeywordManager();
					if (m_keywordManager == null)
						SetIsRetrievingData(true);
					else
					{
						if (m_keywordManagerRetrieved && !IsRetrievingData)
							SetIsRetrievingData(true);
						else if (m_keywordManagerUpdated && !IsUpdatingData)
							SetIsUpdatingData(true);
						Dispatcher.TimedInvoke(200, new Action(BuildKeywordTree));
					}
				}
			}
		}

		private void BuildKeywordTree()
		{
			InitKeywordTree();
			if (m_keywordManagerRetrieved)
			{
				SetDataRetrieved(false);
				SetIsRetrievingData(false);
			}
			if (m_keywordManagerUpdated)
			{
				SetDataUpdated(false);
				SetIsUpdatingData(false);
			}
			RaisePropertyChanged("HasFilters");
		}

		private void RetrieveKeywordManager()
		{
			if (m_keywordManagerHolder == null)
				throw new MemberNullException("m_keywordManagerHolder");
			if (IsActivated)
			{
				SetIsRetrievingData(true);
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.RetrieveDocumentKeywordManager();
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.RetrieveSegmentKeywordManager();
						break;
					default:
						m_keywordManagerHolder.RetrieveDocumentKeywordManager();
						break;
				}
			}
		}

		private void SetIsRetrievingData(bool isRetrievingData)
		{
			if (!m_keywordManagerUpdated && !IsUpdatingData)
			{
				SetIsRetrievingData(isRetrievingData, FreezeContext.KeywordManagerRetrieval);
				RaisePropertyChanged("CanRefresh");
			}
		}

		private void SetIsUpdatingData(bool isUpdatingData)
		{
			if (!m_keywordManagerRetrieved && !IsRetrievingData)
			{
				SetIsUpdatingData(isUpdatingData, FreezeContext.KeywordManagerUpdate);
				RaisePropertyChanged("CanRefresh");
			}
		}

		private void SetDataRetrieved(bool isDataRetrieved)
		{
			if (isDataRetrieved && !m_keywordManagerUpdated && !IsUpdatingData)
				m_keywordManagerRetrieved = true;
			else
				m_keywordManagerRetrieved = false;
		}

		private void SetDataUpdated(bool isDataUpdated)
		{
			if (isDataUpdated && !m_keywordManagerRetrieved && !IsRetrievingData)
				m_keywordManagerUpdated = true;
			else
				m_keywordManagerUpdated = false;
		}

		private void InitKeywordTree()
		{
			if (m_keywordManager == null)
				throw new MemberNullException("m_keywordManager");
			Filters.Clear();
			KeywordDefineViewModel rootKeywordVM = new KeywordDefineViewModel(GetRootDroppingKeywordName(), KMKeyword.RequiredEnum.NotARequiredKeyword, IsSwitchKeywordAsPartOfTemplateVisible, FilterTypeEnum.RootDropping, FilterSource);
			Filters.Add(rootKeywordVM);
			KeywordDefineViewModel rootCreatingKeywordVM = new KeywordDefineViewModel(GetKeywordCreatingHint(), KMKeyword.RequiredEnum.NotARequiredKeyword, IsSwitchKeywordAsPartOfTemplateVisible, FilterTypeEnum.RootCreating, FilterSource);
			Filters.Add(rootCreatingKeywordVM);
			foreach (KeywordManagerItem keywordItem in m_keywordManager) // we assume that they are somewhat alphabetical ordered
			{
				Keyword keySegment = keywordItem.ToBaseKeyword();
				if (keySegment != null && !keySegment.IsEmpty)
				{
					if (!keySegment.HasMultiValues)
						GetOrAddKeyword(null, Filters, keySegment, keywordItem);
					else
					{
						IKeywordDefineViewModel subKeywordVM = GetOrAddKeyword(null, Filters, keySegment.GetHeadSubKeyword(1), keywordItem);
						while (keySegment.HasMultiValues)
						{
							keySegment = keySegment.GetSubKeywordFromEnd(keySegment.Count - 1);
							subKeywordVM = GetOrAddKeyword(subKeywordVM, subKeywordVM.Children, keySegment, keywordItem);
						}
					}
				}
			}
			SetFlatFilters();
			ApplySavedKeywordTreeState();
		}

		private IKeywordDefineViewModel GetOrAddKeyword(IKeywordDefineViewModel parentKeywordVM, IFilterListViewModel keywordVMList, Keyword keyword, KeywordManagerItem keywordItem)
		{
			if (keywordVMList == null)
				keywordVMList = new FilterListViewModel();
			string strKeyword = GetFilterName(keyword);
			IKeywordDefineViewModel keywordVM = keywordVMList.GetFilter(strKeyword) as IKeywordDefineViewModel;
			if (keywordVM == null) // add keyword
			{
				KMKeyword.RequiredEnum required = KMKeyword.RequiredEnum.NotARequiredKeyword;
				if (keywordItem.RequiredOption != null)
					required = keywordItem.RequiredOption.Value;
				if (parentKeywordVM == null)
				{
					keywordVM = new KeywordDefineViewModel(strKeyword, required, IsSwitchKeywordAsPartOfTemplateVisible, FilterTypeEnum.Normal, FilterSource);
					keywordVMList.AddUnique(keywordVM);
				}
				else
					keywordVM = parentKeywordVM.AddChild(strKeyword, required);
				keywordVM.ExpandCollapse(ExpandCollapseAllFilterState == (int)ExpandCollapseEnum.Expand);
			}
			return keywordVM;
		}

		private void KeywordManagerSetOptions(Keyword keyword, KMKeyword.RequiredEnum requiredOption)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.DocumentKeywordManagerSetOptions(keyword, requiredOption);
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.SegmentKeywordManagerSetOptions(keyword, requiredOption);
						break;
					default:
						m_keywordManagerHolder.DocumentKeywordManagerSetOptions(keyword, requiredOption);
						break;
				}
			}
		}

		private void KeywordManagerAddKeyword(Keyword newKeyword)
		{
#if DEBUG
			using (new DebugTimer())
#endif
			{
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.DocumentKeywordManagerAddKeyword(newKeyword);
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.SegmentKeywordManagerAddKeyword(newKeyword);
						break;
					default:
						m_keywordManagerHolder.DocumentKeywordManagerAddKeyword(newKeyword);
						break;
				}
			}
		}

		private void KeywordManagerDeleteKeywordTree(Keyword keywordPrefixToDelete)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.DocumentKeywordManagerDeleteKeywordTree(keywordPrefixToDelete);
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.SegmentKeywordManagerDeleteKeywordTree(keywordPrefixToDelete);
						break;
					default:
						m_keywordManagerHolder.DocumentKeywordManagerDeleteKeywordTree(keywordPrefixToDelete);
						break;
				}
			}
		}

		private void KeywordManagerModifyKeywordPrefix(Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.DocumentKeywordManagerModifyKeywordPrefix(oldKeywordPrefix, newKeywordPrefix);
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.SegmentKeywordManagerModifyKeywordPrefix(oldKeywordPrefix, newKeywordPrefix);
						break;
					default:
						m_keywordManagerHolder.DocumentKeywordManagerModifyKeywordPrefix(oldKeywordPrefix, newKeywordPrefix);
						break;
				}
			}
		}

		private void KeywordManagerDeleteUnassignedKeywords()
		{
			bool alsoRequired = false;
#if DEBUG
			using(new DebugTimer())
#endif
			{
				switch (m_keywordManagerType)
				{
					case KeywordManagerType.Document:
						m_keywordManagerHolder.DocumentKeywordManagerDeleteUnassignedKeywords(alsoRequired);
						break;
					case KeywordManagerType.Segment:
						m_keywordManagerHolder.SegmentKeywordManagerDeleteUnassignedKeywords(alsoRequired);
						break;
					default:
						m_keywordManagerHolder.DocumentKeywordManagerDeleteUnassignedKeywords(alsoRequired);
						break;
				}
			}
		}

		private Keyword GetSelectedKeywordAfterDelete()
		{
			if (SelectedFilter != null)
			{
				bool foundSelectedFilter = false;
				IKeywordDefineViewModel nextKeywordSelected = null;
				IFilterListViewModel filters = SelectedFilter.HasParent ? SelectedFilter.Parent.Children : Filters;
				foreach (IKeywordDefineViewModel filter in filters)
				{
					if (foundSelectedFilter)
					{
						nextKeywordSelected = filter;
						break;
					}
					if (filter == SelectedFilter)
						foundSelectedFilter = true;
					if (!foundSelectedFilter)
						nextKeywordSelected = filter;
				}
				if (nextKeywordSelected != null)
					return nextKeywordSelected.Keyword;
				if (SelectedFilter.HasParent)
				{
					IKeywordDefineViewModel parentKeywordVM = SelectedFilter.Parent as IKeywordDefineViewModel;
					if (parentKeywordVM != null)
						return parentKeywordVM.Keyword;
				}
			}
			return null;
		}

		private void SaveKeywordTreeState(Keyword selectedKeyword, bool addSelectedKeywordInExpandedList)
		{
			m_expandedKeywordList.Clear();
			foreach (IKeywordDefineViewModel keywordVM in FlatFilters)
			{
				if (keywordVM.IsExpanded)
				{
					if (keywordVM.Keyword.CompareTo(keywordVM.PromotedKeyword) != 0)
						m_expandedKeywordList.Add(keywordVM.PromotedKeyword);
					else if (keywordVM.Keyword.CompareTo(keywordVM.EditedKeyword) != 0)
						m_expandedKeywordList.Add(keywordVM.EditedKeyword);
					else
						m_expandedKeywordList.Add(keywordVM.Keyword);
				}
			}
			m_selectedKeyword = selectedKeyword;
			if (addSelectedKeywordInExpandedList && m_selectedKeyword != null)
				m_expandedKeywordList.Add(m_selectedKeyword);
		}

		private void ApplySavedKeywordTreeState()
		{
			bool isSelectedFilter = false;
			Keyword expandedKeyword = null;
			foreach (IKeywordDefineViewModel keywordVM in FlatFilters)
			{
				if (m_expandedKeywordList.Count > 0)
				{
					foreach (Keyword keyword in m_expandedKeywordList)
					{
						if (keyword.CompareTo(keywordVM.Keyword) == 0)
						{
							expandedKeyword = keyword;
							keywordVM.IsExpanded = keywordVM.IsExpandable;
							break;
						}
					}
					m_expandedKeywordList.Remove(expandedKeyword);
					expandedKeyword = null;
				}
				if (m_selectedKeyword != null && m_selectedKeyword.CompareTo(keywordVM.Keyword) == 0)
				{
					if (!IsInSearchMode || (IsInSearchMode && keywordVM.IsFound || keywordVM.IsVisibleAnyway))
					{
						keywordVM.IsSelected = true;
						isSelectedFilter = true;
					}
					m_selectedKeyword = null;
				}
				if (m_selectedKeyword == null && m_expandedKeywordList.Count <= 0)
					break;
			}
			if (!isSelectedFilter)
				ResetSelectedFilter();
			m_selectedKeyword = null;
			m_expandedKeywordList.Clear();
		}

		private string GetRootDroppingKeywordName()
		{
			return PresenterCommonViewModelStrings.IDS_TxtRootDroppingKeywordName;
		}

		private string GetKeywordCreatingHint()
		{
			return PresenterCommonViewModelStrings.IDS_TxtKeywordCreatingHint;
		}

		private NavigationTreeDefinitionItem.SearchSourceEnum GetSearchSource(FilterSourceEnum filterSource)
		{
			return filterSource.Equals(FilterSourceEnum.SegmentKeyword) ?
				NavigationTreeDefinitionItem.SearchSourceEnum.OriginalSegmentKeyword : NavigationTreeDefinitionItem.SearchSourceEnum.OriginalDocumentKeyword;
		}

		private bool IsKeywordUsedInNavigation(IKeywordDefineViewModel modifiedKeyword)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				if (PresenterContext.NavigationManager.NavigationSettings.HasNavigationTreeDefinitionList)
				{
					foreach (NavigationTreeDefinition ntd in PresenterContext.NavigationManager.NavigationSettings.NavigationTreeDefinitionList)
					{
						foreach (NavigationTreeDefinitionItem ntdItem in ntd.Levels)
						{
							if (ntdItem.Level.Equals(modifiedKeyword.Keyword) && ntdItem.SearchSource.Equals(GetSearchSource(modifiedKeyword.FilterSource)))
								return true;
						}
					}
				}
				return false;
			}
		}

		private bool IsKeywordParentUsedInNavigation(IKeywordDefineViewModel modifiedKeyword)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				if (!modifiedKeyword.HasBrothers)
				{
					IKeywordDefineViewModel parent = modifiedKeyword.Parent as IKeywordDefineViewModel;
					if (parent != null && PresenterContext.NavigationManager.NavigationSettings.HasNavigationTreeDefinitionList)
					{
						foreach (NavigationTreeDefinition ntd in PresenterContext.NavigationManager.NavigationSettings.NavigationTreeDefinitionList)
						{
							foreach (NavigationTreeDefinitionItem ntdItem in ntd.Levels)
							{
								if (ntdItem.Level.Equals(parent.Keyword) && ntdItem.SearchSource.Equals(GetSearchSource(parent.FilterSource)))
									return true;
							}
						}
					}
				}
				return false;
			}
		}

		private bool ConfirmDeleteSelectedKeyword()
		{
			return SystemUIHandler.LocalShellHandler.Confirm(PresenterCommonViewModelStrings.IDS_ConfirmDeleteSelectedKeyword);
		}

		private bool ConfirmDeleteIfUsedInNavigation()
		{
			return SystemUIHandler.LocalShellHandler.Confirm(PresenterCommonViewModelStrings.IDS_ConfirmDeleteIfUsedInNavigation);
		}

		private bool ConfirmModifyIfUsedInNavigation()
		{
			return SystemUIHandler.LocalShellHandler.Confirm(PresenterCommonViewModelStrings.IDS_ConfirmModifyIfUsedInNavigation);
		}

		private bool ConfirmDeleteUnassignedKeywords()
		{
			return SystemUIHandler.LocalShellHandler.Confirm(PresenterCommonViewModelStrings.IDS_ConfirmDeleteUnassignedKeywords);
		}
		#endregion

		#region Private Event Handlers
		private void OnKeywordDefineTreeViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
#if DEBUG
			using(new DebugTimer())
#endif
			{
				if (BindableObject.IsProperty(sender, e, "SelectedFilter"))
				{
					if (SelectedKeyword != null)
					{
						SwitchKeywordAsPartOfTemplateState = SelectedKeyword.IsPartOfTemplate ?
							(int)ExpandCollapseEnum.Expand : (int)ExpandCollapseEnum.Collapse;
					}
					Dispatcher.TimedInvoke(100, new Action(() => RaiseCanExecuteChanged(PresenterCommands.CreateKeywordCommand)));
					Dispatcher.TimedInvoke(150, new Action(() => RaiseCanExecuteChanged(PresenterCommands.EditKeywordCommand)));
					Dispatcher.TimedInvoke(200, new Action(() => RaiseCanExecuteChanged(PresenterCommands.DeleteKeywordCommand)));
					Dispatcher.TimedInvoke(250, new Action(() => RaiseCanExecuteChanged(PresenterCommands.MoveKeywordToRootCommand)));
					Dispatcher.TimedInvoke(300, new Action(() => RaiseCanExecuteChanged(PresenterCommands.SwitchKeywordAsPartOfTemplateCommand)));
					Dispatcher.TimedInvoke(350, new Action(() => RaiseCanExecuteChanged(PresenterCommands.DeleteUnassignedKeywordsCommand)));
				}
			}
		}

		private void OnKeywordManagerRetrieved()
		{
			SetDataRetrieved(true);
			GetKeywordManager();
		}

		private void OnKeywordManagerRetrieveError(Exception e)
		{
			if (e != null)
				SystemUIHandler.ReportException(e);
			SetIsRetrievingData(false);
		}

		private void OnKeywordManagerUpdated()
		{
			SetDataUpdated(true);
			if (IsActivated)
				GetKeywordManager();
			PresenterContext.FilterManager.NotifyFiltersModified();
		}

		private void OnKeywordManagerUpdateError(Exception e)
		{
			if (IsActivated && e != null)
				SystemUIHandler.ReportException(e);
			SetIsUpdatingData(false);
		}
		#endregion
	}
	#endregion
}
