using System;

namespace Renmevik.Model.Presenter
{
    /// <summary>
	///    Summary description for PresenterItemDataUpdateException.
	/// </summary>
	public class PresenterItemDataUpdateException : PresenterItemDataException
	{
		/// <summary>
		/// Constructor taking a message
		/// </summary>
		/// <param name="message"></param>
		public PresenterItemDataUpdateException(string message, string[] propertyList, Exception innerException) : base(message, propertyList, innerException)
		{
		}
	}
}
