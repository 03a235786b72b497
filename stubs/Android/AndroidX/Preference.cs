// Stands in for AndroidX.Preference: PreferenceFragmentCompat, Preference, PreferenceCategory,
// CheckBoxPreference and ListPreference. The fragment reads the app's preferences XML and shows one
// row per preference (title, summary, a check box for a CheckBoxPreference), tagged with the
// preference's key; a tapped row toggles a check box or opens a list's choice dialog, then raises
// PreferenceClick. Values persist in the app's default shared preferences (<package>_preferences).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidX.Preference
{
	public abstract class PreferenceFragmentCompat : AndroidX.Fragment.App.Fragment
	{
		readonly List<Preference> m_preferences = new List<Preference> ();

		public override void OnCreate (Bundle savedInstanceState)
		{
			base.OnCreate (savedInstanceState);
			// The root key is always null here, unlike AndroidX, which passes the root key given
			// in the fragment's arguments.
			OnCreatePreferences (savedInstanceState, null);
		}

		public abstract void OnCreatePreferences (Bundle savedInstanceState, string rootKey);

		/// <summary>Adds the preferences of an xml resource; its root PreferenceScreen shows no row.</summary>
		public void AddPreferencesFromResource (int preferencesResId)
		{
			Inflate (Activity.Resources.GetXml (preferencesResId), null);
		}

		void Inflate (XElement parent, Preference group)
		{
			foreach (var element in parent.Elements ()) {
				var type = typeof (Preference).Assembly.GetType ("AndroidX.Preference." + element.Name.LocalName)
					?? throw new InvalidOperationException ("Error inflating class " + element.Name.LocalName);
				var preference = (Preference)Activator.CreateInstance (type, true);
				preference.Fragment = this;
				preference.Parent = group;
				preference.Load (new LayoutAttributes (element, Activity.Resources));
				m_preferences.Add (preference);
				Inflate (element, preference);
			}
		}

		public Preference FindPreference (string key)
		{
			return m_preferences.FirstOrDefault (p => p.Key == key);
		}

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var list = new LinearLayout (Activity);
			foreach (var preference in m_preferences)
				list.AddView (preference.CreateRow (Activity));
			return list;
		}

		internal void Refresh ()
		{
			foreach (var preference in m_preferences)
				preference.Bind ();
		}

		internal ISharedPreferences Store
		{
			get { return Activity.GetSharedPreferences (Activity.PackageName + "_preferences", FileCreationMode.Private); }
		}
	}

	public class Preference : Java.Lang.Object
	{
		string m_title;
		string m_summary;
		bool m_visible = true;
		LinearLayout m_row;
		TextView m_titleView;
		TextView m_summaryView;

		internal Preference ()
		{
		}

		internal PreferenceFragmentCompat Fragment { get; set; }
		internal Preference Parent { get; set; }
		internal string Key { get; private set; }

		public string Title
		{
			get { return m_title; }
			set { m_title = value; Fragment.Refresh (); }
		}

		public string Summary
		{
			get { return m_summary; }
			set { m_summary = value; Fragment.Refresh (); }
		}

		/// <summary>A hidden preference hides its row, and a hidden category the rows of its preferences.</summary>
		public bool Visible
		{
			get { return m_visible; }
			set { m_visible = value; Fragment.Refresh (); }
		}

		bool Shown { get { return m_visible && (Parent == null || Parent.Shown); } }

		public event EventHandler<PreferenceClickEventArgs> PreferenceClick;
		public event EventHandler<PreferenceChangeEventArgs> PreferenceChange;

		internal virtual void Load (LayoutAttributes attributes)
		{
			Key = attributes.Get ("key");
			m_title = attributes.GetText ("title");
			m_summary = attributes.GetText ("summary");
		}

		internal virtual View CreateRow (Context context)
		{
			m_row = new LinearLayout (context) { Tag = new Java.Lang.String (Key) };
			m_titleView = new TextView (context);
			m_summaryView = new TextView (context);
			m_row.AddView (m_titleView);
			m_row.AddView (m_summaryView);
			if (!(this is PreferenceCategory))
				m_row.Click += (sender, e) => PerformClick ();
			Bind ();
			return m_row;
		}

		internal virtual void Bind ()
		{
			if (m_row == null)
				return;
			m_row.Visibility = Shown ? ViewStates.Visible : ViewStates.Gone;
			m_titleView.Text = m_title;
			m_summaryView.Text = m_summary;
			m_summaryView.Visibility = string.IsNullOrEmpty (m_summary) ? ViewStates.Gone : ViewStates.Visible;
		}

		void PerformClick ()
		{
			OnClick ();
			PreferenceClick?.Invoke (this, new PreferenceClickEventArgs (true, this));
		}

		internal virtual void OnClick ()
		{
		}

		/// <summary>The change listener may refuse the new value by setting Handled to false.</summary>
		internal bool CallChangeListener (Java.Lang.Object newValue)
		{
			var args = new PreferenceChangeEventArgs (true, this, newValue);
			PreferenceChange?.Invoke (this, args);
			return args.Handled;
		}

		public class PreferenceClickEventArgs : EventArgs
		{
			public PreferenceClickEventArgs (bool handled, Preference preference)
			{
				Handled = handled;
				Preference = preference;
			}

			public bool Handled { get; set; }
			public Preference Preference { get; }
		}

		public class PreferenceChangeEventArgs : EventArgs
		{
			public PreferenceChangeEventArgs (bool handled, Preference preference, Java.Lang.Object newValue)
			{
				Handled = handled;
				Preference = preference;
				NewValue = newValue;
			}

			public bool Handled { get; set; }
			public Preference Preference { get; }
			public Java.Lang.Object NewValue { get; }
		}
	}

	public class PreferenceCategory : Preference
	{
		internal PreferenceCategory ()
		{
		}
	}

	public class CheckBoxPreference : Preference
	{
		bool m_checked;
		CheckBox m_checkBox;

		internal CheckBoxPreference ()
		{
		}

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				m_checked = value;
				Fragment.Store.Edit ().PutBoolean (Key, value).Apply ();
				Fragment.Refresh ();
			}
		}

		internal override void Load (LayoutAttributes attributes)
		{
			base.Load (attributes);
			m_checked = Fragment.Store.GetBoolean (Key, attributes.Get ("defaultValue") == "true");
		}

		internal override View CreateRow (Context context)
		{
			m_checkBox = new CheckBox (context);
			var row = (ViewGroup)base.CreateRow (context);
			row.AddView (m_checkBox);
			return row;
		}

		internal override void Bind ()
		{
			base.Bind ();
			if (m_checkBox != null)
				m_checkBox.Checked = m_checked;
		}

		internal override void OnClick ()
		{
			// The value is flipped without asking the change listener, unlike AndroidX, which
			// calls the listener with the new value first and keeps the old one if the listener
			// refuses.
			Checked = !Checked;
		}
	}

	public class ListPreference : Preference
	{
		string[] m_entries;
		string[] m_entryValues;
		string m_value;

		internal ListPreference ()
		{
		}

		public string Value
		{
			get { return m_value; }
			set
			{
				m_value = value;
				Fragment.Store.Edit ().PutString (Key, value).Apply ();
				Fragment.Refresh ();
			}
		}

		/// <summary>The entry shown for the current value, null when no entry value matches it.</summary>
		public string Entry
		{
			get
			{
				int index = Array.IndexOf (m_entryValues, m_value);
				return index >= 0 ? m_entries[index] : null;
			}
		}

		internal override void Load (LayoutAttributes attributes)
		{
			base.Load (attributes);
			var resources = Fragment.Activity.Resources;
			m_entries = resources.GetStringArray (resources.GetIdentifier (attributes.Get ("entries")));
			m_entryValues = resources.GetStringArray (resources.GetIdentifier (attributes.Get ("entryValues")));
			m_value = Fragment.Store.GetString (Key, attributes.Get ("defaultValue"));
		}

		/// <summary>Opens the choice dialog: one check box per entry, tagged with its value, and Cancel.</summary>
		internal override void OnClick ()
		{
			var context = Fragment.Activity;
			var choices = new LinearLayout (context);
			var dialog = new AndroidX.AppCompat.App.AlertDialog.Builder (context).SetTitle (Title).SetView (choices).SetNegativeButton ("Cancel", null).Create ();
			for (int i = 0; i < m_entries.Length; i++) {
				string value = m_entryValues[i];
				// Choices are check boxes here, unlike AndroidX, whose list dialog shows
				// single-choice radio items.
				var choice = new CheckBox (context) { Text = m_entries[i], Checked = value == m_value, Tag = new Java.Lang.String (value) };
				choice.Click += (sender, e) => {
					dialog.Dismiss ();
					if (CallChangeListener (new Java.Lang.String (value)))
						Value = value;
				};
				choices.AddView (choice);
			}
			dialog.Show ();
		}
	}
}
