using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Reference times count 100 ns units, as TimeSpan ticks do.
	/// </summary>
	public static class TimeConversion
	{
		public static double ReferenceTimeToSeconds (long referenceTime)
		{
			return referenceTime / (double)TimeSpan.TicksPerSecond;
		}
	}
}
