/*
 * Shows presenter items in a grid or list, each with its name, creation date, thumbnail and state
 * icon; the list can be led by a placeholder item that offers to create a presentation. Thumbnails
 * load asynchronously, and finished bitmaps go into a 24-entry LRU cache. Bitmaps evicted from the
 * cache are pooled and handed to the next load for reuse. Because row views are recycled, the
 * adapter remembers which view model each image view and icon view was last bound to. Late bitmap
 * results and state-change handlers therefore only touch the row they still belong to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

using Android.Content;
using Android.Graphics;
using Android.Widget;

using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.MonoX;
using Renmevik.ViewModel;

using Java.Lang;

using Math = System.Math;
using View = Android.Views.View;
using ViewGroup = Android.Views.ViewGroup;

namespace Renmevik.Application.EasyNote.Adapters
{
	class PresenterItemViewModel
	{
		public PresenterItemViewModel(IPresenterItem presenterItem, bool smallOrNormalLayout)
		{
			PresenterItem = presenterItem;

			IsPlaceholder = false;

			DateTime date = PresenterItem.CreatedDate;
			
			// Small or normal screens get only a short date; larger screens get the full local
			// date and time in the UI culture.
			if (smallOrNormalLayout)
				CreatedDate = date.ToLocalTime().ToShortDateString();
			else
				CreatedDate = date.ToLocalTime().ToString(System.Globalization.CultureInfo.CurrentUICulture);
		}

		/// <summary>
		/// Builds the placeholder row. It has no presenter item, so Name comes from the given label
		/// and the image from the given resource.
		/// </summary>
		public PresenterItemViewModel(string name, Android.Content.Res.Resources resources, int placeHolderBitmapResource)
		{
			// Placeholder labels may carry <br/> markers, which become line breaks in the label
			// view.
			m_name = name.Replace("<br/>", "\n");
			m_resources = resources;
			m_placeHolderBitmapResource = placeHolderBitmapResource;
			IsPlaceholder = true;
		}

		public IPresenterItem PresenterItem
		{
			get;
			private set;
		}

		public string Name
		{
			get
			{
				if (PresenterItem == null)
					return m_name;
				return PresenterItem.Name;
			}
		}

		public string CreatedDate
		{
			get;
			private set;
		}

		public bool HasBitmap 
		{
			get
			{
				// Placeholders made by CreateAdapter always have a resource set, so they never
				// reach the thumbnail check; other items need a non-empty thumbnail path.
				return m_placeHolderBitmapResource != -1 ||  !string.IsNullOrEmpty(PresenterItem.Thumbnail);
			}
		}

		/// <summary>
		/// Loads either the placeholder resource or the item's thumbnail file, scaled to size by
		/// size and possibly decoded into recycleBitmap. Returns null when there is no thumbnail,
		/// or when the load throws, in which case garbage collection is forced first.
		/// </summary>
		public Task<Android.Graphics.Bitmap> GetBitmap(int size, Android.Graphics.Bitmap recycleBitmap)
		{
			try
			{
				if (m_placeHolderBitmapResource == -1)
				{
					if (!string.IsNullOrEmpty(PresenterItem.Thumbnail))
					{
                        return Renmevik.Application.EasyNote.Views.Utilities.BitmapUtil.GetBitmapFromFile(PresenterItem.Thumbnail, size, size, recycleBitmap);
					}
				}
				else
				{
                    return Renmevik.Application.EasyNote.Views.Utilities.BitmapUtil.GetBitmapFromResource(m_resources, m_placeHolderBitmapResource, size, size, recycleBitmap);
				}

				return null;
			}
			catch (System.Exception)
			{
				System.GC.Collect();
				System.GC.Collect();
				System.GC.Collect();
				return null;
			}
		}

		string m_name;

		public bool IsPlaceholder
		{
			get;
			private set;
		}

		Android.Content.Res.Resources m_resources;

		int m_placeHolderBitmapResource = -1;


		/// <summary>
		/// True only for tagging templates whose panel exists and is protected.
		/// </summary>
		public bool IsProtected
		{
			get
			{
				if (PresenterItem == null)
					return false;

				var templateItem = PresenterItem as IPresenterItemTaggingTemplate;

				if (templateItem == null || templateItem.TaggingPanel == null)
					return false;

				return templateItem.TaggingPanel.Protected;
			}
		}
	}

	class PresenterItemAdapter : ArrayAdapter<PresenterItemViewModel>
	{
		bool m_hasPlaceHolder;
		bool m_smallOrNormal;

		#region Public static methods

		public static PresenterItemAdapter CreateAdapter(Context context, IEnumerable<IPresenterItem> presenterItems, string placeHolderLabel, int resId, bool smallOrNormal)
		{
			var vms = new List<PresenterItemViewModel>();

			// A null sequence yields an empty adapter.
			if (presenterItems!=null)
			{
				foreach (var item in presenterItems)
				{
					vms.Add(new PresenterItemViewModel(item, smallOrNormal));
				}
			}

			return new PresenterItemAdapter(context, vms, resId, false, smallOrNormal);
		}

		public static PresenterItemAdapter CreateAdapter(Context context, IEnumerable<IPresenterItem> presenterItems, string placeHolderLabel, Android.Content.Res.Resources resources, int placeHolderBitmapResource, int resId, bool smallOrNormal)
		{ 
			// A bitmap resource of -1 means no placeholder; otherwise the placeholder is inserted
			// first, at position 0.
			var hasPlaceHolder = placeHolderBitmapResource==-1 ? false : true;

			var viewModels = new List<PresenterItemViewModel>();

			if (hasPlaceHolder)
				viewModels.Add(new PresenterItemViewModel(placeHolderLabel, resources, placeHolderBitmapResource));

			// Unlike the other overload, this one needs presenterItems to be non-null, because
			// foreach over null throws.
			foreach (var item in presenterItems)
			{
                viewModels.Add(new PresenterItemViewModel(item, smallOrNormal));
			}

            return new PresenterItemAdapter(context, viewModels, resId, hasPlaceHolder, smallOrNormal);
		}

		#endregion

		#region Constructors

		private PresenterItemAdapter(Context context, List<PresenterItemViewModel> items, int resId, bool hasPlaceHolder, bool smallOrNormal)
			: base(context, resId, 2131296953, items)
		{
			m_smallOrNormal = smallOrNormal;
			m_hasPlaceHolder = hasPlaceHolder;

			// Rows start at the Normal template height; RowHeight can be changed later through its
			// setter.
			RowHeight = (int)PresenterTemplatesLayout.Normal;

            // Bitmaps pushed out of the LRU cache are kept for reuse by later thumbnail loads. The
            // lock is needed because GetView takes from the same list.
            cache_.EventEntryRemoved += (sender, e) => 
            {
                lock (recycledBitmap_)
                    recycledBitmap_.Add(e.OldValue);
            };
		}


		#endregion

		#region Public methods

		/// <summary>
		/// Wraps the item the same way CreateAdapter does, then refreshes the list.
		/// </summary>
		public void AddItem(IPresenterItem presenterItem)
		{
			base.Add(new PresenterItemViewModel(presenterItem, m_smallOrNormal));
			NotifyDataSetChanged();
		}

		public void InsertItem(IPresenterItem presenterItem, int index)
		{
			base.Insert(new PresenterItemViewModel(presenterItem, m_smallOrNormal), index);
			NotifyDataSetChanged();
		}

        public void RemoveItem(IPresenterItem presenterItem)
        {
            for (int i = 0; i < this.Count; i++)
            {
                var viewModel = this.GetItem(i);
                // Matches by content reference, skips the placeholder (which has no presenter
                // item) and removes only the first match.
                if (viewModel.PresenterItem != null && viewModel.PresenterItem.ContentReference == presenterItem.ContentReference)
                {
                    Remove(viewModel);
                    NotifyDataSetChanged();
                    break;
                }
            }
        }

		#endregion

		#region Public properties

		public int RowHeight
		{
			get;
			set;
		}

		#endregion

        /// <summary>
        /// Holds at most 24 thumbnails, keyed by content reference, or by "placeholder" for the
        /// placeholder row.
        /// </summary>
        private Renmevik.MonoX.LruCache<Java.Lang.String, Android.Graphics.Bitmap> cache_ = new Renmevik.MonoX.LruCache<Java.Lang.String, Android.Graphics.Bitmap>(24);
        private List<Android.Graphics.Bitmap> recycledBitmap_ = new List<Android.Graphics.Bitmap>();
        /// <summary>
        /// Records the last view model bound to each image view. It is checked when a bitmap
        /// arrives, so a recycled view is not given another item's picture.
        /// </summary>
        private Dictionary<View, PresenterItemViewModel> m_imageOwners = new Dictionary<View, PresenterItemViewModel>();
        /// <summary>
        /// Holds an undo action for the state handler attached to each icon view; it is run before
        /// that view is rebound.
        /// </summary>
        private Dictionary<View, System.Action> m_pictoUnsubscribe = new Dictionary<View, System.Action>();

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View view = base.GetView(position, convertView, parent);
			view.LayoutParameters.Height = RowHeight;
			view.SetMinimumHeight(RowHeight);

			TextView label = view.FindViewById<TextView>(2131296953);
			TextView date = view.FindViewById<TextView>(2131296952);
			RecyclingImageView image = view.FindViewById<RecyclingImageView>(2131296626);
			ImageView imagePicto = view.FindViewById<ImageView>(2131296628);

			var selectionView = view.FindViewById(2131296833);

			var gridView = parent as GridView;

			// Selection overlays follow the grid's checked state; in any other parent they are
			// left as inflated.
			if (gridView!=null && selectionView != null)
			{
				selectionView.Visibility = gridView.IsItemChecked(position) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
			}

			var selectionImageView = view.FindViewById<ImageView>(2131296832);
			if (gridView!=null &&  selectionImageView!=null)
			{
				selectionImageView.Visibility = gridView.IsItemChecked(position) ? Android.Views.ViewStates.Visible : Android.Views.ViewStates.Gone;
			}
			
			PresenterItemViewModel piViewModel = GetItem(position);
			if (piViewModel != null)
			{
				if (label != null)
				{
					label.Text = piViewModel.Name;
				}
                if (date != null)
				{
                    date.Text = piViewModel.CreatedDate;
                }
                
				if (image != null)
				{
                    Android.Graphics.Bitmap recycleBitmap = null;
                    // Takes the oldest pooled bitmap, if there is one, for the decoder to reuse.
                    lock (recycledBitmap_)
                    {
                        if (recycledBitmap_.Count>0)
                        {
                            recycleBitmap = recycledBitmap_[0];
                            recycledBitmap_.RemoveAt(0);
                        }
                    }

                    m_imageOwners[image] = piViewModel;
                    // The bitmap side is RowHeight, capped by the template size for the screen
                    // class. For example, on a small screen with RowHeight above Normal, the
                    // bitmap is only Normal on a side.
                    int bitmapSide = RowHeight;
                    if (Renmevik.MonoX.ScreenLayout.IsSmallOrNormal(this.Context.Resources))
                    {
                        bitmapSide = System.Math.Min((int)PresenterTemplatesLayout.Normal, RowHeight);    
                    }else
                    {
                        bitmapSide = System.Math.Min((int)PresenterTemplatesLayout.Large, RowHeight);    
                    }

					if (piViewModel.HasBitmap)
					{
						// A null load result becomes a completed null task, so the continuation
						// still runs and simply finds nothing to show.
						Task bitmapTask = (piViewModel.GetBitmap(bitmapSide, recycleBitmap) ?? Task.FromResult<Android.Graphics.Bitmap>(null)).ContinueWith(t =>
						{
							// The cache and the image view are only touched inside the action
							// handed to the dispatcher, not directly in the continuation.
							Renmevik.Common.ExtendedDispatcher.Dispatcher.BeginInvoke(new System.Action(() =>
							{
								try
								{
									if (t.Exception == null && t.Result != null)
									{
									    var finalBitmap = t.Result;

										// Every loaded bitmap enters the cache, even when its row
										// has moved on, and this may evict an older bitmap into
										// the recycle pool.
										cache_.Put(new Java.Lang.String(piViewModel.PresenterItem != null ? piViewModel.PresenterItem.ContentReference.ToString() : "placeholder" ), finalBitmap);
										PresenterItemViewModel owner;
										if (m_imageOwners.TryGetValue(image, out owner) && owner == piViewModel)
											image.SetImageBitmap(finalBitmap);
									}
								}
								catch (System.Exception)
								{
								}
							}));
						});
					}
				}
			}

			if (imagePicto != null)
			{
				imagePicto.SetAdjustViewBounds(true);

				System.Action unsubscribe;
				// Detaches the handler left by an earlier binding of this view, so an old item
				// reaching Ready cannot overwrite the new item's icon.
				if (m_pictoUnsubscribe.TryGetValue(imagePicto, out unsubscribe))
				{
					m_pictoUnsubscribe.Remove(imagePicto);
					unsubscribe();
				}

				if (piViewModel.IsPlaceholder)
				{
					//  Placeholder means create a presentation.
					imagePicto.SetImageResource(2131231016);
				}
				else if (piViewModel.PresenterItem is IPresenterItemTaggingTemplate)
				{
					var piTaggingTemplate = piViewModel.PresenterItem as IPresenterItemTaggingTemplate;
					// Templates that are not yet Ready get their icon once State turns Ready; the
					// handler then removes itself.
					if (piTaggingTemplate.State != PresenterItemStateEnum.Ready)
					{
						PropertyChangedEventHandler handler = null;
						handler = (sender, e) =>
						{
							if (e.PropertyName == "State" && piTaggingTemplate.State == PresenterItemStateEnum.Ready)
							{
								if (piTaggingTemplate.TaggingPanel != null)
								{
									imagePicto.SetImageResource(piTaggingTemplate.TaggingPanel.Protected ? 2131231017 : 2131231015);
								}
								piTaggingTemplate.PropertyChanged -= handler;
							}
						};
						piTaggingTemplate.PropertyChanged += handler;
						m_pictoUnsubscribe[imagePicto] = () => piTaggingTemplate.PropertyChanged -= handler;
					}
					else if (piTaggingTemplate.TaggingPanel != null)
					{
						// Protected panels get one icon and all other panels another.
						imagePicto.SetImageResource(piTaggingTemplate.TaggingPanel.Protected ? 2131231017 : 2131231015);
					}
				}
				else
				{
					imagePicto.SetImageResource(2131231015);				
				}
			}
			return view;
		}
	}
}
