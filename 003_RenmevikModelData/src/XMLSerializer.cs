/*
 * Writes data as XML through an XmlWriter. IData objects serialize themselves through WriteXml,
 * and the typed Write overloads only forward to WriteIData. Scalars become simple elements:
 * numbers use the invariant culture, booleans become "1"/"0", and Vector2/Rect2 become
 * space-separated text. XMLDeserializer reads back exactly these forms.
 */
using System;
using System.Xml;
using System.Globalization;
using Renmevik.Math;
using Renmevik.Common;

namespace Renmevik.Model.Data
{
	public class XMLSerializer
	{
		/// <summary>
		/// With the invariant culture, decimals always use '.', whatever the thread culture.
		/// </summary>
		static protected IFormatProvider g_formatProvider = CultureInfo.InvariantCulture;
		
		protected XmlWriter m_writer = null;
		protected bool m_writeTemporaryProperties;
        protected bool m_throwExceptionForUnknownTypes;

		/// <summary>
		/// Initializes a new instance of the <see cref="Renmevik.Model.Data.XMLSerializer"/> class.
		/// Temporary properties are not written in the xml stream.
		/// </summary>
		/// <param name="writer">Writer.</param>
		public XMLSerializer (XmlWriter writer) : this(writer, false, true)
		{
		}

		public XMLSerializer (XmlWriter writer, bool writeTemporaryProperties, bool throwExceptionForUnknownTypes)
		{
			m_writer = writer;
			m_writeTemporaryProperties = writeTemporaryProperties;
            m_throwExceptionForUnknownTypes = throwExceptionForUnknownTypes;
		}

        public void Write(IData<double> data)
        {
            WriteIData(data);
        }

        public void Write(IData<Vector2> data)
        {
            WriteIData(data);
        }

        public void Write(IData<Rect2> data)
        {
            WriteIData(data);
        }

		public void Write(IData<string> data)
		{
			WriteIData(data);
		}

		public void WriteIData(IData data)
		{
            // A null data object writes nothing, so no element appears for it.
            if (data == null)
                return;

			data.WriteXml(m_writer);
		}

        public void Write(Vector2 v, string elementName)
        {
			// The space separator matches the one used by XMLDeserializer.ReadVector2 and
			// ReadRect2.
			var sw = new StringWriter (' ');
			v.Write (sw);
			Write (elementName, sw.String);
        }

        public void Write (Rect2 r, string elementName)
        {
			var sw = new StringWriter (' ');
			r.Write (sw);
			Write (elementName, sw.String);
        }

		public void Write(string elementName, string s)
		{
			m_writer.WriteElementString (elementName, s);
		}

		public void Write(string elementName, int i)
		{
			m_writer.WriteElementString (elementName, i.ToString (g_formatProvider));
		}

		public void Write(string elementName, long l)
		{
			m_writer.WriteElementString (elementName, l.ToString (g_formatProvider));
		}

		public void Write(string elementName, double d)
		{
			m_writer.WriteElementString (elementName, d.ToString (g_formatProvider));
		}

		public void Write(string elementName, bool b)
		{
			// Written as "1"/"0" rather than "true"/"false"; XMLDeserializer.ReadBoolean accepts
			// both.
			m_writer.WriteElementString (elementName, b ? "1" : "0");
		}
	}
}
