// Stands in for Android.Content.Intent and ActivityFlags: what to start, with its extras.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	[Flags]
	public enum ActivityFlags
	{
		GrantReadUriPermission = 0x00000001,
		NoHistory = 0x40000000,
		NewTask = 0x10000000,
		ClearTop = 0x04000000,
		ClearTask = 0x00008000,
	}

	public class Intent : Java.Lang.Object
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
		const string ActionChooser = "android.intent.action.CHOOSER";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		const string ExtraIntent = "android.intent.extra.INTENT";

		readonly Dictionary<string, object> m_extras = new Dictionary<string, object> ();
		readonly List<string> m_categories = new List<string> ();

		public Intent (Context packageContext, Type type)
		{
			Component = type;
		}

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		internal string Action { get; }

		/// <summary>The activity class an explicit intent starts; null for an implicit one.</summary>
		internal Type Component { get; }

		internal Android.Net.Uri Data { get; private set; }

		internal string Type { get; private set; }

		internal ActivityFlags Flags { get; private set; }

		internal IDictionary<string, object> Extras { get { return m_extras; } }

		public static Intent CreateChooser (Intent target, string title)
		{
			// The title extra is stored even when it is null, and the target's URI grant flags are
			// not copied onto the chooser; Android adds the title only when it is non-null and
			// carries those flags over.
			var chooser = new Intent (ActionChooser);
			chooser.m_extras[ExtraIntent] = target;
			chooser.m_extras[ExtraTitle] = title;
			return chooser;
		}

		public Intent AddCategory (string category)
		{
			m_categories.Add (category);
			return this;
		}

		public Intent AddFlags (ActivityFlags flags)
		{
			Flags |= flags;
			return this;
		}

		public Intent SetFlags (ActivityFlags flags)
		{
			Flags = flags;
			return this;
		}

		public Intent SetData (Android.Net.Uri data)
		{
			// Any type set earlier stays; Android's SetData clears the type.
			Data = data;
			return this;
		}

		public Intent SetType (string type)
		{
			// Any data set earlier stays; Android's SetType clears the data.
			Type = type;
			return this;
		}

		public Intent PutExtra (string name, string value)
		{
			m_extras[name] = value;
			return this;
		}

		public Intent PutExtra (string name, bool value)
		{
			m_extras[name] = value;
			return this;
		}

		public Intent PutExtra (string name, string[] value)
		{
			m_extras[name] = value;
			return this;
		}

		public Intent PutExtra (string name, IParcelable value)
		{
			m_extras[name] = value;
			return this;
		}

		public Intent PutParcelableArrayListExtra (string name, IList<IParcelable> value)
		{
			m_extras[name] = value;
			return this;
		}

		public string GetStringExtra (string name)
		{
			return m_extras.TryGetValue (name, out var value) ? value as string : null;
		}

		public bool GetBooleanExtra (string name, bool defaultValue)
		{
			return m_extras.TryGetValue (name, out var value) && value is bool flag ? flag : defaultValue;
		}

		public override string ToString ()
		{
			// Shows either cmp or act, never both, leaves out flags, and lists each extra's value,
			// where Android prints both fields and flg, and marks extras only as "(has extras)".
			var text = "Intent { " + (Component != null ? "cmp=" + Component.FullName : "act=" + Action);
			if (Data != null)
				text += " dat=" + Data;
			if (Type != null)
				text += " typ=" + Type;
			if (m_categories.Count > 0)
				text += " cat=[" + string.Join (",", m_categories) + "]";
			foreach (var extra in m_extras)
				text += " " + extra.Key + "=" + (extra.Value is string[] values ? string.Join (",", values) : extra.Value);
			return text + " }";
		}
	}
}
