/*
 * Shows the tagging templates as a grid of cards, where the card at position 0 starts a new
 * template and each later position maps to the view model's template list shifted by one. OnResume
 * builds a ModuleController around the layout's command bindings, activates the view-model binding
 * and then builds the adapter; OnPause closes any contextual action bar and destroys that binding.
 * A plain tap opens a new or existing template, while a long tap toggles a card's check and starts
 * a contextual action mode whose menu edits, copies, shares or deletes the checked templates.
 * Layout changes recompute the column count and square cell size, and view-model events insert or
 * remove single cards without rebuilding the adapter.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;

using Android.Widget;
using Android.Views;

using Renmevik.Application.EasyNote.Base;
using Renmevik.Common;
using Renmevik.Application.EasyNote.Adapters;
using Android.OS;
using Android.Content;
using Renmevik.Application.EasyNote.Utilities;
using Renmevik.Model.Presenter;
using Renmevik.MonoX;
using Renmevik.ViewModel;
using AndroidX.AppCompat.View;
using Android.Graphics.Drawables;
using Android.Graphics;
using Renmevik.Application.EasyNote.Views;
using Renmevik.Application.EasyNote.Base.Resources;
using ActionMode = AndroidX.AppCompat.View.ActionMode;

namespace Renmevik.Application.EasyNote.Activities
{
    internal class TemplateViewFragment : Fragment, IModule, ActionMode.ICallback
    {
        ModuleController m_moduleController;
        RenmevikRelativeLayout m_view;

        GridView m_contentPresenter;
        /// <summary>
        /// Cell size in pixels handed to the adapter; 120 is used only until the first layout
        /// change replaces it with the measured width divided by the column count.
        /// </summary>
        int m_rowHeight = 120;
        /// <summary>
        /// Defers the adapter refresh after a row height change, so several size updates in a row
        /// do not each trigger their own immediate redraw.
        /// </summary>
        LastActionDispatcherTimer m_notifyDataSetChangedTimer = new LastActionDispatcherTimer();

        /// <summary>
        /// Non-null only while the contextual action bar is open; OnDestroyActionMode resets it,
        /// and the click handlers branch on it to choose between selection and navigation.
        /// </summary>
        ActionMode m_actionMode;

        /// <summary>
        /// Created lazily in CreateViewModel and dropped in DisposeViewModel, so it can be null
        /// between those calls.
        /// </summary>
        TaggingTemplateListerViewModel m_vm;
        #region Android Fragment member Overrides

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            View view = inflater.Inflate(Resource.Layout.FragmentTemplateView, container, attachToRoot: false);

            m_view = view.FindViewById<RenmevikRelativeLayout>(Resource.Id.templateViewRelativeLayout);

            m_contentPresenter = view.FindViewById<GridView>(Resource.Id.templateViewGrid);
            // Multiple choice mode makes the grid keep per-position checked state, which
            // GetSelectedItems and the action mode read; it also means a tap toggles that state,
            // which the click handler has to undo.
            m_contentPresenter.ChoiceMode = ChoiceMode.Multiple;
            m_contentPresenter.ItemClick += m_contentPresenter_ItemClick;
            m_contentPresenter.ItemLongClick += m_contentPresenter_ItemLongClick;
            m_contentPresenter.LayoutChange += m_contentPresenter_LayoutChange;

            return view;
        }


        /// <summary>
        /// Handlers are detached and references dropped so the destroyed grid and layout are not
        /// kept alive by this fragment.
        /// </summary>
        public override void OnDestroyView()
        {
            if (m_contentPresenter != null)
            {
                m_contentPresenter.ItemClick -= m_contentPresenter_ItemClick;
                m_contentPresenter.ItemLongClick -= m_contentPresenter_ItemLongClick;
                m_contentPresenter.LayoutChange -= m_contentPresenter_LayoutChange;
            }

            m_contentPresenter = null;
            m_view = null;

            base.OnDestroyView();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            if (Activity != null)
            {
                Activity.Title = EasyNoteBaseStrings.PanelViewTitle;

                if (Activity is AppCompatActivity act && act.SupportActionBar != null)
                {
                    // The logo is set only when the host is an AppCompat activity that actually
                    // has a support action bar.
                    act.SupportActionBar.SetLogo(Resource.Drawable._panels_b);
                }
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
        }

        public override void OnResume()
        {
            base.OnResume();
            // A new controller is built on every resume, since OnPause destroys the previous
            // controller's view-model binding.
            m_moduleController = new ModuleController(this, m_view.CommandBindings);
            m_moduleController.ApplicationViewModel = EasyNoteApp.Current.ApplicationController.ApplicationViewModel;
            m_moduleController.CreateViewModelBinding();
            m_moduleController.ActivateViewModelBinding();
            // Runs after the binding is active so the adapter is built from the view model's
            // current list.
            UpdateList();
        }

        public override void OnPause()
        {
            base.OnPause();

            // The action bar is finished before the binding goes away, which also clears every
            // checked card through OnDestroyActionMode.
            CloseCAB();

            m_moduleController.DestroyViewModelBinding();
        }

        #endregion Android Fragment member Overrides

        /// <summary>
        /// Finish leads to OnDestroyActionMode, which nulls m_actionMode and unchecks the grid;
        /// calling this with no open action mode does nothing.
        /// </summary>
        private void CloseCAB()
        {
            if (m_actionMode != null)
            {
                m_actionMode.Finish();
            }
        }

        private void UpdateList()
        {
            if (m_contentPresenter != null && m_vm.PresenterItemTaggingTemplateList != null)
            {
                // Small and normal screens get the compact card layout and the compact flag;
                // larger screens get the regular card.
                bool compactLayout = ScreenLayout.IsSmallOrNormal(Resources);

                m_contentPresenter.Adapter = PresenterItemAdapter.CreateAdapter(Activity,
                                                                m_vm.PresenterItemTaggingTemplateList,
                                                                EasyNoteBaseStrings.NewPanelLabel,
                                                                Resources,
                                                                Resource.Drawable.thumbnail_new_sports_coach,
                                                                compactLayout ? Resource.Layout.list_template_card_compact : Resource.Layout.list_template_card,
                                                                compactLayout);

                // Forced so the new adapter always receives the current m_rowHeight and is
                // refreshed, even if its RowHeight already equals it.
                UpdateRowHeight(forced: true);
            }
            else
            {
                m_contentPresenter.Adapter = null;
            }
        }

        private void m_contentPresenter_LayoutChange(object sender, View.LayoutChangeEventArgs e)
        {
            // Landscape gets 4 columns and portrait gets 2; for example, a 1080 pixel wide
            // portrait grid gives 1080 / 2 = 540 for both the column width and the row height, so
            // cells are square.
            int numColumns = Resources.Configuration.Orientation == Android.Content.Res.Orientation.Landscape ? 4 : 2;
            int currentRowHeight = (e.Right - e.Left) / numColumns;

            m_rowHeight = currentRowHeight;

            m_contentPresenter.SetNumColumns(numColumns);
            m_contentPresenter.SetColumnWidth(currentRowHeight);

            // Not forced, so the adapter is refreshed only when the measured size differs from its
            // current RowHeight.
            UpdateRowHeight(forced: false);
        }

        private void UpdateRowHeight(bool forced)
        {
            if (m_contentPresenter.Adapter is PresenterItemAdapter adapter)
            {
                // For example, a rotation that changes the cell size from 540 to 480 passes this
                // check, while a repeated layout pass at 540 does nothing.
                if (forced || m_rowHeight != adapter.RowHeight)
                {
                    adapter.RowHeight = m_rowHeight;

                    // The NotifyDataSetChanged call is handed to the timer with 200 instead of
                    // running at once, so the grid redraws with the new height after the timer
                    // fires.
                    m_notifyDataSetChangedTimer.TimedInvoke(200, () =>
                    {
                        adapter.NotifyDataSetChanged();
                    });
                }
            }
        }

        void m_contentPresenter_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            if (m_actionMode != null)
            {
                // Position 0 is the new-template card and is never selectable, so the check that
                // the tap just toggled is removed again.
                if (e.Position == 0)
                {
                    m_contentPresenter.SetItemChecked(e.Position, false);
                }
                else
                {
                    ((PresenterItemAdapter)m_contentPresenter.Adapter).NotifyDataSetChanged();

                    // Invalidate re-runs OnPrepareActionMode so the single-item actions appear or
                    // hide for the new check count.
                    m_actionMode.Invalidate();
                    if (m_actionMode != null)
                    {
                        // When the tap unchecked the last card, the action mode ends;
                        // OnDestroyActionMode then nulls m_actionMode.
                        if (m_contentPresenter.CheckedItemCount == 0)
                        {
                            m_actionMode.Finish();
                        }
                    }
                }
            }
            else
            {
                // A plain tap must not leave the tapped card checked for a later selection.
                m_contentPresenter.SetItemChecked(e.Position, false);

                if (m_vm != null)
                {
                    if (e.Position == 0)
                    {
                        // Position 0 starts a new template instead of opening an existing one.
                        m_moduleController.ApplicationViewModel.EnterNewTemplateModeCommand.Execute(null, m_view);
                    }
                    else
                    {
                        // Adapter positions are shifted by one for the new-template card, so
                        // position 3 opens list item 2.
                        EditTemplate(m_vm.PresenterItemTaggingTemplateList[e.Position - 1]);
                    }
                }
            }
        }

        void m_contentPresenter_ItemLongClick(object sender, AdapterView.ItemLongClickEventArgs e)
        {
            // Long taps on position 0 are ignored, which keeps the new-template card out of any
            // selection.
            if (e.Position > 0)
            {
                // The check is toggled here by hand; with plain multiple choice mode a long tap
                // does not change the checked state itself.
                m_contentPresenter.SetItemChecked(e.Position, !m_contentPresenter.IsItemChecked(e.Position));
                if (m_actionMode == null)
                {
                    // The action mode starts only when at least one card ends up checked after the
                    // toggle.
                    if (m_contentPresenter.CheckedItemCount != 0)
                    {
                        m_actionMode = (Activity as AppCompatActivity).StartSupportActionMode(this);
                    }
                }
                else
                {
                    if (m_contentPresenter.CheckedItemCount == 0)
                    {
                        m_actionMode.Finish();
                    }
                    else
                    {
                        m_actionMode.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// An empty or null list shows no dialog; the confirmation names the template when exactly
        /// one is selected and shows the count otherwise.
        /// </summary>
        private void DeleteTemplate(List<IPresenterItemTaggingTemplate> taggingTemplates)
        {
            if (taggingTemplates != null && taggingTemplates.Count != 0)
            {
                AlertDialog dialog = new AlertDialog.Builder(Activity, Resource.Style.EasyNoteAlertDialog)
                            .SetMessage(taggingTemplates.Count == 1
                                            ? string.Format(EasyNoteBaseStrings.ConfirmDeleteInstructions, taggingTemplates[0].Name)
                                            : string.Format(EasyNoteBaseStrings.Panels_ConfirmDeletes, taggingTemplates.Count))
                            .SetNegativeButton(EasyNoteBaseStrings.Cancel,
                                                (b, c) =>
                                                {

                                                })
                            .SetPositiveButton(EasyNoteBaseStrings.Ok,
                                                (b, c) =>
                                                {
                                                    // The list was built before the action bar closed,
                                                    // so it still holds the selection even though the
                                                    // grid's checks are cleared by then.
                                                    taggingTemplates.ForEach(x =>
                                                    {
                                                        m_vm.DeleteTemplate(x);
                                                    });

                                                    // The action mode was already finished when the
                                                    // dialog opened, so here this finds no open mode and
                                                    // does nothing.
                                                    CloseCAB();
                                                })
                    .Show();
            }
        }

        private void EditTemplate(IPresenterItemTaggingTemplate taggingTemplate)
        {
            if (taggingTemplate != null)
            {
                m_moduleController.ApplicationViewModel.EnterTaggerEditModeCommand.Execute(taggingTemplate.ContentReference, m_view);
            }
        }

        private void CopyTemplate(IPresenterItemTaggingTemplate taggingTemplate)
        {
            if (taggingTemplate != null)
            {
                m_vm.DuplicateTemplate(taggingTemplate);
            }
        }

        private void ShareTemplate(IPresenterItemTaggingTemplate taggingTemplate)
        {
            if (taggingTemplate != null)
            {
                m_moduleController.ApplicationViewModel.EnterSharingModeCommand.Execute(taggingTemplate, m_view);
            }
        }

        List<IPresenterItemTaggingTemplate> GetSelectedItems()
        {
            List<IPresenterItemTaggingTemplate> model = new List<IPresenterItemTaggingTemplate>();

            if (m_contentPresenter.CheckedItemCount != 0)
            {
                // The sparse array can keep positions whose value is false after being unchecked,
                // so each entry's value is tested, not just its key.
                var list = m_contentPresenter.CheckedItemPositions;

                int size = list.Size();

                for (int i = 0; i < size; i++)
                {
                    int key = list.KeyAt(i);
                    if (list.Get(key))
                    {
                        // Each checked position is resolved through the adapter, and its presenter
                        // item's Extension supplies the template that is returned.
                        PresenterItemViewModel itemViewModel = ((PresenterItemAdapter)m_contentPresenter.Adapter).GetItem(key);
                        if (itemViewModel != null)
                        {
                            var template = (IPresenterItemTaggingTemplateViewModel)itemViewModel.PresenterItem.Extension;
                            if (template != null)
                            {
                                model.Add(template.TaggingTemplate);
                            }
                        }
                    }
                }
            }

            return model;
        }

        public bool OnActionItemClicked(ActionMode mode, IMenuItem item)
        {
            var selectedItems = GetSelectedItems();

            switch (item.ItemId)
            {
                case Resource.Id.menuitem_edit:
                    // Edit, copy and share act only when exactly one card is checked; with any
                    // other count they just close the action bar.
                    if (selectedItems.Count == 1)
                    {
                        EditTemplate(selectedItems[0]);
                    }
                    CloseCAB();
                    break;

                case Resource.Id.menuitem_copy:
                    if (selectedItems.Count == 1)
                    {
                        CopyTemplate(selectedItems[0]);
                    }
                    CloseCAB();
                    break;

                case Resource.Id.menuitem_share:
                    if (selectedItems.Count == 1)
                    {
                        ShareTemplate(selectedItems[0]);
                    }
                    CloseCAB();
                    break;

                case Resource.Id.menuitem_delete:
                    // The selection is read again here and passed to DeleteTemplate before
                    // CloseCAB unchecks the grid.
                    DeleteTemplate(GetSelectedItems());
                    CloseCAB();
                    break;

                default:
                    // Returning false leaves menu items that are not handled here to the
                    // framework.
                    return false;
            }

            return true;
        }

        public bool OnCreateActionMode(ActionMode mode, IMenu menu)
        {
            Activity.MenuInflater.Inflate(Resource.Menu.menu_templateview_contextual, menu);
            return true;
        }

        public void OnDestroyActionMode(ActionMode mode)
        {
            // Cleared first so the click handlers treat later taps as navigation once the checks
            // below are removed.
            m_actionMode = null;

            var list = m_contentPresenter.CheckedItemPositions;

            // Every adapter position is checked and cleared one by one, so no card stays selected
            // after the action bar closes.
            for (int i = 0; i < m_contentPresenter.Adapter.Count; i++)
            {
                if (list.Get(i))
                {
                    m_contentPresenter.SetItemChecked(i, false);
                }
            }
        }

        public bool OnPrepareActionMode(ActionMode mode, IMenu menu)
        {
            IMenuItem menuItem = menu.FindItem(Resource.Id.menuitem_share);
            if (menuItem != null)
            {
                // Share, copy and edit are shown only for zero or one checked card; with three
                // cards checked, these three are hidden.
                menuItem.SetVisible(m_contentPresenter.CheckedItemCount <= 1);
            }

            menuItem = menu.FindItem(Resource.Id.menuitem_copy);
            if (menuItem != null)
            {
                menuItem.SetVisible(m_contentPresenter.CheckedItemCount <= 1);
            }

            menuItem = menu.FindItem(Resource.Id.menuitem_edit);
            if (menuItem != null)
            {
                menuItem.SetVisible(m_contentPresenter.CheckedItemCount <= 1);
            }

            return true;
        }

        #region IModuleController Implementation

        public bool AutoDisposeViewModel
        {
            get { return true; }
        }

        public IMainViewModel CreateViewModel()
        {
            if (m_vm == null)
            {
                // The view model is created once and reused until DisposeViewModel clears m_vm.
                m_vm = new TaggingTemplateListerViewModel(m_moduleController.ApplicationViewModel.PresenterContext,
                                                        new DefaultTemplateThumbnailCopy(Resources),
                                                        EasyNoteApp.Current.ApplicationController.GetMustCreateTutorial(Activity),
                                                        null,
                                                        m_moduleController.ApplicationViewModel.ApplicationConfiguration.IsStandalone);

                // These events let the grid add or drop a single card instead of rebuilding the
                // whole adapter.
                m_vm.TaggingTemplateDuplicated += m_vm_TaggingTemplateDuplicated;
                m_vm.TaggingTemplateDeleted += m_vm_TaggingTemplateDeleted;
            }

            return m_vm;
        }

        public void DisposeViewModel()
        {
            if (m_vm != null)
            {
                // The handlers are detached before Dispose, and the field is nulled so the next
                // CreateViewModel builds a new view model.
                m_vm.TaggingTemplateDuplicated -= m_vm_TaggingTemplateDuplicated;
                m_vm.TaggingTemplateDeleted -= m_vm_TaggingTemplateDeleted;

                m_vm.Dispose();
                m_vm = null;
            }
        }

        public void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A new template list replaces the adapter through UpdateList.
            if (BindableObject.IsProperty(sender, e, nameof(TaggingTemplateListerViewModel.PresenterItemTaggingTemplateList)))
            {
                UpdateList();
            }
            else if (BindableObject.IsProperty(sender, e, nameof(TaggingTemplateListerViewModel.IsDuplicatingTemplate)))
            {
                UpdateUI();
            }
        }

        public void ViewModelToView()
        {
        }

        void UpdateUI()
        {
            _ = m_vm.IsDuplicatingTemplate;
        }

        /// <summary>
        /// The deleted item is removed from the current adapter directly; the adapter is not
        /// rebuilt.
        /// </summary>
        void m_vm_TaggingTemplateDeleted(object sender, PresenterItemEventArgs e)
        {
            ((m_contentPresenter.Adapter as PresenterItemAdapter)).RemoveItem(e.PresenterItem);
        }

        /// <summary>
        /// The copy is inserted at adapter index 1, and the grid is refreshed right away.
        /// </summary>
        void m_vm_TaggingTemplateDuplicated(object sender, PresenterItemEventArgs e)
        {
            ((m_contentPresenter.Adapter as PresenterItemAdapter)).InsertItem(e.PresenterItem, 1);
            (m_contentPresenter.Adapter as PresenterItemAdapter).NotifyDataSetChanged();
        }
        #endregion
    }
}
