// Stands in for Android.Util.IAttributeSet: the attributes of one layout XML element, which the View
// constructors read (id, text, hint, visibility, enabled, checked, size).
using System.Xml.Linq;
using Android.Content.Res;
using Android.Widget;

namespace Android.Util
{
	public interface IAttributeSet
	{
	}
}

namespace Android.Views
{
	sealed class LayoutAttributes : Java.Lang.Object, Android.Util.IAttributeSet
	{
		readonly XElement m_element;
		readonly Resources m_resources;

		internal LayoutAttributes (XElement element, Resources resources)
		{
			m_element = element;
			m_resources = resources;
		}

		internal string Get (string name)
		{
			return (string)m_element.Attribute (Android.App.LoadedApk.AndroidNs + name);
		}

		/// <summary>A literal, or the text of an @string/ reference.</summary>
		internal string GetText (string name)
		{
			string value = Get (name);
			return value != null && value.StartsWith ("@string/") ? m_resources.GetString (m_resources.GetIdentifier (value)) : value;
		}

		internal void ApplyTo (View view)
		{
			string id = Get ("id");
			if (id != null)
				view.Id = m_resources.GetIdentifier (id);
			switch (Get ("visibility")) {
			case "invisible": view.Visibility = ViewStates.Invisible; break;
			case "gone": view.Visibility = ViewStates.Gone; break;
			}
			if (Get ("enabled") == "false")
				view.Enabled = false;
			view.LayoutParameters = new ViewGroup.MarginLayoutParams (Size (Get ("layout_width")), Size (Get ("layout_height")));
		}

		int Size (string value)
		{
			switch (value) {
			case null:
			case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
			case "match_parent":
			case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
			}
			// Only unit letters d, p, i, s and x are trimmed: mm or pt sizes become 0, and sp and
			// in are scaled like dp, unlike Android.
			var number = value.TrimEnd ('d', 'p', 'i', 's', 'x');
			float size = float.TryParse (number, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : 0;
			return (int)(value.EndsWith ("px") ? size : size * m_resources.DisplayMetrics.Density + 0.5f);
		}
	}
}
