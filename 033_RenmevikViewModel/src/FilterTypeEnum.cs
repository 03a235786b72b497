namespace Renmevik.ViewModel
{
	/// <summary>
	/// A keyword node, or one of the two pseudo-nodes at the top of the keyword editor: the drop
	/// target that moves a keyword to the root and the row that creates a root keyword.
	/// </summary>
	public enum FilterTypeEnum
	{
		Normal,
		RootDropping,
		RootCreating
	}
}
