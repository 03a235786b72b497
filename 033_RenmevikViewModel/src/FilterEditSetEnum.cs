namespace Renmevik.ViewModel
{
	/// <summary>
	/// The set of editing tools a keyword editor offers.
	/// </summary>
	public enum FilterEditSetEnum
	{
		OrganizerSet
	}
}
