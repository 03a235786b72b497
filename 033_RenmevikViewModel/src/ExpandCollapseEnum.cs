/*
 * Collapse is 0, so a default value of this enum means collapsed.
 */
namespace Renmevik.ViewModel
{
	public enum ExpandCollapseEnum
	{
		Collapse,
		Expand
	}
}
