/*
 * Declares the routed commands of the EasyNote screens as process-wide singletons: each static
 * field is created once when the class is first used and handed out unchanged by its property. The
 * commands carry no behaviour of their own. WPF routes each execution through the element tree to
 * whatever CommandBinding handles it, and CanExecute is false wherever none does. Most come as
 * Enter and Leave pairs for one mode; the last seven are single actions.
 */
using System.Windows.Input;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The commands of the EasyNote screens: entering and leaving each mode, and the actions on
	/// buttons, lexicon entries and events.
	/// </summary>
	public static class EasyNoteCommands
	{
		/// <summary>
		/// The name string repeats the property name and is what RoutedCommand.Name returns; the
		/// owner type ties the command to this class. The constructor throws for a null or empty
		/// name or a null owner, and that would fail the type initializer.
		/// </summary>
		static readonly RoutedCommand g_enterNewDocumentModeCommand = new RoutedCommand("EnterNewDocumentModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Enter and Leave are separate instances, so a view handling both needs two
		/// CommandBindings; a shared handler can tell them apart by reference or by Name.
		/// </summary>
		static readonly RoutedCommand g_leaveNewDocumentModeCommand = new RoutedCommand("LeaveNewDocumentModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// The two-argument constructor leaves InputGestures empty, so none of these commands has a
		/// key shortcut of its own.
		/// </summary>
		static readonly RoutedCommand g_enterNewTemplateModeCommand = new RoutedCommand("EnterNewTemplateModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveNewTemplateModeCommand = new RoutedCommand("LeaveNewTemplateModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// RoutedCommand, unlike RoutedUICommand, has no Text, so menus and buttons get no label
		/// from these objects.
		/// </summary>
		static readonly RoutedCommand g_enterNewDocumentPropertiesModeCommand = new RoutedCommand("EnterNewDocumentPropertiesModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveNewDocumentPropertiesModeCommand = new RoutedCommand("LeaveNewDocumentPropertiesModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Executing one without a target sends it from the element with keyboard focus; if nothing
		/// on that route handles it, nothing happens.
		/// </summary>
		static readonly RoutedCommand g_enterDocumentModeCommand = new RoutedCommand("EnterDocumentModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveDocumentModeCommand = new RoutedCommand("LeaveDocumentModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Because the fields are static readonly, bindings made at any time compare against the
		/// same object and stay matched for the life of the process.
		/// </summary>
		static readonly RoutedCommand g_enterDocumentEditModeCommand = new RoutedCommand("EnterDocumentEditModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveDocumentEditModeCommand = new RoutedCommand("LeaveDocumentEditModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// The tunnelling PreviewExecuted runs before the bubbling Executed, so an outer element
		/// can intercept one of these before the element nearer the target sees it.
		/// </summary>
		static readonly RoutedCommand g_enterTaggingPanelEditModeCommand = new RoutedCommand("EnterTaggingPanelEditModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveTaggingPanelEditModeCommand = new RoutedCommand("LeaveTaggingPanelEditModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// A CommandBinding with an Executed handler marks the event handled, so only the first
		/// binding on the route runs for a given execution.
		/// </summary>
		static readonly RoutedCommand g_enterTaggerModeCommand = new RoutedCommand("EnterTaggerModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveTaggerModeCommand = new RoutedCommand("LeaveTaggerModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// A command parameter travels in the event arguments, not in the command object, so one
		/// instance serves every call site.
		/// </summary>
		static readonly RoutedCommand g_enterTaggerEditModeCommand = new RoutedCommand("EnterTaggerEditModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveTaggerEditModeCommand = new RoutedCommand("LeaveTaggerEditModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// WPF re-queries CanExecute when CommandManager raises RequerySuggested; an Enter command
		/// is enabled only where a handler sets CanExecute to true.
		/// </summary>
		static readonly RoutedCommand g_enterSharingModeCommand = new RoutedCommand("EnterSharingModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveSharingModeCommand = new RoutedCommand("LeaveSharingModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// A binding can be registered once per element type through
		/// CommandManager.RegisterClassCommandBinding instead of on each instance.
		/// </summary>
		static readonly RoutedCommand g_enterTaggingToolPropertiesEditorModeCommand = new RoutedCommand("EnterTaggingToolPropertiesEditorModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveTaggingToolPropertiesEditorModeCommand = new RoutedCommand("LeaveTaggingToolPropertiesEditorModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_enterButtonTemplatePropertiesEditorModeCommand = new RoutedCommand("EnterButtonTemplatePropertiesEditorModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveButtonTemplatePropertiesEditorModeCommand = new RoutedCommand("LeaveButtonTemplatePropertiesEditorModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Menu items and toolbar buttons in their own focus scope route these commands from the
		/// element focused in the enclosing scope.
		/// </summary>
		static readonly RoutedCommand g_enterLexiconEntryPickerModeCommand = new RoutedCommand("EnterLexiconEntryPickerModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveLexiconEntryPickerModeCommand = new RoutedCommand("LeaveLexiconEntryPickerModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// A command fired while no element has focus and no target is given has no route and does
		/// nothing.
		/// </summary>
		static readonly RoutedCommand g_enterButtonTemplatePickerModeCommand = new RoutedCommand("EnterButtonTemplatePickerModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveButtonTemplatePickerModeCommand = new RoutedCommand("LeaveButtonTemplatePickerModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Field initializers run in declaration order inside the type initializer, so every
		/// command exists before any property below returns.
		/// </summary>
		static readonly RoutedCommand g_enterNewLexiconEntryModeCommand = new RoutedCommand("EnterNewLexiconEntryModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveNewLexiconEntryModeCommand = new RoutedCommand("LeaveNewLexiconEntryModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Handlers run synchronously during routing, so an exception thrown by an Executed handler
		/// comes out of the call that executed the command.
		/// </summary>
		static readonly RoutedCommand g_enterEventEditorModeCommand = new RoutedCommand("EnterEventEditorModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveEventEditorModeCommand = new RoutedCommand("LeaveEventEditorModeCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// The merge pair closes the Enter/Leave series; the commands that follow have no Leave
		/// partner.
		/// </summary>
		static readonly RoutedCommand g_enterMergeLexiconEntriesModeCommand = new RoutedCommand("EnterMergeLexiconEntriesModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_leaveMergeLexiconEntriesModeCommand = new RoutedCommand("LeaveMergeLexiconEntriesModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_selectTemplateToMergeLexiconCommand = new RoutedCommand("SelectTemplateToMergeLexiconCommand", typeof(EasyNoteCommands));
		/// <summary>
		/// Single actions such as this one run once per execution, and nothing pairs them with a
		/// later Leave.
		/// </summary>
		static readonly RoutedCommand g_addTaggingButtonCommand = new RoutedCommand("AddTaggingButtonCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_assignLexiconEntryModeCommand = new RoutedCommand("AssignLexiconEntryModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_deleteLexiconEntryModeCommand = new RoutedCommand("DeleteLexiconEntryModeCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_deleteTaggingButtonCommand = new RoutedCommand("DeleteTaggingButtonCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_markSegmentAsFavoriteCommand = new RoutedCommand("MarkSegmentAsFavoriteCommand", typeof(EasyNoteCommands));
		static readonly RoutedCommand g_togglePresenterItemSelectionCommand = new RoutedCommand("TogglePresenterItemSelectionCommand", typeof(EasyNoteCommands));

		/// <summary>
		/// Read-only properties expose the fields, so XAML can reach them through x:Static and code
		/// through the class name.
		/// </summary>
		public static RoutedCommand EnterNewDocumentModeCommand { get { return g_enterNewDocumentModeCommand; } }
		public static RoutedCommand LeaveNewDocumentModeCommand { get { return g_leaveNewDocumentModeCommand; } }
		public static RoutedCommand EnterNewTemplateModeCommand { get { return g_enterNewTemplateModeCommand; } }
		public static RoutedCommand LeaveNewTemplateModeCommand { get { return g_leaveNewTemplateModeCommand; } }
		public static RoutedCommand EnterNewDocumentPropertiesModeCommand { get { return g_enterNewDocumentPropertiesModeCommand; } }
		public static RoutedCommand LeaveNewDocumentPropertiesModeCommand { get { return g_leaveNewDocumentPropertiesModeCommand; } }
		public static RoutedCommand EnterDocumentModeCommand { get { return g_enterDocumentModeCommand; } }
		public static RoutedCommand LeaveDocumentModeCommand { get { return g_leaveDocumentModeCommand; } }
		public static RoutedCommand EnterDocumentEditModeCommand { get { return g_enterDocumentEditModeCommand; } }
		public static RoutedCommand LeaveDocumentEditModeCommand { get { return g_leaveDocumentEditModeCommand; } }
		public static RoutedCommand EnterTaggingPanelEditModeCommand { get { return g_enterTaggingPanelEditModeCommand; } }
		public static RoutedCommand LeaveTaggingPanelEditModeCommand { get { return g_leaveTaggingPanelEditModeCommand; } }
		public static RoutedCommand EnterTaggerModeCommand { get { return g_enterTaggerModeCommand; } }
		public static RoutedCommand LeaveTaggerModeCommand { get { return g_leaveTaggerModeCommand; } }
		public static RoutedCommand EnterTaggerEditModeCommand { get { return g_enterTaggerEditModeCommand; } }
		public static RoutedCommand LeaveTaggerEditModeCommand { get { return g_leaveTaggerEditModeCommand; } }
		public static RoutedCommand EnterSharingModeCommand { get { return g_enterSharingModeCommand; } }
		public static RoutedCommand LeaveSharingModeCommand { get { return g_leaveSharingModeCommand; } }
		public static RoutedCommand EnterTaggingToolPropertiesEditorModeCommand { get { return g_enterTaggingToolPropertiesEditorModeCommand; } }
		public static RoutedCommand LeaveTaggingToolPropertiesEditorModeCommand { get { return g_leaveTaggingToolPropertiesEditorModeCommand; } }
		public static RoutedCommand EnterButtonTemplatePropertiesEditorModeCommand { get { return g_enterButtonTemplatePropertiesEditorModeCommand; } }
		public static RoutedCommand LeaveButtonTemplatePropertiesEditorModeCommand { get { return g_leaveButtonTemplatePropertiesEditorModeCommand; } }
		public static RoutedCommand EnterLexiconEntryPickerModeCommand { get { return g_enterLexiconEntryPickerModeCommand; } }
		public static RoutedCommand LeaveLexiconEntryPickerModeCommand { get { return g_leaveLexiconEntryPickerModeCommand; } }
		public static RoutedCommand EnterButtonTemplatePickerModeCommand { get { return g_enterButtonTemplatePickerModeCommand; } }
		public static RoutedCommand LeaveButtonTemplatePickerModeCommand { get { return g_leaveButtonTemplatePickerModeCommand; } }
		public static RoutedCommand EnterNewLexiconEntryModeCommand { get { return g_enterNewLexiconEntryModeCommand; } }
		public static RoutedCommand LeaveNewLexiconEntryModeCommand { get { return g_leaveNewLexiconEntryModeCommand; } }
		public static RoutedCommand EnterEventEditorModeCommand { get { return g_enterEventEditorModeCommand; } }
		public static RoutedCommand LeaveEventEditorModeCommand { get { return g_leaveEventEditorModeCommand; } }
		public static RoutedCommand EnterMergeLexiconEntriesModeCommand { get { return g_enterMergeLexiconEntriesModeCommand; } }
		public static RoutedCommand LeaveMergeLexiconEntriesModeCommand { get { return g_leaveMergeLexiconEntriesModeCommand; } }
		public static RoutedCommand SelectTemplateToMergeLexiconCommand { get { return g_selectTemplateToMergeLexiconCommand; } }
		public static RoutedCommand AddTaggingButtonCommand { get { return g_addTaggingButtonCommand; } }
		public static RoutedCommand AssignLexiconEntryModeCommand { get { return g_assignLexiconEntryModeCommand; } }
		public static RoutedCommand DeleteLexiconEntryModeCommand { get { return g_deleteLexiconEntryModeCommand; } }
		public static RoutedCommand DeleteTaggingButtonCommand { get { return g_deleteTaggingButtonCommand; } }
		public static RoutedCommand MarkSegmentAsFavoriteCommand { get { return g_markSegmentAsFavoriteCommand; } }
		/// <summary>
		/// Returns the same instance on every read, so comparing e.Command with this property by
		/// reference identifies the command.
		/// </summary>
		public static RoutedCommand TogglePresenterItemSelectionCommand { get { return g_togglePresenterItemSelectionCommand; } }
	}
}
