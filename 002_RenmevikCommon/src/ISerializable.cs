/*
 * Objects that read and write themselves through IStreamReader and IStreamWriter.
 */
namespace Renmevik.Common
{
	public interface ISerializable
	{
		void Read (IStreamReader reader);
		void Write (IStreamWriter writer);
	}
}
