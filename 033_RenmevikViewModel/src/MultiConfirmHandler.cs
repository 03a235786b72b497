namespace Renmevik.ViewModel
{
	/// <summary>
	/// The user's answer to a three-button confirmation: the button chosen, 0 to 2.
	/// </summary>
	public delegate void MultiConfirmHandler(int selection);
}
