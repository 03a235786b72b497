/*
 * Holds a job's percent done and its total and transferred bytes.
 */
namespace Renmevik.Library.Publishing
{
	public class JobProgress
	{
		public int Percent { get; set; }
		public ulong BytesTotal { get; set; }
		public ulong BytesTransferred { get; set; }
	}
}
