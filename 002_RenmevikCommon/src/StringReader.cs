using System;
using System.Globalization;

namespace Renmevik.Common
{
	// This StringReader class is used for serialization/deserialization of
	// app data (security roles, access filters etc.).  It makes no pretense
	// to be a real StringReader.  Formerly Optio, et al. used the TextReader
	// for serialization, but misunderstandings were introduced due to precision
	// issues.  The IStreamReader value Read methods must match that of the
	// StringWriter so that values round trip.  With a StringWriter and
	// StringReader the assumption is that text screen output is not relevant.
	// These data values are implementation defined so locale specific
	// attributes should not be persisted.  Also, the use of locale "." decimal
	// point notation ensures that data values can be exchanged between Macs
	// and Windows PCs.  This is currently necessary since the Renmevik
	// app game files are deployed on both platforms for shareability.

	public class StringReader : IStreamReader
	{
		/// <summary>
		/// The original text is kept only for the error messages.
		/// </summary>
		private string m_string;
		private string[] m_tokens;
		private int m_index;
		private const char defaultSeparator = ' ';

		public StringReader(string s, char separator = defaultSeparator)
		{
			m_string = s;
			if (!String.IsNullOrEmpty(s))
			{
				// Split keeps empty tokens, so two separators in a row give an empty token that a
				// numeric read rejects and ReadString returns as an empty string.
				m_tokens = s.Split(separator);
			}
			m_index = 0;
		}

		public bool ReadBool()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				int val = 0;
				// NumberStyles.Any with the invariant provider accepts forms like " 1 " or
				// "1,000"; only the values 0 and 1 count as booleans.
				bool parsed = int.TryParse(token, NumberStyles.Any, StringWriter.FormatProvider, out val);
				if (!parsed || (val != 0 && val != 1))
				{
					string s = string.Format("index={0} token='{1}' string='{2}'", m_index, token, m_string);
					throw new ArgumentOutOfRangeException("StringReader.ReadBool " + s);
				}
				// The index only advances after a successful parse, so a failed read can be caught
				// and retried at the same token.
				m_index += 1;
				return val != 0;
			}

			// A null or empty input leaves the token array null, so every typed read throws with
			// this message.
			string s2 = m_string != null ? String.Format("index={0} string='{1}'", m_index, m_string) : "null input string";
			throw new ArgumentOutOfRangeException("StringReader.ReadBool " + s2);
		}

		public int ReadInt()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				int val = 0;
				bool parsed = int.TryParse(token, NumberStyles.Any, StringWriter.FormatProvider, out val);
				if (!parsed)
				{
					string s = string.Format("index={0} token='{1}' string='{2}'", m_index, token, m_string);
					throw new ArgumentOutOfRangeException("StringReader.ReadInt " + s);
				}
				m_index += 1;
				return val;
			}

			string s2 = m_string != null ? String.Format("index={0} string='{1}'", m_index, m_string) : "null input string";
			throw new ArgumentOutOfRangeException("StringReader.ReadInt " + s2);
		}

		public long ReadLong()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				long val = 0;
				bool parsed = long.TryParse(token, NumberStyles.Any, StringWriter.FormatProvider, out val);
				if (!parsed)
				{
					string s = string.Format("index={0} token='{1}' string='{2}'", m_index, token, m_string);
					throw new ArgumentOutOfRangeException("StringReader.ReadLong " + s);
				}
				m_index += 1;
				return val;
			}

			string s2 = m_string != null ? String.Format("index={0} string='{1}'", m_index, m_string) : "null input string";
			throw new ArgumentOutOfRangeException("StringReader.ReadLong " + s2);
		}

		public double ReadFloat()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				float val = 0;
				// The token is parsed at float precision and then widened to double, so it matches
				// what WriteFloat wrote; for example "0.1" comes back as 0.100000001490116.
				bool parsed = float.TryParse(token, NumberStyles.Any, StringWriter.FormatProvider, out val);
				if (!parsed)
				{
					string s = string.Format("index={0} token='{1}' string='{2}'", m_index, token, m_string);
					throw new ArgumentOutOfRangeException("StringReader.ReadFloat " + s);
				}
				m_index += 1;
				return val;
			}

			string s2 = m_string != null ? String.Format("index={0} string='{1}'", m_index, m_string) : "null input string";
			throw new ArgumentOutOfRangeException("StringReader.ReadFloat " + s2);
		}

		public double ReadDouble()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				double val = 0;
				bool parsed = double.TryParse(token, NumberStyles.Any, StringWriter.FormatProvider, out val);
				if (!parsed)
				{
					string s = string.Format("index={0} token='{1}' string='{2}'", m_index, token, m_string);
					throw new ArgumentOutOfRangeException("StringReader.ReadDouble " + s);
				}
				m_index += 1;
				return val;
			}

			string s2 = m_string != null ? String.Format("index={0} string='{1}'", m_index, m_string) : "null input string";
			throw new ArgumentOutOfRangeException("StringReader.ReadDouble " + s2);
		}

		public string ReadString()
		{
			if (m_tokens != null && m_index < m_tokens.Length)
			{
				string token = m_tokens[m_index];
				m_index += 1;
				// ReadString undoes the percent escaping that WriteString applies, which is how a
				// separator inside a string round trips.
				return Uri.UnescapeDataString(token);
			}
			// Running past the end returns an empty string instead of throwing, unlike the numeric
			// reads.
			return String.Empty;
		}
	}
}
