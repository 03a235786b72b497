using System.Collections.Generic;

namespace Renmevik.Model.Data
{
	static class Helper
	{
		/// <summary>
		/// Index of value in the sorted keys, or the bitwise complement of the index where it would be inserted.
		/// </summary>
		public static int BinarySearch (IList<long> keys, long value)
		{
			int lo = 0;
			int hi = keys.Count - 1;
			while (lo <= hi)
			{
				int mid = lo + (hi - lo) / 2;
				if (keys[mid] == value) return mid;
				if (keys[mid] < value) lo = mid + 1;
				else hi = mid - 1;
			}
			return ~lo;
		}

		/// <summary>
		/// First key at or after minTime less extraBefore samples, last key at or before maxTime plus
		/// extraAfter samples, both kept inside the keys; false when no key falls in that range.
		/// </summary>
		public static bool GetIndexRange (IList<long> keys, long minTime, long maxTime, int extraBefore, int extraAfter, out int idx0, out int idx1)
		{
			int first = BinarySearch (keys, minTime);
			if (first < 0) first = ~first;
			int last = BinarySearch (keys, maxTime);
			if (last < 0) last = ~last - 1;

			idx0 = System.Math.Max (0, first - extraBefore);
			idx1 = System.Math.Min (keys.Count - 1, last + extraAfter);
			return keys.Count > 0 && idx0 <= idx1;
		}
	}
}
