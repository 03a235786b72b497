/*
 * Looks up text by key in per-language dictionaries held in protected fields. The first indexer
 * read chooses a table from the static Culture, and English serves as the fallback.
 */
using System.Collections.Generic;

namespace Renmevik.Common
{
	public class StringLocalizer
    {
		private bool LanguageLoaded { get; set; }
		public static string Culture { get; set; }
		protected Dictionary<string, string> current;
		protected Dictionary<string, string> neutral;
		protected Dictionary<string, string> fr;
		protected Dictionary<string, string> en;
		protected Dictionary<string, string> it;
		protected Dictionary<string, string> es;
		protected Dictionary<string, string> de;
		protected Dictionary<string, string> ko;
		protected Dictionary<string, string> ja;    

		public string this[string i]
		{
			get
			{
				// The table is chosen once per instance, so a change to Culture after the first
				// read does not affect this instance.
				if (!LanguageLoaded)
				{
					LoadLanguage();
				}
				if (current != null && current.ContainsKey(i))
				{
					return current[i];
				}
				if (neutral != null && neutral.ContainsKey(i))
				{
					return neutral[i];
				}
				// A key found in neither the chosen table nor the English one yields an empty
				// string, not an exception.
				return string.Empty;
			}  
		}

		private void LoadLanguage()
		{
			this.neutral = this.en;
			this.current = this.neutral;
			// A null or unmatched Culture leaves current on the English table.
			if (Culture == "fr")
			{
				this.current = this.fr;
			}
			if (Culture == "en")
			{
				this.current = this.en;
			}
			if (Culture == "it")
			{
				this.current = this.it;
			}
			if (Culture == "es")
			{
				this.current = this.es;
			}
			if (Culture == "de")
			{
				this.current = this.de;
			}
			if (Culture == "ko")
			{
				this.current = this.ko;
			}
			if (Culture == "ja")
			{
				this.current = this.ja;
			}
			this.LanguageLoaded = true;
		}
	}
}
