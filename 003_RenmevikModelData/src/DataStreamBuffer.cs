/*
 * Stores samples of type T in a list sorted by long buffer-time timestamps, and answers time
 * queries on them through a movable offset. Callers pass caller time; lookups subtract m_offset,
 * and the indexer and GetRawSamples add it back. GetValue checks for an exact key first, then the
 * freeze rule, then the chosen InterpolationMode, which Interpolator<T> finishes. XML and CSV
 * output go through DataTypeConverter<T>. Every public method locks m_lock; the index helpers take
 * no lock and are called from inside locked methods.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Renmevik.Common;

namespace Renmevik.Model.Data
{
    internal class DataStreamBuffer<T>
	{
        // Buffer offset and raw data
        long m_offset = 0;
		/// <summary>
		/// Buffer time equals caller time minus m_offset. Each key holds at most one value, and
		/// keys stay in ascending order.
		/// </summary>
		protected SortedList<long, T> m_buffer = new SortedList<long, T>();
        /// <summary>
        /// Guards m_buffer, m_offset, the freeze time and m_isDirty.
        /// </summary>
        private object m_lock = new object();

        /// <summary>
        /// Set by each real change to samples, offset or freeze time. Only the XML Write and Read
        /// clear it; the CSV Write leaves it as it is.
        /// </summary>
        private bool m_isDirty;

        // interpolation
        long m_freezeAfterInBufferTime = long.MaxValue;

		// XML constants
		const string DATASTREAM_BUFFER_ELEMENT_NAME = "dstrbf";
        /// <summary>
        /// The freeze time goes on the buffer element. Each data element carries its timestamp in
        /// "ts" and its value as text.
        /// </summary>
        const string BUFFER_FREEZE_ATTRIBUTE_NAME = "fa";
		const string DATASTREAM_DATA_ELEMENT_NAME = "data";
		const string DATA_TIMESTAMP_ATTRIBUTE_NAME = "ts";

        /// <summary>
        /// Starts empty with offset zero and no freeze time, since long.MaxValue is never exceeded.
        /// </summary>
        internal DataStreamBuffer()
        {
        }

		// XML serialization
		public void Write(XmlWriter writer)
        {
            // Keys are written in buffer time. m_offset is not part of the output.
            lock (m_lock)
            {
				writer.WriteStartElement(DATASTREAM_BUFFER_ELEMENT_NAME);
                // This attribute is written even when no freeze was set, as long.MaxValue.
                writer.WriteAttributeString(BUFFER_FREEZE_ATTRIBUTE_NAME, DataTypeConverter<long>.ToString (m_freezeAfterInBufferTime));
				foreach (KeyValuePair<long, T> kv in m_buffer)
				{
					// data point
					writer.WriteStartElement (DATASTREAM_DATA_ELEMENT_NAME);
					writer.WriteAttributeString (DATA_TIMESTAMP_ATTRIBUTE_NAME, DataTypeConverter<long>.ToString (kv.Key));

                    writer.WriteValue (DataTypeConverter<T>.ToString (kv.Value));
					writer.WriteFullEndElement ();
				}
				writer.WriteFullEndElement ();
                m_isDirty = false;
            }
        }

		public void Read(XmlReader reader)
        {
            // The reader must be positioned on the dstrbf start element.
            lock (m_lock)
            {
		        // deserialization	        
				var val = reader.GetAttribute (BUFFER_FREEZE_ATTRIBUTE_NAME);
                // The attribute is read before ReadStartElement, which moves the reader past it. A
                // missing or empty attribute keeps the current freeze time.
                m_freezeAfterInBufferTime = String.IsNullOrEmpty(val) ? m_freezeAfterInBufferTime: DataTypeConverter<long>.FromString(val);

				reader.ReadStartElement (DATASTREAM_BUFFER_ELEMENT_NAME);
				// Child elements other than "data" are skipped whole.
				while (reader.IsStartElement ())
				{
					// read each sample
					if (reader.Name == DATASTREAM_DATA_ELEMENT_NAME)
					{
						var readTimestamp = reader.GetAttribute (DATA_TIMESTAMP_ATTRIBUTE_NAME);
						var timestamp = DataTypeConverter<long>.FromString (readTimestamp);

						reader.ReadStartElement (DATASTREAM_DATA_ELEMENT_NAME);
						string stringValue = reader.ReadString ();
						T value = DataTypeConverter<T>.FromString (stringValue);
						// Samples are added to what the buffer already holds. A timestamp that is
						// already present makes SortedList.Add throw.
						m_buffer.Add (timestamp, value);

						// end data point
						reader.ReadEndElement();
					}
					else
					{
						reader.Skip ();
					}
				}
				reader.ReadEndElement ();		
				m_isDirty = false;
            }
		}

		// csv serialization
		public void Write(ICsvWriter writer)
		{
            // Writes one record per sample: the timestamp, then the value, both in buffer time.
            // The writer's delimiter also separates components inside a value.
            lock (m_lock)
            {
                foreach (KeyValuePair<long, T> kv in m_buffer)
                {
                    writer.WriteField(DataTypeConverter<long>.ToString(kv.Key, writer.Delimiter), false);
                    writer.WriteField(DataTypeConverter<T>.ToString(kv.Value, writer.Delimiter), false);
                    writer.NextRecord();
                }
            }
		}


        internal void SetOffset(long offset)
        {
            lock (m_lock)
            {
                // Marks the buffer dirty only when the offset really changes.
                if (offset != m_offset)
                    m_isDirty = true;
                m_offset = offset;
            }
        }

        internal void ModifyOffset(long deltaOffset)
        {
            lock (m_lock)
            {
                if (deltaOffset != 0)
                    m_isDirty = true;
                // Only the mapping changes. For example, offset 100 with delta -30 gives 70, and
                // every sample now answers 30 earlier in caller time.
                m_offset += deltaOffset;
            }
        }

        /// <summary>
        /// Unlike the offset, this moves the stored keys themselves. Keys {10, 20} shifted by 5
        /// become {15, 25}, and a freeze time of 30 becomes 35. The list is rebuilt because
        /// SortedList keys can't be edited in place.
        /// </summary>
        internal void ShiftSampleTimes(long offset)
        {
            lock (m_lock)
            {
                var newBuffer = new SortedList<long, T>();
                foreach (KeyValuePair<long, T> kv in m_buffer)
                {
                    newBuffer.Add(kv.Key + offset, kv.Value);
                }
                m_buffer = newBuffer;
                // long.MaxValue means no freeze time, and stays so.
                if (m_freezeAfterInBufferTime != long.MaxValue)
                    m_freezeAfterInBufferTime += offset;
                m_isDirty = true;
            }
        }

        internal void FreezeAfter(long bufferFreezeAfter)
        {
            lock (m_lock)
            {
                // The freeze time is taken in buffer time, so the offset must be zero.
                if (m_offset != 0)
                    throw new NotSupportedException("DataStreamBuffer.FreezeAfter: can't set FreezeAfter with Offset being != 0");

                m_freezeAfterInBufferTime = bufferFreezeAfter;
                m_isDirty = true;
            }
        }

        public T GetValue(long timestamp, InterpolationMode mode, out bool hasValue)
        {
            lock (m_lock)
            {
                hasValue = true;
                // An empty buffer reports no value in every mode.
                if (m_buffer.Count == 0)
                {
                    hasValue = false;
                    return default(T);
                }

                // cache access to m_offset
                long localTimestamp = timestamp - m_offset;

                // check for exact match
                // Doesn't matter if it's negative, 0 or greater...
                var keyIndex = m_buffer.Keys.IndexOf(localTimestamp);
                // An exact stored key wins over every mode and over the freeze rule.
                if (keyIndex != -1)
                {
                    return m_buffer.Values[keyIndex];
                }

                // Time adjustment past last sample
                if (localTimestamp > m_freezeAfterInBufferTime)
                {
                    // Past the freeze time the previous sample is held, whatever the mode. With
                    // freeze 100 and samples at 90 and 120, local time 110 returns the value at
                    // 90.
                    var idx = GetIndexOrPreviousFor(timestamp);
                    if (idx == -1)
                    {
                        hasValue = false;
                        return default(T);
                    }
                    return m_buffer.Values[idx];
                }

                switch (mode)
                {
                    case InterpolationMode.PIECEWISE_PREVIOUS:
                        // Before the first sample this sets hasValue to false.
                        return GetValueOrPrevious(timestamp, out hasValue);

                    case InterpolationMode.PIECEWISE_NEXT:
                        // Exact matches were handled above, so the helper's "previous index + 1"
                        // is always strictly later.
                        return GetValueOrNext(timestamp, out hasValue);

                    case InterpolationMode.PIECEWISE_NEAREST:
                        return GetNearestValue(timestamp, out hasValue);

                    case InterpolationMode.PIECEWISE_LINEAR:
                        {
                            // check for no previous
                            var index = GetIndexOrPreviousFor(timestamp);
                            if (index == -1)
                            {
                                // Before the first sample or after the last one, the edge value is
                                // returned and hasValue stays true.
                                return m_buffer.Values[0];
                            }

                            // check for no next, return the last
                            if (index == m_buffer.Count - 1)
                            {
                                return m_buffer.Values[m_buffer.Count - 1];
                            }

                            var nextIndex = index + 1;
                            var point0 = new KeyValuePair<long, T>(m_buffer.Keys[index], m_buffer.Values[index]);
                            var point1 = new KeyValuePair<long, T>(m_buffer.Keys[nextIndex], m_buffer.Values[nextIndex]);
                            // This runs in buffer time with point0.Key < localTimestamp <
                            // point1.Key, so the ratio lies strictly between 0 and 1.
                            var result = Interpolator<T>.LinearInterpolate(localTimestamp, point0, point1);
                            return result;
                        }

                    // Extrapolates from the previous sample. The point (100, 5) at local time 130
                    // gives 35 for running time and -25 for countdown.
                    case InterpolationMode.RUNNINGTIME:
                    case InterpolationMode.COUNTDOWN:
                        {
                            // find previous not next
                            var index = GetIndexOrPreviousFor(timestamp);
                            if (index == -1)
                            {
                                // just return the first value
                                return m_buffer.Values[0];
                            }

                            var point = new KeyValuePair<long, T>(m_buffer.Keys[index], m_buffer.Values[index]);
                            var result = Interpolator<T>.TimeEstimate(localTimestamp, point, mode == InterpolationMode.COUNTDOWN);
                            return result;
                        }

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Returns the stored key as it is, without adding m_offset. Returns long.MinValue when no
        /// sample is at or before the time.
        /// </summary>
        public long GetTimeStampOrPrevious(long timestamp)
        {
            lock (m_lock)
            {
                int index = GetIndexOrPreviousFor(timestamp);
                if (index == -1)
                    return long.MinValue;

                return m_buffer.Keys[index];
            }
        }

        public void AddValue(long bufferTimestamp, T value)
        {
            lock (m_lock)
            {
                // Sample times are buffer time, so samples can only be added at offset zero.
                if (m_offset != 0)
                    throw new NotSupportedException("DataStreamBuffer.AddValue: can't add Samples when Offset != 0");

                // Removing first lets an equal timestamp replace the old value instead of making
                // Add throw.
                if (m_buffer.ContainsKey(bufferTimestamp))
                    m_buffer.Remove(bufferTimestamp);
                m_buffer.Add(bufferTimestamp, value);
                m_isDirty = true;
            }
        }

        public int Count
        {
            get
            {
                lock (m_lock)
                {
                    return m_buffer.Count;
                }
            }
        }

        public KeyValuePair<long, T> this[int index]
        {
            get
            {
                lock (m_lock)
                {
                    if (index < 0 || m_buffer.Count <= index)
                        throw new IndexOutOfRangeException();

                    long key0 = m_buffer.Keys[index];
                    // Indexing is by position in sorted order; the key comes back in caller time.
                    long key = key0 + m_offset;
                    T val = m_buffer.Values[index];
                    return new KeyValuePair<long, T>(key, val);
                }
            }
        }

        /// <summary>
        /// Works on buffer time. Keys {10, 20, 30} give index 1 for local time 25 (insertion point
        /// 2, minus 1), 0 for 10, and -1 for 5.
        /// </summary>
        public int GetIndexOrPreviousFor(long timestamp)
        {
            var localTimestamp = timestamp - m_offset;

            int keyIndex = Helper.BinarySearch(m_buffer.Keys, localTimestamp);
            if (keyIndex >= 0)
                return keyIndex;

            // A negative search result is taken as the bitwise complement of the insertion index.
            int insertionIdx = ~keyIndex;

            if (keyIndex != 0)
                return insertionIdx - 1;

            return -1;
        }

        /// <summary>
        /// Returns the closest index, and a tie goes to the earlier sample. With keys {10, 20},
        /// local time 15 gives 0 (5 &lt;= 5) and 16 gives 1.
        /// </summary>
        public int GetNearestIndexFor(long timestamp)
        {
            if (m_buffer.Count == 0)
                return -1;

            int prevIndex = GetIndexOrPreviousFor(timestamp);
            int nextIndex = prevIndex + 1;

            // Before the first sample the first index is nearest; after the last, the last index
            // is nearest.
            if (prevIndex == -1)
                return 0;

            if (nextIndex == m_buffer.Count)
                return prevIndex;

            var t1 = timestamp - m_offset;
            var t2 = m_buffer.Keys[nextIndex];
            var t0 = m_buffer.Keys[prevIndex];
            if (t1 - t0 <= t2 - t1)
                return prevIndex;
            return nextIndex;
        }

        public bool GetRawSamples(long minTime, long maxTime, int additionalSampleCountBeforeTimeRange, int
            additionalSampleCountAfterTimeRange, ValueBuffer<T> rawDataBuffer)
		{
            lock (m_lock)
            {
                // The sentinels stay open bounds instead of being shifted, which would overflow or
                // turn them into real limits.
                var localMinTime = minTime != long.MinValue ? minTime - m_offset : long.MinValue;
                var localMaxTime = maxTime != long.MaxValue ? maxTime - m_offset : long.MaxValue;

                int idx0;
                int idx1;

                var result = Helper.GetIndexRange(m_buffer.Keys, localMinTime, localMaxTime, additionalSampleCountBeforeTimeRange,
                    additionalSampleCountAfterTimeRange, out idx0, out idx1);
                // When no range is found, nothing is added to rawDataBuffer.
                if (!result)
                    return false;

                for (int i = idx0; i <= idx1; i++)
                {
                    long t = m_buffer.Keys[i];
                    long tg = t + m_offset;
                    T val = m_buffer.Values[i];
                    // Copied keys go back into caller time.
                    rawDataBuffer.Values.Add(tg, val);
                }
            }

            return true;
        }

        /// <summary>
        /// These helpers take no lock; GetValue calls them while holding m_lock.
        /// </summary>
        protected T GetValueOrPrevious(long timestamp, out bool hasValue)
		{
            var idx = GetIndexOrPreviousFor(timestamp);
			if (idx == -1)
			{
				// return no data found
				hasValue = false;
				return default(T);
			}
			hasValue = true;
			return m_buffer.Values[idx];
		}

		protected T GetValueOrNext(long timestamp, out bool hasValue)
		{
		    // On an empty buffer the index becomes 0, which equals Count, so this reports no data.
		    var idx = GetIndexOrPreviousFor(timestamp) + 1;
			if (idx == m_buffer.Count) // no later sample, so return no data found
			{
				hasValue = false;
				return default(T);
			}
			hasValue = true;
			return m_buffer.Values[idx];
		}

		protected T GetNearestValue(long timestamp, out bool hasValue)
		{
            var idx = GetNearestIndexFor(timestamp);
			if (idx == -1) // no sample yet..., so return no data found
			{
				hasValue = false;
				return default(T);
			}
			hasValue = true;
			return m_buffer.Values[idx];
		}
	}
}
