namespace Renmevik.ViewModel
{
	/// <summary>
	/// Marks a view model that serves data retrieved from a session.
	/// </summary>
	public interface IServiceViewModel
	{
	}
}
