/*
 * IDisposable with a reference count: AddRef adds a reference. The two events announce disposing
 * and disposed, each passing the object.
 */
using System;
namespace Renmevik.Common
{
	public delegate void RefCountedObjectDisposingHandler (IRefCountedDisposable obj);
	public delegate void RefCountedObjectDisposedHandler (IRefCountedDisposable obj);
	
	public interface IRefCountedDisposable:IDisposable
	{
		void AddRef();
		
		event RefCountedObjectDisposingHandler RefCountedObjectDisposing;
		event RefCountedObjectDisposedHandler RefCountedObjectDisposed;
	}
}
