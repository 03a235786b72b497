// Stands in for AndroidX.AppCompat.View.ActionMode, and AppCompatActivity's part that starts one: a contextual
// bar that, while it lasts, takes the place of its activity's options menu; a chosen item goes to the mode's callback.
using Android.Views;

namespace AndroidX.AppCompat.View
{
	public class ActionMode : Java.Lang.Object
	{
		readonly App.AppCompatActivity m_activity;
		readonly ICallback m_callback;

		internal ActionMode (App.AppCompatActivity activity, ICallback callback)
		{
			m_activity = activity;
			m_callback = callback;
			Menu = new Menu (activity);
		}

		internal Menu Menu { get; }

		internal bool Start ()
		{
			if (!m_callback.OnCreateActionMode (this, Menu))
				return false;
			m_callback.OnPrepareActionMode (this, Menu);
			m_activity.SupportActionMode = this;
			m_activity.OptionsMenu = Menu;
			return true;
		}

		internal bool ItemClicked (IMenuItem item)
		{
			return m_callback.OnActionItemClicked (this, item);
		}

		public void Invalidate ()
		{
			m_callback.OnPrepareActionMode (this, Menu);
		}

		/// <summary>Ends the mode once: the callback hears of it and the activity's own menu comes back.</summary>
		public void Finish ()
		{
			if (m_activity.SupportActionMode != this)
				return;
			m_activity.SupportActionMode = null;
			m_callback.OnDestroyActionMode (this);
			m_activity.CreateOptionsMenu ();
		}

		public interface ICallback
		{
			bool OnActionItemClicked (ActionMode mode, IMenuItem item);
			bool OnCreateActionMode (ActionMode mode, IMenu menu);
			void OnDestroyActionMode (ActionMode mode);
			bool OnPrepareActionMode (ActionMode mode, IMenu menu);
		}
	}
}

namespace AndroidX.AppCompat.App
{
	public partial class AppCompatActivity
	{
		internal AndroidX.AppCompat.View.ActionMode SupportActionMode { get; set; }

		public AndroidX.AppCompat.View.ActionMode StartSupportActionMode (AndroidX.AppCompat.View.ActionMode.ICallback callback)
		{
			SupportActionMode?.Finish ();
			var mode = new AndroidX.AppCompat.View.ActionMode (this, callback);
			return mode.Start () ? mode : null;
		}

		/// <summary>While an action mode lasts, its menu stands where the options menu was.</summary>
		internal override void CreateOptionsMenu ()
		{
			if (SupportActionMode == null)
				base.CreateOptionsMenu ();
		}

		internal override bool PerformOptionsItemSelected (IMenuItem item)
		{
			return SupportActionMode != null ? SupportActionMode.ItemClicked (item) : base.PerformOptionsItemSelected (item);
		}

		/// <summary>Back ends an action mode before it reaches the screen.</summary>
		public override void OnBackPressed ()
		{
			if (SupportActionMode != null)
				SupportActionMode.Finish ();
			else
				base.OnBackPressed ();
		}
	}
}
