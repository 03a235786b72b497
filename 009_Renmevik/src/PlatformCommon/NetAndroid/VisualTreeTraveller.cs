/*
 * Returns the parent of an Android view or view parent, and null for any other object.
 */
using Android.Views;
using Renmevik.Common;

namespace Renmevik.PlatformCommon.NetAndroid
{
    public class VisualTreeTraveller : IVisualTreeTraveller
    {
		public VisualTreeTraveller ()
        {
        }

		public object GetParent (object item)
        {
			if (item is View)
			{
				return ((View)item).Parent;
			}
			else if (item is IViewParent)
			{
				return ((IViewParent)item).Parent;
			}
			else
			{
				return null;
			}
        }
    }
}
