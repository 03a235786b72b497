namespace Renmevik.Model.Data
{
	public interface IXMLDataFactory
	{
		/// <summary>
		/// A new, empty data object for the element name written by its WriteXml.
		/// </summary>
		IData CreateIData (string elementName);
	}
}
