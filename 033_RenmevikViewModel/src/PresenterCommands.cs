/*
 * Holds one WPF RoutedCommand for each presenter action: presenting items, acting on matches and
 * segments, editing keywords, managing a list of navigation tree definitions, and searching. A
 * RoutedCommand does no work itself; executing it raises routed events that travel up the element
 * tree from the target until a CommandBinding for that same instance handles them, so whatever
 * handles a command must register a binding for the exact object exposed here.
 */
using System.Windows.Input;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The commands of the presenter's items, keyword trees, navigation trees and searches.
	/// </summary>
	public static class PresenterCommands
	{
		/// <summary>
		/// Each field is built once, no later than the first use of the class, with the property's
		/// name and this class as owner; the name is descriptive only, since bindings match a
		/// command by object identity, not by name.
		/// </summary>
		static readonly RoutedCommand g_presentCommand = new RoutedCommand("PresentCommand", typeof(PresenterCommands));
		/// <summary>
		/// PresentAndPlayCommand is a separate instance from PresentCommand, so a binding for one
		/// never fires for the other.
		/// </summary>
		static readonly RoutedCommand g_presentAndPlayCommand = new RoutedCommand("PresentAndPlayCommand", typeof(PresenterCommands));
		/// <summary>
		/// The next six commands act on matches and segments; adding, removing and toggling a
		/// favorite are three distinct instances, so each needs its own binding.
		/// </summary>
		static readonly RoutedCommand g_activateMatchNavigatorCommand = new RoutedCommand("ActivateMatchNavigatorCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_addMatchFavoriteCommand = new RoutedCommand("AddMatchFavoriteCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_removeMatchFavoriteCommand = new RoutedCommand("RemoveMatchFavoriteCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_toggleMatchFavoriteCommand = new RoutedCommand("ToggleMatchFavoriteCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_downloadMatchCommand = new RoutedCommand("DownloadMatchCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_deleteSegmentCommand = new RoutedCommand("DeleteSegmentCommand", typeof(PresenterCommands));
		/// <summary>
		/// Keyword editor commands, matching the editor's actions of creating, renaming, deleting,
		/// moving to the root and switching part-of-template. Like every RoutedCommand they carry
		/// no node themselves: the node, if any, reaches the handler as the command parameter set
		/// by the source.
		/// </summary>
		static readonly RoutedCommand g_createKeywordCommand = new RoutedCommand("CreateKeywordCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_editKeywordCommand = new RoutedCommand("EditKeywordCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_deleteKeywordCommand = new RoutedCommand("DeleteKeywordCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_moveKeywordToRootCommand = new RoutedCommand("MoveKeywordToRootCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_switchKeywordAsPartOfTemplateCommand = new RoutedCommand("SwitchKeywordAsPartOfTemplateCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_deleteUnassignedKeywordsCommand = new RoutedCommand("DeleteUnassignedKeywordsCommand", typeof(PresenterCommands));
		/// <summary>
		/// Navigation tree definition commands: a list edited by add, edit, remove and reorder,
		/// then saved or cancelled as a whole.
		/// </summary>
		static readonly RoutedCommand g_addNavigationTreeDefinitionCommand = new RoutedCommand("AddNavigationTreeDefinitionCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_editNavigationTreeDefinitionCommand = new RoutedCommand("EditNavigationTreeDefinitionCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_removeNavigationTreeDefinitionCommand = new RoutedCommand("RemoveNavigationTreeDefinitionCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_moveUpNavigationTreeDefinitionCommand = new RoutedCommand("MoveUpNavigationTreeDefinitionCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_moveDownNavigationTreeDefinitionCommand = new RoutedCommand("MoveDownNavigationTreeDefinitionCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_saveNavigationTreeDefinitionListCommand = new RoutedCommand("SaveNavigationTreeDefinitionListCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_cancelNavigationTreeDefinitionListCommand = new RoutedCommand("CancelNavigationTreeDefinitionListCommand", typeof(PresenterCommands));
		/// <summary>
		/// Search commands; they share names with ISearchViewModel's command properties, but a
		/// RoutedCommand reaches only handlers bound to this exact instance.
		/// </summary>
		static readonly RoutedCommand g_searchCommand = new RoutedCommand("SearchCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_searchInSegmentCommand = new RoutedCommand("SearchInSegmentCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_clearAllFilterCommand = new RoutedCommand("ClearAllFilterCommand", typeof(PresenterCommands));
		static readonly RoutedCommand g_clearSearchCommand = new RoutedCommand("ClearSearchCommand", typeof(PresenterCommands));

		/// <summary>
		/// Each getter returns the same stored instance on every call, which matching by identity
		/// depends on; returning a new RoutedCommand here would leave every existing binding
		/// unmatched.
		/// </summary>
		public static RoutedCommand PresentCommand { get { return g_presentCommand; } }
		public static RoutedCommand PresentAndPlayCommand { get { return g_presentAndPlayCommand; } }
		public static RoutedCommand ActivateMatchNavigatorCommand { get { return g_activateMatchNavigatorCommand; } }
		public static RoutedCommand AddMatchFavoriteCommand { get { return g_addMatchFavoriteCommand; } }
		public static RoutedCommand RemoveMatchFavoriteCommand { get { return g_removeMatchFavoriteCommand; } }
		public static RoutedCommand ToggleMatchFavoriteCommand { get { return g_toggleMatchFavoriteCommand; } }
		public static RoutedCommand DownloadMatchCommand { get { return g_downloadMatchCommand; } }
		public static RoutedCommand DeleteSegmentCommand { get { return g_deleteSegmentCommand; } }
		public static RoutedCommand CreateKeywordCommand { get { return g_createKeywordCommand; } }
		public static RoutedCommand EditKeywordCommand { get { return g_editKeywordCommand; } }
		public static RoutedCommand DeleteKeywordCommand { get { return g_deleteKeywordCommand; } }
		public static RoutedCommand MoveKeywordToRootCommand { get { return g_moveKeywordToRootCommand; } }
		public static RoutedCommand SwitchKeywordAsPartOfTemplateCommand { get { return g_switchKeywordAsPartOfTemplateCommand; } }
		public static RoutedCommand DeleteUnassignedKeywordsCommand { get { return g_deleteUnassignedKeywordsCommand; } }
		public static RoutedCommand AddNavigationTreeDefinitionCommand { get { return g_addNavigationTreeDefinitionCommand; } }
		public static RoutedCommand EditNavigationTreeDefinitionCommand { get { return g_editNavigationTreeDefinitionCommand; } }
		public static RoutedCommand RemoveNavigationTreeDefinitionCommand { get { return g_removeNavigationTreeDefinitionCommand; } }
		public static RoutedCommand MoveUpNavigationTreeDefinitionCommand { get { return g_moveUpNavigationTreeDefinitionCommand; } }
		public static RoutedCommand MoveDownNavigationTreeDefinitionCommand { get { return g_moveDownNavigationTreeDefinitionCommand; } }
		public static RoutedCommand SaveNavigationTreeDefinitionListCommand { get { return g_saveNavigationTreeDefinitionListCommand; } }
		public static RoutedCommand CancelNavigationTreeDefinitionListCommand { get { return g_cancelNavigationTreeDefinitionListCommand; } }
		/// <summary>
		/// CanExecute for these, as for every RoutedCommand, asks the bound handler; with no
		/// binding on the route it returns false, which disables controls using the command.
		/// </summary>
		public static RoutedCommand SearchCommand { get { return g_searchCommand; } }
		public static RoutedCommand SearchInSegmentCommand { get { return g_searchInSegmentCommand; } }
		public static RoutedCommand ClearAllFilterCommand { get { return g_clearAllFilterCommand; } }
		/// <summary>
		/// A new command needs both a field and a getter here, and a CommandBinding wherever it
		/// should run.
		/// </summary>
		public static RoutedCommand ClearSearchCommand { get { return g_clearSearchCommand; } }
	}
}
