/*
 * Reads data back from an XmlReader. Each ReadIData* wrapper calls ReadIData and casts the result
 * with "as", so the caller gets null when the element is of another IData type or no start element
 * is left. ReadIData asks the shared static factory to build an object from the current element
 * name, then lets that object read its own XML. The scalar readers parse the current element's
 * content directly; Vector2 and Rect2 are parsed from space-separated text.
 */
using System;
using Renmevik.Common;
using Renmevik.Math;
using System.Xml;

namespace Renmevik.Model.Data
{
	public class XMLDeserializer
	{
		protected XmlReader m_reader = null;

		/// <summary>
		/// Static, so every instance shares it, and replacing it changes how all later reads build
		/// objects.
		/// </summary>
		public static IXMLDataFactory StaticXMLDataFactory { get; set;} = new XMLDataFactory();

		public XMLDeserializer (XmlReader reader)
		{
			m_reader = reader;
		}

		public IData<double> ReadIDataDouble()
		{
			bool moreData;
			return ReadIData(out moreData) as IData<double>;
		}

		public IData<double> ReadIDataDouble(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<double>;
		}

		public IData<int> ReadIDataInt()
		{
			bool moreData;
			return ReadIData(out moreData) as IData<int>;
		}

		public IData<int> ReadIDataInt(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<int>;
		}

		public IData<long> ReadIDataLong()
		{
			bool moreData;
			return ReadIData(out moreData) as IData<long>;
		}

		public IData<long> ReadIDataLong(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<long>;
		}

		public IData<Vector2> ReadIDataVector2()
		{
			bool moreData;
			return ReadIData (out moreData) as IData<Vector2>;
		}
		public IData<Vector2> ReadIDataVector2(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<Vector2>;
		}
        
        public IData<Vector3> ReadIDataVector3()
        {
			bool moreData;
			return ReadIData (out moreData) as IData<Vector3>;
        }

        public IData<Vector3> ReadIDataVector3(out bool moreData)
        {
			moreData = true;
			return ReadIData(out moreData) as IData<Vector3>;
        }

        public IData<Vector> ReadIDataVector()
		{
			bool moreData;
			return ReadIData (out moreData) as IData<Vector>;
		}
		public IData<Vector> ReadIDataVector(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<Vector>;
		}

		public IData<Rect2> ReadIDataRect2()
		{
			bool moreData;
			return ReadIData (out moreData) as IData<Rect2>;
		}
		public IData<Rect2> ReadIDataRect2(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<Rect2>;
		}

		public IData<string> ReadIDataString()
		{
			bool moreData;
			return ReadIData (out moreData) as IData<string>;
		}
		public IData<string> ReadIDataString(out bool moreData)
		{
			moreData = true;
			return ReadIData(out moreData) as IData<string>;
		}

		public IData ReadIData(out bool moreData)
		{
			moreData = true;
			IData restoredData = null;
			
			// moreData becomes false only when the reader isn't on a start element, for example at
			// a parent's end tag. A loop can use it to stop.
			if (this.m_reader.IsStartElement ())
			{
				restoredData = StaticXMLDataFactory.CreateIData (m_reader.Name);
				restoredData.ReadXml (m_reader);
			}
			else
			{
				moreData = false;
			}
			return restoredData;
		}

		public Vector2 ReadVector2()
		{
			// The content is space-separated, matching XMLSerializer.Write(Vector2, ...).
			string xmlString = this.m_reader.ReadElementContentAsString();
			var streamReader = new Common.StringReader(xmlString, ' ');
			Vector2 v = new Vector2(0, 0);
			v.Read (streamReader);
			return v;
		}

		public Rect2 ReadRect2()
		{
			string xmlString = this.m_reader.ReadElementContentAsString();
			var streamReader = new Common.StringReader(xmlString, ' ');
			Rect2 r = new Rect2 (false);
			r.Read (streamReader);
			return r;
		}

		public string ReadString()
		{
			return this.m_reader.ReadElementContentAsString ();
		}

		public int ReadInt()
		{
			return this.m_reader.ReadElementContentAsInt ();
		}

		public long ReadLong()
		{
			return this.m_reader.ReadElementContentAsLong ();
		}

		public double ReadDouble()
		{
			return this.m_reader.ReadElementContentAsDouble ();
		}

		public bool ReadBoolean()
		{
			string readAsString = this.m_reader.ReadElementContentAsString ();
			// "1", or "true" in any letter case, means true; any other text means false. This
			// accepts XMLSerializer's "1"/"0".
			return (readAsString == "1") || (readAsString.ToLower () == "true");
		}
	}
}
