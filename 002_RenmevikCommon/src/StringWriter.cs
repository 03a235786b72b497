using System;
using System.Globalization;

namespace Renmevik.Common
{
	// This StringWriter class is used for serialization/deserialization of
	// app data (security roles, access filters etc.).  It makes no pretense
	// to be a real StringWriter.  Formerly Optio, et al. used the TextReader
	// for serialization, but misunderstandings were introduced due to precision
	// issues.  The IStreamWriter value Write methods must match that of the
	// IStreamReader so that values round trip.  Also, the use of locale "."
	// decimal point notation ensures that data values can be exchanged between
	// Macs and Windows PCs.  This is currently necessary since the Renmevik
	// app game files are deployed on both platforms for shareability.
	// NOTE: Strings are escaped with a percent sign "%" escape character
	// using HEX encoding for the escape values, so that the separator never
	// appears inside a written string.

	public class StringWriter : IStreamWriter
	{
		/// <summary>
		/// Reader and writer share this provider, so "." is always the decimal point whatever the
		/// machine locale.
		/// </summary>
		internal static IFormatProvider FormatProvider = CultureInfo.InvariantCulture;
		private const char defaultSeparator = ' ';

		private char m_separator;
		private string m_string;
		private bool m_hasValue;

		public StringWriter(char separator = defaultSeparator)
		{
			m_separator = separator;
		}

		public string String
		{
			get { return m_string; }
		}

		public void WriteBool(bool val)
		{
			this.AddSeparatorIfRequired();
			// Booleans are written as "1" and "0" because ReadBool accepts only those two
			// integers.
			m_string += val ? "1" : "0";
		}

		public void WriteInt(int val)
		{
			this.AddSeparatorIfRequired();
			m_string += val.ToString(FormatProvider);
		}

		public void WriteLong(long val)
		{
			this.AddSeparatorIfRequired();
			m_string += val.ToString(FormatProvider);
		}

		public void WriteFloat(float val)
		{
			this.AddSeparatorIfRequired();
			// The float is formatted with default ToString; in .NET 8 this gives the shortest text
			// that parses back to the same float.
			m_string += val.ToString(FormatProvider);
		}

		public void WriteDouble(double val)
		{
			this.AddSeparatorIfRequired();
			m_string += val.ToString(FormatProvider);
		}

		public void WriteString(String val)
		{
			this.AddSeparatorIfRequired();
			// EscapeDataString turns a space into "%20", so the default separator never appears
			// inside a string; a null val throws here.
			string encodedVal = Uri.EscapeDataString(val);
			m_string += encodedVal;
		}

		private void AddSeparatorIfRequired()
		{
			// The separator goes only between values, also after an empty string.
			if (m_hasValue)
			{
				m_string += m_separator;
			}
			m_hasValue = true;
		}
	}
}
