// Stands in for Android.OS.MessageQueue: the timed queue of work a Looper runs, with idle handlers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
	public sealed class MessageQueue : Java.Lang.Object
	{
		public interface IIdleHandler
		{
			/// <summary>Return true to stay registered.</summary>
			bool QueueIdle ();
		}

		sealed class Message
		{
			public long When;
			public long Sequence;
			public Handler Target;
			public Action Callback;
		}

		static readonly Stopwatch g_clock = Stopwatch.StartNew ();
		readonly List<Message> m_messages = new List<Message> ();
		readonly List<IIdleHandler> m_idleHandlers = new List<IIdleHandler> ();
		long m_sequence;
		bool m_quitting;

		internal static long Now { get { return g_clock.ElapsedMilliseconds; } }

		public void AddIdleHandler (IIdleHandler handler)
		{
			lock (m_messages)
				m_idleHandlers.Add (handler);
		}

		internal bool Enqueue (Handler target, Action callback, long delayMillis)
		{
			lock (m_messages) {
				if (m_quitting)
					return false;
				var message = new Message { When = Now + Math.Max (0, delayMillis), Sequence = m_sequence++, Target = target, Callback = callback };
				int index = m_messages.FindIndex (m => m.When > message.When);
				m_messages.Insert (index < 0 ? m_messages.Count : index, message);
				Monitor.PulseAll (m_messages);
				return true;
			}
		}

		internal void Remove (Handler target)
		{
			lock (m_messages)
				m_messages.RemoveAll (m => m.Target == target);
		}

		internal void Quit ()
		{
			lock (m_messages) {
				m_quitting = true;
				m_messages.Clear ();
				Monitor.PulseAll (m_messages);
			}
		}

		/// <summary>
		/// Waits for the next due message and returns its work, or null once the queue has quit.
		/// Idle handlers run each time the queue runs out of due work.
		/// </summary>
		internal Action Next ()
		{
			bool idleRun = false;
			while (true) {
				List<IIdleHandler> idle = null;
				lock (m_messages) {
					if (m_quitting)
						return null;
					if (m_messages.Count > 0 && m_messages[0].When <= Now) {
						var message = m_messages[0];
						m_messages.RemoveAt (0);
						return message.Callback;
					}
					if (idleRun || m_idleHandlers.Count == 0) {
						long wait = m_messages.Count > 0 ? m_messages[0].When - Now : Timeout.Infinite;
						Monitor.Wait (m_messages, (int)Math.Max (wait, Timeout.Infinite));
						idleRun = false;
						continue;
					}
					idle = new List<IIdleHandler> (m_idleHandlers);
				}
				foreach (var handler in idle) {
					if (!handler.QueueIdle ())
						lock (m_messages)
							m_idleHandlers.Remove (handler);
				}
				idleRun = true;
			}
		}
	}
}
