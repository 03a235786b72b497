namespace Renmevik.ViewModel
{
	/// <summary>
	/// Which keyword manager a keyword editor works on.
	/// </summary>
	public enum KeywordManagerType
	{
		Document,
		Segment
	}
}
