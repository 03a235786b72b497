/*
 * Holds the two routed commands of the publishing screens as static fields created once for the
 * type. Every binding and handler that reads these properties gets the same instance.
 */
using System.Windows.Input;

namespace Renmevik.ViewModel.Publisher
{
	/// <summary>
	/// The commands of the publishing screens.
	/// </summary>
	public static class PublisherCommands
	{
		static readonly RoutedCommand g_publishDocumentCommand = new RoutedCommand("PublishDocumentCommand", typeof(PublisherCommands));
		static readonly RoutedCommand g_selectChannelCommand = new RoutedCommand("SelectChannelCommand", typeof(PublisherCommands));

		public static RoutedCommand PublishDocumentCommand { get { return g_publishDocumentCommand; } }
		public static RoutedCommand SelectChannelCommand { get { return g_selectChannelCommand; } }
	}
}
