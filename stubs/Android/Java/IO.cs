// Stands in for Java.IO.File and Java.IO.FileDescriptor.
namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string m_path;

		public File (string path)
		{
			m_path = path;
		}

		/// <summary>
		/// GetFullPath drops . and .. parts; Java's getAbsolutePath keeps them.
		/// </summary>
		public string AbsolutePath { get { return System.IO.Path.GetFullPath (m_path); } }

		public override string ToString ()
		{
			return m_path;
		}
	}

	public sealed class FileDescriptor : Java.Lang.Object
	{
		readonly System.IO.FileStream m_stream;

		internal FileDescriptor (System.IO.FileStream stream)
		{
			m_stream = stream;
		}

		public bool Valid ()
		{
			return m_stream.SafeFileHandle != null && !m_stream.SafeFileHandle.IsClosed;
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing)
				m_stream.Dispose ();
		}
	}
}
