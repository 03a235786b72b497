using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Raised inside a background worker; a user cancel request travels as one of these.
	/// </summary>
	public class BackgroundWorkerException : Exception
	{
		public BackgroundWorkerException(BackgroundWorkerExceptionCode code)
			: base(code.ToString())
		{
			Code = code;
		}

		public BackgroundWorkerExceptionCode Code { get; private set; }

		public static bool IsUserCancelException(Exception ex)
		{
			BackgroundWorkerException workerException = ex as BackgroundWorkerException;
			return workerException != null && workerException.Code == BackgroundWorkerExceptionCode.UserCancelRequest;
		}
	}
}
