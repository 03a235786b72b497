using System.Globalization;
using System.Text;

namespace Renmevik.Common
{
	/// <summary>
	/// Comparison keys for texts: diacritics removed and, when asked, case ignored.
	/// </summary>
	public static class StringNormalizer
	{
		public static string Normalize(string s, bool ignoreCase)
		{
			if (s == null)
				return null;
			StringBuilder builder = new StringBuilder(s.Length);
			foreach (char c in s.Normalize(NormalizationForm.FormD))
			{
				if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
					builder.Append(c);
			}
			string normalized = builder.ToString().Normalize(NormalizationForm.FormC);
			return ignoreCase ? normalized.ToLowerInvariant() : normalized;
		}
	}
}
