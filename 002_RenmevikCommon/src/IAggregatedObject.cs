/*
 * Lets an object be initialised with the object that aggregates it, and be cloned.
 */
namespace Renmevik.Common
{
	public interface IAggregatedObject
	{
		void InitAggregate(object aggregatingObject);
		IAggregatedObject Clone();
	}
}
