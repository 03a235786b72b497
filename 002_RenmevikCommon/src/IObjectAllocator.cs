/*
 * Generic form of the byte buffer allocator: request an object, release it later.
 */
namespace Renmevik.Common
{
	public interface IObjectAllocator<T>
	{
		T RequestObject();
		
		void ReleaseObject (T obj);
	}
}
