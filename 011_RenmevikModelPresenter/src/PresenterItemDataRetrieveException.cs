using System;

namespace Renmevik.Model.Presenter
{
    /// <summary>
	///    Summary description for PresenterItemDataRetrieveException.
	/// </summary>
	public class PresenterItemDataRetrieveException : PresenterItemDataException
	{
		/// <summary>
		/// Constructor taking a message
		/// </summary>
		/// <param name="message"></param>
		public PresenterItemDataRetrieveException(string message, string[] propertyList, Exception innerException) : base(message, propertyList, innerException)
		{
		}
	}
}
