// Stands in for Android.OS.ParcelFileDescriptor and Android.OS.IParcelable.
namespace Android.OS
{
	public interface IParcelable
	{
	}

	public sealed class ParcelFileDescriptor : Java.Lang.Object
	{
		readonly Java.IO.FileDescriptor m_fileDescriptor;

		internal ParcelFileDescriptor (System.IO.FileStream stream)
		{
			m_fileDescriptor = new Java.IO.FileDescriptor (stream);
		}

		public Java.IO.FileDescriptor FileDescriptor { get { return m_fileDescriptor; } }

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				m_fileDescriptor.Dispose ();
		}
	}
}
