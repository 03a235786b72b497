using Android.Content;
using Android.Util;
using Android.Widget;

namespace Renmevik.MonoX
{
	/// <summary>
	/// An image view of a recycled list row: it lets go of its bitmap when the row leaves the
	/// window, so the bitmap can be reused for another row.
	/// </summary>
	public class RecyclingImageView : ImageView
	{
		public RecyclingImageView (Context context) : base (context)
		{
		}

		public RecyclingImageView (Context context, IAttributeSet attrs) : base (context, attrs)
		{
		}

		protected override void OnDetachedFromWindow ()
		{
			SetImageDrawable (null);
			base.OnDetachedFromWindow ();
		}
	}
}
