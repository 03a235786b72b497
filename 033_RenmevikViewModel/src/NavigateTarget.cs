namespace Renmevik.ViewModel
{
	/// <summary>
	/// Where a browser opens a page.
	/// </summary>
	public enum NavigateTarget
	{
		Self,
		Blank,
		Parent,
		Top
	}
}
