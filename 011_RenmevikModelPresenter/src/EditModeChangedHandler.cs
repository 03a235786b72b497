namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// Callback signature for edit mode changed event.
	/// </summary>
	public delegate void EditModeChangedHandler(IStaticPlaylist sender, EditModeActionEnum action, bool success);
}
