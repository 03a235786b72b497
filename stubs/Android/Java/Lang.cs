// Stands in for Java.Lang.ICharSequence, Java.Lang.String, Java.Lang.Exception and Java.Lang.Thread.
namespace Java.Lang
{
	public interface ICharSequence
	{
	}

	public sealed class String : Object, ICharSequence
	{
		readonly string m_value;

		public String (string value)
		{
			m_value = value;
		}

		public override string ToString ()
		{
			return m_value;
		}

		public override bool Equals (object obj)
		{
			return obj is String other && other.m_value == m_value;
		}

		public override int GetHashCode ()
		{
			return m_value == null ? 0 : m_value.GetHashCode ();
		}
	}

	public class Exception : System.Exception
	{
		public Exception (string message) : base (message)
		{
		}
	}

	/// <summary>
	/// Has no members, unlike Java.Lang.Thread, which can be started and run.
	/// </summary>
	public class Thread : Object
	{
	}
}
