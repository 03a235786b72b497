namespace Renmevik.ViewModel
{
	/// <summary>
	/// Facts about the system the program runs on.
	/// </summary>
	public interface ISystemInfo
	{
	}
}
