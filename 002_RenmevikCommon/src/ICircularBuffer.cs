/*
 * Contract for a ring buffer that a producer fills with ProduceNextElement while registered
 * consumers read from it. Each consumer first gets a ConsumerRegistrationToken, passes it to every
 * later call and releases it when done. Consumers can attach wait handles. The ConsumeFirstElement
 * overloads pick an element by predicate, by offset to the producer or by offset to another
 * consumer.
 */
using System;

using System.ComponentModel;
using System.Threading;
using Renmevik.Common;

namespace Renmevik.Common
{
    /// <summary>
    /// Flags: Any is Before and After combined (1 | 2 = 3), so either side of the other consumer is
    /// accepted.
    /// </summary>
    [Flags]
    public enum PositionConstraint
    {
        Before      = 1,
        After       = 2,
        Any	        = 3
    }
    
	public interface ICircularBuffer<T> : INotifyPropertyChanged 
	{
		uint NbrOfElements { get; }
		long ProducerIndex { get; }
		
		void ProduceNextElement(T element);

		ConsumerRegistrationToken GetRegistrationToken(String threadName = "undefined");

		void ReleaseRegistrationToken(ConsumerRegistrationToken token);

		long GetConsumerIndex(ConsumerRegistrationToken token);

		void AddEventToConsumer(ConsumerRegistrationToken token, EventWaitHandle ev);

		void RemoveEventFromConsumer(ConsumerRegistrationToken token, EventWaitHandle ev);

		T ConsumeFirstElement(ConsumerRegistrationToken token, ref uint index, Predicate<T> condition, PositionConstraint posConstraint = PositionConstraint.Any, ConsumerRegistrationToken stayBehindOf = null);

		T ConsumeFirstElement (ConsumerRegistrationToken token, ref uint offsetToProducer, Predicate<T> condition, bool maintainOffset, PositionConstraint posConstraint = PositionConstraint.Any, ConsumerRegistrationToken stayBehindOf = null);

		T ConsumeFirstElement(ConsumerRegistrationToken token, ref uint offsetToProducer, bool waitForElement, bool maintainOffset);

		T ConsumeFirstElement (ConsumerRegistrationToken token, ref uint offsetToOtherConsumer, ConsumerRegistrationToken otherConsumerToken, bool waitForElement, bool maintainOffset, bool stayBehind);

		T ConsumeNextElement (ConsumerRegistrationToken token);

	}



}
