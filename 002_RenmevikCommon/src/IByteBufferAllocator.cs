/*
 * Hands out byte arrays of a requested size and takes them back.
 */
namespace Renmevik.Common
{
	public interface IByteBufferAllocator 
	{
		byte[] RequestBuffer (int size);
		void ReleaseBuffer(byte[] buffer);
	}
}
