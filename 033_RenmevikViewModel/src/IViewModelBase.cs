namespace Renmevik.ViewModel
{
	/// <summary>
	/// Marks a view model, such as a page of a wizard.
	/// </summary>
	public interface IViewModelBase
	{
	}
}
