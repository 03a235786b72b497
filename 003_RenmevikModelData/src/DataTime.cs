using System;

namespace Renmevik.Model.Data
{
	/// <summary>
	/// A point in time, in the same long units as the sample timestamps.
	/// </summary>
	public struct DataTime
	{
		public static readonly DataTime Zero = new DataTime (0);

		readonly long m_referenceTime;

		public DataTime (long referenceTime)
		{
			m_referenceTime = referenceTime;
		}

		public long ReferenceTime { get { return m_referenceTime; } }
	}
}
