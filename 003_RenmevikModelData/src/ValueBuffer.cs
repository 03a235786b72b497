using System.Collections.Generic;

namespace Renmevik.Model.Data
{
	/// <summary>
	/// Raw samples keyed by caller time; adding a time twice throws.
	/// </summary>
	public class ValueBuffer<T>
	{
		readonly SortedList<long, T> m_values = new SortedList<long, T> ();

		public SortedList<long, T> Values { get { return m_values; } }
	}
}
