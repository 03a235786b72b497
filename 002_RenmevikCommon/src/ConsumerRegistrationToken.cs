using System;

namespace Renmevik.Common
{
	/// <summary>
	/// Identifies one consumer of an ICircularBuffer.
	/// </summary>
	public class ConsumerRegistrationToken
	{
		public ConsumerRegistrationToken (string threadName)
		{
			ThreadName = threadName;
		}

		public string ThreadName { get; private set; }
	}
}
