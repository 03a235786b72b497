/*
 * Writes primitive values and strings in sequence, the counterpart of IStreamReader.
 */
namespace Renmevik.Common
{
	public interface IStreamWriter
	{
		void WriteBool (bool val);
		void WriteInt (int val);
		void WriteLong (long val);
		void WriteFloat (float val);
		void WriteDouble (double val);
		void WriteString (string val);
	}
}
