// Stands in for Android.Views.IWindowManager, Display and Window: the window service of the stand-in
// device, whose one display has the size of the device's screen.
using Android.Util;

namespace Android.Views
{
	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	public sealed class Display : Java.Lang.Object
	{
		readonly DisplayMetrics m_metrics;

		internal Display (DisplayMetrics metrics)
		{
			m_metrics = metrics;
		}

		public void GetMetrics (DisplayMetrics outMetrics)
		{
			outMetrics.Density = m_metrics.Density;
			outMetrics.WidthPixels = m_metrics.WidthPixels;
			outMetrics.HeightPixels = m_metrics.HeightPixels;
		}
	}

	sealed class WindowManager : Java.Lang.Object, IWindowManager
	{
		readonly Display m_display;

		internal WindowManager (DisplayMetrics metrics)
		{
			m_display = new Display (metrics);
		}

		public Display DefaultDisplay { get { return m_display; } }
	}
}

namespace Android.Views
{
	/// <summary>A dialog's window: keeps the size it is given.</summary>
	public sealed class Window : Java.Lang.Object
	{
		internal int Width { get; private set; } = ViewGroup.LayoutParams.WrapContent;

		internal int Height { get; private set; } = ViewGroup.LayoutParams.WrapContent;

		public void SetLayout (int width, int height)
		{
			Width = width;
			Height = height;
		}
	}
}
