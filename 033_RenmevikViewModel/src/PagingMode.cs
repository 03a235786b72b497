namespace Renmevik.ViewModel
{
	/// <summary>
	/// How pages are shown: each page replaces the previous one, or, paging up and down, the pages
	/// are added to those shown.
	/// </summary>
	public enum PagingMode
	{
		PageByPage,
		PageUpDown
	}
}
