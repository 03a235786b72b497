namespace Renmevik.ViewModel
{
	/// <summary>
	/// Whether a filter node comes from the documents' or the segments' keywords.
	/// </summary>
	public enum FilterSourceEnum
	{
		DocumentKeyword,
		SegmentKeyword
	}
}
