// Stands in for Android.App.FragmentManager, the platform fragment manager of an activity; the app
// only hands it on.
namespace Android.App
{
	public class FragmentManager : Java.Lang.Object
	{
	}
}
