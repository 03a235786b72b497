/*
 * Holds the six routed commands used by the publisher wizard's pages. Each one is created once, in
 * a static field initializer, with its own name and with PublisherWizardCommands as the owner
 * type. Each is then handed out through a read-only property. Every page, binding and command
 * handler therefore gets the same instance.
 */
using System.Windows.Input;

namespace Renmevik.Application.EasyNote.Base
{
	/// <summary>
	/// The commands of the publisher wizard's pages.
	/// </summary>
	public static class PublisherWizardCommands
	{
		/// <summary>
		/// The string is the command's Name, and typeof(PublisherWizardCommands) is its owner type.
		/// WPF matches CommandBindings and InputBindings by command instance, so each property must
		/// keep returning its one field and never a new command.
		/// </summary>
		static readonly RoutedCommand g_publishCommand = new RoutedCommand("PublishCommand", typeof(PublisherWizardCommands));
		static readonly RoutedCommand g_displayChannelListCommand = new RoutedCommand("DisplayChannelListCommand", typeof(PublisherWizardCommands));
		static readonly RoutedCommand g_displayCollectionListCommand = new RoutedCommand("DisplayCollectionListCommand", typeof(PublisherWizardCommands));
		static readonly RoutedCommand g_displayLoginCommand = new RoutedCommand("DisplayLoginCommand", typeof(PublisherWizardCommands));
		static readonly RoutedCommand g_displayUploadDestinationViewCommand = new RoutedCommand("DisplayUploadDestinationViewCommand", typeof(PublisherWizardCommands));
		static readonly RoutedCommand g_hideChannelOrCollectionListCommand = new RoutedCommand("HideChannelOrCollectionListCommand", typeof(PublisherWizardCommands));

		public static RoutedCommand PublishCommand { get { return g_publishCommand; } }
		public static RoutedCommand DisplayChannelListCommand { get { return g_displayChannelListCommand; } }
		public static RoutedCommand DisplayCollectionListCommand { get { return g_displayCollectionListCommand; } }
		public static RoutedCommand DisplayLoginCommand { get { return g_displayLoginCommand; } }
		public static RoutedCommand DisplayUploadDestinationViewCommand { get { return g_displayUploadDestinationViewCommand; } }
		public static RoutedCommand HideChannelOrCollectionListCommand { get { return g_hideChannelOrCollectionListCommand; } }
	}
}
