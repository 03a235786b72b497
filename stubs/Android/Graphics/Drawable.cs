// Stands in for Android.Graphics.Drawables.Drawable: something a view shows, here kept by
// reference (a drawable resource keeps its id).
namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		public abstract int Opacity { get; }

		public abstract void SetAlpha (int alpha);

		public abstract void SetColorFilter (ColorFilter colorFilter);

		public abstract void Draw (Canvas canvas);
	}

	sealed class ResourceDrawable : Drawable
	{
		internal ResourceDrawable (int id)
		{
			Id = id;
		}

		internal int Id { get; }

		int m_alpha = 255;

		public override int Opacity { get { return m_alpha == 255 ? -1 : -3; } }

		public override void SetAlpha (int alpha)
		{
			m_alpha = alpha;
		}

		public override void SetColorFilter (ColorFilter colorFilter)
		{
		}

		public override void Draw (Canvas canvas)
		{
		}
	}
}

namespace Android.Graphics
{
	public class ColorFilter : Java.Lang.Object
	{
	}
}
