/*
 * Writes CSV output field by field, with NextRecord ending each row.
 */
namespace Renmevik.Common
{
	public interface ICsvWriter
	{
		char Delimiter { get; set; }

		void NextRecord ();

		void WriteField (string field, bool shouldQuote = false);
	}
}
