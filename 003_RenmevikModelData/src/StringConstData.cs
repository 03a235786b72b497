/*
 * Holds one text that GetValue returns for every time; it is read from and written to an element
 * named XMLClassNames.StringConstData, and Clone gives a new instance with the same text.
 */
using System;
using System.Xml;

namespace Renmevik.Model.Data
{
	/// <summary>
	/// A text that is the same at every time.
	/// </summary>
	public class StringConstData : BaseData, IData<string>
	{
		string m_text;

		public StringConstData () : this (string.Empty)
		{
		}

		public StringConstData (string text)
		{
			m_text = text;
		}

		public string GetValue (DataTime time)
		{
			return m_text;
		}

		public override void ReadXml (XmlReader reader)
		{
			m_text = reader.ReadElementContentAsString ();
			// The change is reported over the whole long range, since the new text applies at
			// every time.
			RaiseDataChanged (this, long.MinValue, long.MaxValue);
		}

		public override void WriteXml (XmlWriter writer)
		{
			writer.WriteElementString (XMLClassNames.StringConstData, m_text);
		}

		public override object Clone ()
		{
			return new StringConstData (m_text);
		}
	}
}
