namespace Renmevik.ViewModel
{
	/// <summary>
	/// The user's answer to a confirmation: true for the first button.
	/// </summary>
	public delegate void ConfirmHandler(bool ok);
}
