
namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// Summary description for PresenterItemPropertyState.
	/// </summary>
	public class PresenterItemPropertyState
	{
		/// <summary>
		/// Both values are set once in the constructor and only read afterwards.
		/// </summary>
		private System.Exception m_error;
		private string[] m_propertyList;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="error"></param>
		/// <param name="propertyList"></param>
		public PresenterItemPropertyState(System.Exception error, string[] propertyList)
		{
			m_error = error;
			m_propertyList = propertyList;
		}

		/// <summary>
		/// Error returned to the upper layers
		/// </summary>
		public System.Exception Error
		{
			get
			{
				return m_error;
			}
		}

		/// <summary>
		/// List of properties that were loaded (PropertyList[CurrentPropertyIndex] failed)
		/// </summary>
		public string[] PropertyList
		{
			get
			{
				return m_propertyList;
			}
		}
	}

}
