using Renmevik.Common;
using Renmevik.Component.ReporterLib;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The platform's user-interface services for the view models: error reports, logging, the
	/// shell's alerts and confirmations, the current activity and the presenter context.
	/// </summary>
	public interface ISystemUIHandler : IErrorReporter, IComponentLogger
	{
		object ActivityContext { get; set; }
		object Context { get; set; }
		IServerErrorHandler ServerErrorHandler { get; }
		ILocalShellHandler LocalShellHandler { get; }
	}
}
