using Renmevik.Common;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// Whether, and through what, errors are also reported to the server.
	/// </summary>
	public interface IServerErrorHandler
	{
		IErrorServerReporter ErrorServerReporter { get; set; }
		bool LogErrorOnServer { get; set; }
	}
}
