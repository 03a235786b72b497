/*
 * A readable and writable typed value, with a Type exposed through the non-generic interface.
 */
using System;

namespace Renmevik.Model.Data
{
	public interface IDataValue
	{
		Type ValueType { get; }
	}

	public interface IDataValue<T> : IDataValue
	{
		T Value { get; set; }
	}
}
