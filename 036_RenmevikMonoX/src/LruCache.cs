/*
 * A size-bounded key-value map that evicts by how recently each key was put. A dictionary maps
 * each key to its node in a linked list ordered newest first, so an entry can be moved or evicted
 * without searching the list. Put updates both structures under a lock on the dictionary. It then
 * trims entries from the list's tail and raises EventEntryRemoved for each evicted entry outside
 * that lock.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.MonoX
{
	/// <summary>
	/// Keeps the maxSize entries used last; putting one more removes the entry used least recently
	/// and reports it through EventEntryRemoved.
	/// </summary>
	public class LruCache<K, V>
	{
		public class EntryRemovedEventArgs : EventArgs
		{
			public K Key { get; set; }
			public V OldValue { get; set; }
		}

		readonly int m_maxSize;
		readonly Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> m_entries = new Dictionary<K, LinkedListNode<KeyValuePair<K, V>>> ();
		readonly LinkedList<KeyValuePair<K, V>> m_order = new LinkedList<KeyValuePair<K, V>> ();

		public LruCache (int maxSize)
		{
			m_maxSize = maxSize;
		}

		public event EventHandler<EntryRemovedEventArgs> EventEntryRemoved;

		public V Put (K key, V value)
		{
			V previous = default (V);
			lock (m_entries) {
				LinkedListNode<KeyValuePair<K, V>> node;
				// A key that is put again has its old value returned, not reported as removed, and
				// moves to the front.
				if (m_entries.TryGetValue (key, out node)) {
					previous = node.Value.Value;
					m_order.Remove (node);
				}
				m_entries[key] = m_order.AddFirst (new KeyValuePair<K, V> (key, value));
			}
			// With maxSize 0, the entry just put is the only one in the list and is evicted at
			// once.
			while (m_order.Count > m_maxSize) {
				KeyValuePair<K, V> eldest;
				lock (m_entries) {
					eldest = m_order.Last.Value;
					m_order.RemoveLast ();
					m_entries.Remove (eldest.Key);
				}
				EventEntryRemoved?.Invoke (this, new EntryRemovedEventArgs { Key = eldest.Key, OldValue = eldest.Value });
			}
			return previous;
		}
	}
}
