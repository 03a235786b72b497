/*
 * Repeating timer controlled by Start and Stop, with an Interval, a Tick event and a free-form
 * Tag.
 */
using System;

namespace Renmevik.Common
{
	public interface IRecurrentEventTimer
	{
        object Tag { get; set; }
        TimeSpan Interval { get; set; }
        bool IsEnabled { get; }

		void Start();
		void Stop();

        event EventHandler Tick;
   }
}
