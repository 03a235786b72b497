// Stands in for Android.Views.IMenu, IMenuItem, ShowAsAction and MenuInflater: an options menu is a
// list of items kept with their title, visibility and icon; MenuInflater fills it from menu XML.
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Views
{
	[System.Flags]
	public enum ShowAsAction
	{
		Always = 2,
	}

	public interface IMenuItem
	{
		int ItemId { get; }
		IMenuItem SetTitle (string title);
		IMenuItem SetVisible (bool visible);
		IMenuItem SetIcon (int iconRes);
		void SetShowAsAction (ShowAsAction actionEnum);
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
		IMenuItem FindItem (int id);
	}

	sealed class Menu : Java.Lang.Object, IMenu
	{
		internal Menu (Context context)
		{
			Context = context;
		}

		internal Context Context { get; }

		internal List<MenuItem> Items { get; } = new List<MenuItem> ();

		/// <summary>
		/// groupId and order are ignored, and items stay in the order they were added, whereas
		/// Android sorts them by order.
		/// </summary>
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var item = new MenuItem (itemId, title);
			Items.Add (item);
			return item;
		}

		public IMenuItem FindItem (int id)
		{
			return Items.FirstOrDefault (i => i.ItemId == id);
		}
	}

	sealed class MenuItem : Java.Lang.Object, IMenuItem
	{
		internal MenuItem (int itemId, string title)
		{
			ItemId = itemId;
			Title = title;
			Visible = true;
		}

		public int ItemId { get; }

		internal string Title { get; private set; }

		internal bool Visible { get; private set; }

		internal int Icon { get; private set; }

		public IMenuItem SetTitle (string title)
		{
			Title = title;
			return this;
		}

		public IMenuItem SetVisible (bool visible)
		{
			Visible = visible;
			return this;
		}

		public IMenuItem SetIcon (int iconRes)
		{
			Icon = iconRes;
			return this;
		}

		/// <summary>
		/// Does nothing here. Android stores the flag so the item can show in the action bar.
		/// </summary>
		public void SetShowAsAction (ShowAsAction actionEnum)
		{
		}
	}

	public class MenuInflater : Java.Lang.Object
	{
		readonly Context m_context;

		internal MenuInflater (Context context)
		{
			m_context = context;
		}

		public void Inflate (int menuRes, IMenu menu)
		{
			var resources = m_context.Resources;
			// Only id, title and visible are read. Icon, showAsAction and the other item
			// attributes are skipped, unlike Android's MenuInflater.
			foreach (var element in resources.GetXml (menuRes).Descendants ("item")) {
				string id = (string)element.Attribute (Android.App.LoadedApk.AndroidNs + "id");
				string title = (string)element.Attribute (Android.App.LoadedApk.AndroidNs + "title");
				var item = menu.Add (0, id == null ? 0 : resources.GetIdentifier (id), 0,
					title != null && title.StartsWith ("@string/") ? resources.GetString (resources.GetIdentifier (title)) : title);
				if ((string)element.Attribute (Android.App.LoadedApk.AndroidNs + "visible") == "false")
					item.SetVisible (false);
			}
		}
	}
}
