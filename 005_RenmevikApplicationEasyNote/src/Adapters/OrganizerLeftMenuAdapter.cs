/*
 * Builds the organizer's side menu: a header row with the logged-in user name, followed by entries
 * for notebooks, panels and settings, each with its own icon. GetView gives the header row its own
 * layout and an optional logout button. For the other rows it lets the base adapter build the
 * view, then sets the icon.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Widget;

using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;

using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	class MenuItem
	{
		public string Label;
		public int ImageResource;

		/// <summary>
		/// ArrayAdapter puts this text into the row's text view.
		/// </summary>
		public override string ToString()
		{
			return Label;
		}
	}

	class OrganizerLeftMenuAdapter : ArrayAdapter<MenuItem>
	{
		public static OrganizerLeftMenuAdapter CreateMenuAdapter(Context context)
		{
			var menuItems = new List<MenuItem>();

			var userViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel;

			// Without a login view model, the header shows an empty name.
			var userName = (userViewModel!=null) ? userViewModel.UserName : string.Empty;

			menuItems.Add (new MenuItem() {Label = userName, ImageResource=2131230940});
            menuItems.Add (new MenuItem() {Label = EasyNoteBaseStrings.MenuItemNotebooks, ImageResource=2131231001});
			menuItems.Add (new MenuItem() {Label = EasyNoteBaseStrings.MenuItemPanels, ImageResource=2131231020});
            menuItems.Add (new MenuItem() {Label = EasyNoteBaseStrings.MenuItemSettings, ImageResource=2131231023});

			return new OrganizerLeftMenuAdapter(context, menuItems);
		}

		public OrganizerLeftMenuAdapter(Context context, List<MenuItem> items)
			: base(context, 2131492993, 2131296915, items)
		{
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = null;
			if (position == 0)
			{
				// The header is inflated anew on every call and convertView is ignored, so a
				// recycled regular row is never reused as the header.
				view = Android.Views.LayoutInflater.From(this.Context).Inflate(2131492994, null);

				// The logout button is removed from the layout when the application configuration
				// disallows it.
				if (!EasyNoteApp.Current.ApplicationController.ApplicationViewModel.ApplicationConfiguration.AllowLogoutButton)
				{
                    var logout = view.FindViewById <ImageView>(2131296627);
					logout.Visibility = Android.Views.ViewStates.Gone;
				}
				
				TextView text = view.FindViewById<TextView>(2131296915);
				text.Text = GetItem(position).ToString();
			}
			else
			{
				view = base.GetView(position, convertView, parent);
				if (view != null)
				{
					var picto = view.FindViewById(2131296626) as ImageView;
					var menuItem = GetItem(position);
					if (picto != null)
					{
						picto.SetImageResource(menuItem.ImageResource);
					}
				}
			}
			return view;
		}
	}
}
