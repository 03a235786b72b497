/*
 * Three actions reported by edit mode changed callbacks.
 */
namespace Renmevik.Model.Presenter
{
	public enum EditModeActionEnum
	{
		Start,
		Refresh,
		Stop
	}
}
