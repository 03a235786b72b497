// Stands in for Android.Views.LayoutInflater: builds views from the layout XML of the app's resources.
// A tag names a stand-in widget (Button, LinearLayout, ...) or a custom view class by its full name,
// built through its (Context, IAttributeSet) constructor; <merge> puts its children into the root and
// <include> inflates another layout in place.
using System;
using System.Xml.Linq;
using Android.App;
using Android.Content;

namespace Android.Views
{
	public class LayoutInflater : Java.Lang.Object
	{
		readonly Context m_context;

		internal LayoutInflater (Context context)
		{
			m_context = context;
		}

		public static LayoutInflater From (Context context)
		{
			return new LayoutInflater (context);
		}

		public static LayoutInflater FromContext (Context context)
		{
			return new LayoutInflater (context);
		}

		public View Inflate (int resource, ViewGroup root)
		{
			return Inflate (resource, root, root != null);
		}

		public View Inflate (int resource, ViewGroup root, bool attachToRoot)
		{
			var layout = m_context.Resources.GetXml (resource);
			if (layout.Name.LocalName == "merge") {
				if (root == null || !attachToRoot)
					throw new InvalidOperationException ("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
				AddChildren (layout, root);
				return root;
			}
			var view = Build (layout);
			if (root != null && attachToRoot) {
				root.AddView (view);
				return root;
			}
			return view;
		}

		View Build (XElement element)
		{
			if (element.Name.LocalName == "include") {
				string layout = (string)element.Attribute ("layout");
				return Inflate (m_context.Resources.GetIdentifier (layout), null, false);
			}
			var attributes = new LayoutAttributes (element, m_context.Resources);
			var type = ViewType (element.Name.LocalName);
			var view = type != null
				? (View)Activator.CreateInstance (type, m_context, attributes)
				: new ContentFrame (m_context, attributes);
			if (view is ViewGroup group)
				AddChildren (element, group);
			return view;
		}

		void AddChildren (XElement parent, ViewGroup group)
		{
			foreach (var child in parent.Elements ())
				group.AddView (Build (child));
		}

		static Type ViewType (string tag)
		{
			if (tag.Contains ("."))
				return LoadedApk.Current.FindType (tag, typeof (View));
			return Type.GetType ("Android.Widget." + tag) ?? Type.GetType ("Android.Views." + tag) ?? Type.GetType ("Android.Webkit." + tag);
		}
	}
}
