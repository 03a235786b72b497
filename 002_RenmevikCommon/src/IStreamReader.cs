/*
 * Reads primitive values and strings in sequence; ReadFloat returns a double.
 */
namespace Renmevik.Common
{
	public interface IStreamReader
	{
		bool ReadBool ();
		int ReadInt ();
		long ReadLong();
		double ReadFloat();
		double ReadDouble();
		string ReadString ();

	}
}
