// Stands in for Java.Lang.Object (Java.Interop): the base of every Android object.
using System;
using Android.Runtime;

namespace Java.Lang
{
	public class Object : IDisposable
	{
		public Object ()
		{
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}

		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}
	}
}
