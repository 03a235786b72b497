/*
 * Holds a single typed value behind a non-generic base that reports the value's runtime Type.
 */
using System;

namespace Renmevik.Model.Data
{
    public abstract class DataValue : IDataValue
    {
		public abstract Type ValueType { get; }
    }

    public class DataValue<T> : DataValue, IDataValue<T>
    {
        private T m_value;

        public DataValue()
        {
        }

        public DataValue(T value)
        {
            m_value = value;
        }

		/// <summary>
		/// Always reports typeof(T), even while Value is still default(T).
		/// </summary>
		public override Type ValueType
        {
			get { return typeof(T); }
        }

        public T Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}
