/*
 * Spinner-based picker for the collection that an upload goes to within the chosen destination
 * channel. SetViewModel subscribes to the destination view model, and each change of its
 * DestinationChannel swaps in that channel's collection lister. The lister is activated while it
 * is shown and deactivated when it is replaced. Changes to the lister's collection list rebuild
 * the adapter. Changes to its selected collection move the spinner, the adapter's marked row and
 * the saved default collection in LoginSettings. A user pick in the spinner writes the collection
 * id back to the lister.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Common;
using Renmevik.ViewModel.Publisher;
using System.Collections.Generic;
using System.ComponentModel;

namespace Renmevik.Application.EasyNote.Views
{
    public class CollectionManagerView : RelativeLayout
    {
        Spinner m_spinner_collectionList;
        CollectionAdapter m_collectionAdapter;
        TextView m_collectionLabel;

        IUploadableCollectionListerViewModel m_collectionLister;
        IUploadDestinationViewModel m_uploadDestinationViewModel;

        public CollectionManagerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CollectionManagerView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            // Inflates the layout with this view as the parent, so the spinner and the label
            // become its children.
            global::Android.Views.View view = (global::Android.Views.LayoutInflater.From(this.Context)).Inflate(Resource.Layout.CollectionManager, this);
            m_spinner_collectionList = view.FindViewById<Spinner>(Resource.Id.spinner_collectionList);
            m_spinner_collectionList.ItemSelected += M_spinner_collectionList_ItemSelected;
            m_spinner_collectionList.Prompt = EasyNoteBaseStrings.IDS_CHANGE_COLLECTION;

            List<CollectionViewModel> entries = new List<CollectionViewModel>();

            // The adapter starts empty with no selection; rows arrive once a lister with
            // collections is set.
            m_collectionAdapter = new CollectionAdapter(this.Context, entries, -1);

            m_spinner_collectionList.Adapter = m_collectionAdapter;

            m_collectionLabel = view.FindViewById<TextView>(Resource.Id.label_store);
            m_collectionLabel.Text = EasyNoteBaseStrings.IDS_STORE_COLLECTION.ToUpper();
        }

        /// <summary>
        /// Removes the spinner handler so that a detached view no longer pushes selections to the
        /// lister.
        /// </summary>
        protected override void OnDetachedFromWindow()
        {
            if(m_spinner_collectionList != null)
            {
                m_spinner_collectionList.ItemSelected -= M_spinner_collectionList_ItemSelected;
            }

            base.OnDetachedFromWindow();
        }

        /// <summary>
        /// The old view model is unsubscribed before the new one is stored, so only the current one
        /// drives this view. Passing null clears the lister and empties the spinner.
        /// </summary>
        public void SetViewModel(IUploadDestinationViewModel uploadDestinationViewModel)
        {
            if (m_uploadDestinationViewModel != null)
            {
                m_uploadDestinationViewModel.PropertyChanged -= M_uploadDestinationViewModel_PropertyChanged;
            }

            m_uploadDestinationViewModel = uploadDestinationViewModel;

            if (m_uploadDestinationViewModel != null)
            {
                m_uploadDestinationViewModel.PropertyChanged += M_uploadDestinationViewModel_PropertyChanged;
            }

            UpdateCollectionLister();
        }

        void M_uploadDestinationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "DestinationChannel"))
            {
                UpdateCollectionLister();
            }
        }

        /// <summary>
        /// The picked position first becomes the adapter's marked row, then its collection id goes
        /// to the lister. Adapter rows exist only while a lister is set, since UpdateCollectionList
        /// fills them from it.
        /// </summary>
        private void M_spinner_collectionList_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (m_collectionAdapter != null)
            {
                m_collectionAdapter.Selection = e.Position;

                var entry = m_collectionAdapter.GetItem(e.Position);
                if (entry != null)
                {
                    m_collectionLister.SelectedCollectionId = entry.VM.Id;
                }
            }
        }

        private void UpdateCollectionLister()
        {
            IUploadableCollectionListerViewModel collectionLister = null;
            // With no destination or no channel, the lister is null and the list is emptied.
            if (m_uploadDestinationViewModel != null && m_uploadDestinationViewModel.DestinationChannel != null)
            {
                collectionLister = m_uploadDestinationViewModel.DestinationChannel.UploadableCollectionListViewModel;
            }

            SetCollectionLister(collectionLister);
        }

        private void SetCollectionLister(IUploadableCollectionListerViewModel collectionLister)
        {
            // When the lister reference is unchanged nothing happens, so a repeated channel
            // notification neither reactivates the lister nor rebuilds the list.
            if (m_collectionLister != collectionLister)
            {
                if (m_collectionLister != null)
                {
                    // The old lister is unhooked and deactivated before it is replaced.
                    m_collectionLister.PropertyChanged -= M_collectionListerViewModel_PropertyChanged;
                    m_collectionLister.Activate(false);
                }

                m_collectionLister = collectionLister;

                if (m_collectionLister != null)
                {
                    m_collectionLister.PropertyChanged += M_collectionListerViewModel_PropertyChanged;
                    // The shown lister retrieves the channel's collections.
                    m_collectionLister.Activate(true);
                }

                UpdateCollectionList();
            }
        }

        private void M_collectionListerViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "CollectionList"))
            {
                UpdateCollectionList();
            }
            else if (BindableObject.IsProperty(sender, e, "SelectedCollection"))
            {
                UpdateSelectedCollection();
            }
        }

        private void UpdateSelectedCollection()
        {
            // IndexOf gives -1 when nothing is selected or the selection is not in the list. For
            // example, list A, B, C with B selected gives 1 and saves B's id as the default
            // collection. With no lister, the spinner goes to -1 and the saved default is left
            // untouched.
            int selection = -1;

            if (m_collectionLister != null)
            {
                IUploadableCollectionViewModel collection = m_collectionLister.SelectedCollection;
                selection = m_collectionLister.CollectionList.IndexOf(collection);

                if (collection != null)
                {
                    EasyNoteApp.Current.ApplicationController.LoginSettings.DefaultCollection = collection.Id;
                }
                else
                {
                    // Stores -1 when the lister has no selected collection.
                    EasyNoteApp.Current.ApplicationController.LoginSettings.DefaultCollection = -1;
                }
            }

            if (m_spinner_collectionList != null)
            {
                m_spinner_collectionList.SetSelection(selection);
            }

            m_collectionAdapter.Selection = selection;
        }

        private void UpdateCollectionList()
        {
            if (m_collectionAdapter != null)
            {
                // The marked row is reset before clearing, so no stale position outlives the old
                // rows.
                m_collectionAdapter.Selection = -1;
                m_collectionAdapter.Clear();

                bool enable = false;
                if (m_collectionLister != null)
                {
                    List<CollectionViewModel> entries = new List<CollectionViewModel>();
                    foreach (var collection in m_collectionLister.CollectionList)
                    {
                        entries.Add(new CollectionViewModel(collection));
                    }

                    m_collectionAdapter.AddAll(entries);
                    // The spinner is enabled only when the lister has at least one collection;
                    // with no lister or an empty list it stays disabled.
                    enable = (entries.Count > 0);
                }

                if (m_spinner_collectionList != null)
                {
                    m_spinner_collectionList.Enabled = enable;
                }
            }

            // Runs after every rebuild, so the spinner, the marked row and the saved default
            // follow the lister's current selection.
            UpdateSelectedCollection();
        }
    }

    /// <summary>
    /// Wraps a collection so that the adapter's text shows its Name through ToString.
    /// </summary>
    internal class CollectionViewModel
    {
        IUploadableCollectionViewModel vm_;

        public CollectionViewModel(IUploadableCollectionViewModel vm)
        {
            vm_ = vm; 
        }

        public IUploadableCollectionViewModel VM { get { return vm_; } }

        public override string ToString()
        {
            return vm_.Name;
        }
    }

    /// <summary>
    /// Array adapter over the wrapped collections that uses the channel row layout. Selection is
    /// the position whose row shows the icon, or -1 for none.
    /// </summary>
    internal class CollectionAdapter : ArrayAdapter<CollectionViewModel>
    {
        public CollectionAdapter(Context context, List<CollectionViewModel> entries, int selection)
            : base(context, Resource.Layout.channel_row, Resource.Id.channel_name, entries)
        {
            this.Selection = selection;
        }

        public int Selection { get; set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The closed spinner shows only the name, so the row's icon is taken out of the
            // layout.
            View row = base.GetView(position, convertView, parent);
            row.FindViewById<ImageView>(Resource.Id.icon_channel).Visibility = ViewStates.Gone;
            return row;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View row = convertView;
            if (row == null)
            {
                // Reuses a recycled row when one is given; otherwise inflates a new one without a
                // parent.
                row = LayoutInflater.From(this.Context).Inflate(Resource.Layout.channel_row, null);
            }
            row.FindViewById<TextView>(Resource.Id.channel_name).Text = GetItem(position).ToString();
            // Only the selected row shows the icon. Invisible rather than Gone keeps the names
            // aligned in every row.
            row.FindViewById<ImageView>(Resource.Id.icon_channel).Visibility = (position == Selection ? ViewStates.Visible : ViewStates.Invisible);

            return row;
        }
    }
}
