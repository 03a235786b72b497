/*
 * Re-exposes the Android resource designer identifiers under this library's namespace.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using _Microsoft.Android.Resource.Designer;

namespace Renmevik.MonoDroidControl;

public class Resource : _Microsoft.Android.Resource.Designer.Resource {
}
