namespace Renmevik.Common
{
	/// <summary>
	/// A regular expression the input must match, with the message shown when it does not.
	/// </summary>
	public class SyntaxRule : BindableObject, ISyntaxRule
	{
		public SyntaxRule (string pattern, string description)
		{
			Pattern = pattern;
			Description = description;
		}

		public string Pattern { get; private set; }

		public string Description { get; private set; }
	}
}
