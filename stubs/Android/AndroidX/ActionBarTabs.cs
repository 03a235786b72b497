// Stands in for the navigation tabs of AndroidX.AppCompat.App.ActionBar: the tab bar is a row of
// text views added to the activity's screen (each tagged "tab<position>", so a tap selects it); a
// selection runs the tab listeners in one fragment transaction, as Android does.
using Android.Widget;
using AndroidX.Fragment.App;

namespace AndroidX.AppCompat.App
{
	public partial class ActionBar
	{
		public const int NavigationModeTabs = 2;

		public interface ITabListener
		{
			void OnTabSelected (Tab tab, FragmentTransaction ft);
			void OnTabUnselected (Tab tab, FragmentTransaction ft);
			void OnTabReselected (Tab tab, FragmentTransaction ft);
		}

		public class Tab : Java.Lang.Object
		{
			internal TextView View;
			internal ITabListener Listener;

			public int Position { get; internal set; }

			public Tab SetText (string text)
			{
				View.Text = text;
				return this;
			}

			public Tab SetTabListener (ITabListener listener)
			{
				Listener = listener;
				return this;
			}
		}

		readonly AppCompatActivity m_activity;
		readonly System.Collections.Generic.List<Tab> m_tabs = new System.Collections.Generic.List<Tab> ();
		LinearLayout m_tabBar;

		internal ActionBar (AppCompatActivity activity)
		{
			m_activity = activity;
		}

		public int NavigationMode { get; set; }

		public Tab SelectedTab { get; private set; }

		public Tab NewTab ()
		{
			var tab = new Tab { View = new TextView (m_activity) };
			tab.View.Click += (sender, e) => SelectTab (tab);
			return tab;
		}

		/// <summary>The first tab added is selected.</summary>
		public void AddTab (Tab tab)
		{
			if (m_tabBar == null) {
				m_tabBar = new LinearLayout (m_activity);
				m_activity.ContentParent.AddView (m_tabBar);
			}
			tab.Position = m_tabs.Count;
			tab.View.Tag = new Java.Lang.String ("tab" + tab.Position);
			m_tabs.Add (tab);
			m_tabBar.AddView (tab.View);
			if (SelectedTab == null)
				SelectTab (tab);
		}

		public Tab GetTabAt (int index)
		{
			return m_tabs[index];
		}

		public void SelectTab (Tab tab)
		{
			var ft = m_activity.SupportFragmentManager.BeginTransaction ();
			if (tab == SelectedTab)
				tab.Listener?.OnTabReselected (tab, ft);
			else {
				if (SelectedTab != null)
					SelectedTab.Listener?.OnTabUnselected (SelectedTab, ft);
				SelectedTab = tab;
				tab.Listener?.OnTabSelected (tab, ft);
			}
			ft.Commit ();
		}
	}
}
