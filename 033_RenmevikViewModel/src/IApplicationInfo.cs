namespace Renmevik.ViewModel
{
	/// <summary>
	/// Facts about the running application.
	/// </summary>
	public interface IApplicationInfo
	{
	}
}
