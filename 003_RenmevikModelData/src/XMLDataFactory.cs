/*
 * Turns an element name into a new empty data object; StringConstData is the only known name, and
 * any other name throws XmlException.
 */
using System.Xml;

namespace Renmevik.Model.Data
{
	public class XMLDataFactory : IXMLDataFactory
	{
		public IData CreateIData (string elementName)
		{
			switch (elementName)
			{
			case XMLClassNames.StringConstData:
				return new StringConstData ();
			default:
				throw new XmlException ("Unknown data element: " + elementName);
			}
		}
	}
}
