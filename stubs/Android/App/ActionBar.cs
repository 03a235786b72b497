// Stands in for Android.App.ActionBar, the platform action bar with its navigation tabs. An
// AppCompat activity has none (its bar is SupportActionBar): Activity.ActionBar stays null there.
using System.Collections.Generic;

namespace Android.App
{
	public class ActionBar : Java.Lang.Object
	{
		public class Tab : Java.Lang.Object
		{
			public int Position { get; internal set; }
		}

		readonly List<Tab> m_tabs = new List<Tab> ();

		public Tab SelectedTab { get; private set; }

		public Tab GetTabAt (int index)
		{
			return m_tabs[index];
		}

		public void SelectTab (Tab tab)
		{
			SelectedTab = tab;
		}
	}
}
