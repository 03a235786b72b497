using System;

namespace Renmevik.Model.Presenter
{
    /// <summary>
	///    Summary description for PresenterItemDataException.
	/// </summary>
	public class PresenterItemDataException : PresenterModelException
	{
		/// <summary>
		/// The array is stored as given, not copied, and the setter can replace it.
		/// </summary>
		private string[] m_propertyList;
		
		/// <summary>
		/// Constructor taking a message
		/// </summary>
		/// <param name="message"></param>
		public PresenterItemDataException(string message, string[] propertyList, Exception innerException) : base(message, innerException)
		{
			m_propertyList = propertyList;
		}
		
		/// <summary>
		/// Propery List that caused the exceptions
		/// </summary>
		public string[] PropertyList
		{
			get
			{
				return m_propertyList;
			}
			set
			{
				m_propertyList = value;
			}
		}
	}
}
