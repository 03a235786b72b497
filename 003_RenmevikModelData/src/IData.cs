using System;
using System.Xml;

namespace Renmevik.Model.Data
{
	/// <summary>
	/// A value that may vary with time and is stored as one XML element named after its class tag.
	/// </summary>
	public interface IData
	{
		event DataChangedHandler DataChanged;

		/// <summary>
		/// Consumes the whole element, leaving the reader on the next sibling.
		/// </summary>
		void ReadXml (XmlReader reader);

		void WriteXml (XmlWriter writer);
	}

	public interface IData<T> : IData
	{
		T GetValue (DataTime time);
	}

	public delegate void DataChangedHandler (IData sender, long startPosition, long endPosition);
}
