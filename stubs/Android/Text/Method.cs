// Stands in for Android.Text.Method.IMovementMethod and LinkMovementMethod.
namespace Android.Text.Method
{
	public interface IMovementMethod
	{
	}

	public sealed class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();
	}
}
