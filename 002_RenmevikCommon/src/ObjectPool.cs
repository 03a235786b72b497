/*
 * Keeps reusable T instances. RequestObject hands out the most recently freed object, or
 * constructs one when none is free. ReleaseObject moves an object from the used list back to the
 * free list. One lock guards both lists. In trivial mode every request constructs a fresh object
 * and releases are ignored, so the lists stay empty.
 */
using System;
using System.Collections.Generic;

namespace Renmevik.Common
{
	public class ObjectPool<T> : IObjectAllocator<T> where T : new()
	{
		/// <summary>
		/// Statics are per closed generic type, so pools of different T are numbered separately.
		/// </summary>
		private static int g_nextId = 0;
		private int m_instanceId = g_nextId++;

        bool m_useTrivialImplementation;
		List<T> m_freeObjects;
		List<T> m_usedObjects;

		object m_lock;

		public ObjectPool(bool useTrivialImplementation=false)
		{
			m_freeObjects = new List<T>();
			m_usedObjects = new List<T>();
			m_lock = new object();
            m_useTrivialImplementation = useTrivialImplementation;
		}

        public void Clear()
        {
            lock (m_lock)
            {
                m_freeObjects.Clear();
                m_usedObjects.Clear();
            }
        }

        public void ReleaseAll()
        {
            lock (m_lock)
            {
                // Objects come back as their holders left them; RequestObject does not reset them.
                m_freeObjects.AddRange(m_usedObjects);
                m_usedObjects.Clear();
            }
        }

		public T RequestObject()
        {
            if (m_useTrivialImplementation)
            {
                return new T();
            }

			lock (m_lock)
			{
				T obj;
				int nFree = m_freeObjects.Count;
				if (nFree == 0)
				{
					// we need to create a new object
					obj = new T();
					m_usedObjects.Add(obj);
				}
				else
				{
					// Use existing object
					obj = m_freeObjects[nFree-1];
					m_freeObjects.RemoveAt(nFree-1);
					m_usedObjects.Add(obj);
				}
				return obj;
			}
		}

		public void ReleaseObject(T obj)
		{
            if (m_useTrivialImplementation)
            {
                return;
            }

			if (obj == null)
			{
				return;
			}

			lock (m_lock)
			{
				// IndexOf uses T's equality, so an object that is already free or came from
				// elsewhere is ignored.
				int index = m_usedObjects.IndexOf(obj);
				if (index < 0)
				{
					// disregard this object
					return;
				}
				m_usedObjects.RemoveAt(index);
				m_freeObjects.Add(obj);
			}
		}
	}
}
