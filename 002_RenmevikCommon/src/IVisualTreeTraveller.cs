/*
 * Walks a visual tree upward by returning an item's parent.
 */
namespace Renmevik.Common
{
	public interface IVisualTreeTraveller
	{
		object GetParent (object item);
	}
}
