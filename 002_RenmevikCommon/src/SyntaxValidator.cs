/*
 * Keeps a list of regex rules and recomputes the descriptions of the failing rules whenever Input
 * is set or a rule is added. After each pass it raises change notices for IsValid and Violations.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Renmevik.Common
{
	/// <summary>
	/// Checks Input against its rules; Violations holds the descriptions of the rules it fails.
	/// </summary>
	public class SyntaxValidator : BindableObject, ISyntaxValidator
	{
		List<ISyntaxRule> m_rules = new List<ISyntaxRule> ();
		List<string> m_violations = new List<string> ();
		string m_input;

		public void AddRule (ISyntaxRule rule)
		{
			m_rules.Add (rule);
			Validate ();
		}

		public string Input
		{
			get { return m_input; }
			set
			{
				m_input = value;
				Validate ();
				RaisePropertyChanged ("Input");
			}
		}

		public bool IsValid
		{
			get { return m_violations.Count == 0; }
		}

		public string[] Violations
		{
			get { return m_violations.ToArray (); }
		}

		void Validate ()
		{
			m_violations.Clear ();
			foreach (ISyntaxRule rule in m_rules)
			{
				// Null input is tested as the empty string, and IsMatch finds the pattern anywhere
				// unless it is anchored, so "\d" passes "a1b".
				if (!Regex.IsMatch (m_input ?? string.Empty, rule.Pattern))
					m_violations.Add (rule.Description);
			}
			RaisePropertyChanged ("IsValid");
			RaisePropertyChanged ("Violations");
		}
	}
}
