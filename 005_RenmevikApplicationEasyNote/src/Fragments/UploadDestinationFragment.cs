/*
 * Dialog fragment of the publish wizard for choosing a destination channel and, when publishing, a
 * collection. It inflates its layout and passes the upload destination view model to the channel
 * and collection views. On every resume it sets the title, buttons and info text from the
 * application's current wizard mode. The view model can be assigned before or after the views
 * exist, since both OnCreateView and the setter push it to the views.
 */
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Views;

using Renmevik.Application.EasyNote.Activities;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;
using Renmevik.Application.EasyNote.Views;
using Renmevik.ViewModel.Publisher;
using System;
using Renmevik.ViewModel;


namespace Renmevik.Application.EasyNote.Fragments
{
    public class UploadDestinationFragment : AppCompatDialogFragment
    {
        public UploadDestinationFragment()
        {
        }

        SelectedChannelView m_selectedChannelView;
        CollectionManagerView m_collectionManagerView;
        Button m_loginNextButton;
        Button m_publishButton;
        TextView m_publishInfoTextView;
        RelativeLayout m_publishInfoRelativeLayout;
        IUploadDestinationViewModel m_uploadDestinationViewModel;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View result = inflater.Inflate(EasyNote.Resource.Layout.publish_destination_fragment_layout, container, false);
            m_selectedChannelView = result.FindViewById<SelectedChannelView>(EasyNote.Resource.Id.selectedChannelView);
            m_collectionManagerView = result.FindViewById<CollectionManagerView>(Resource.Id.collectionManagerView);
            m_loginNextButton = result.FindViewById<Button>(Resource.Id.loginNextButton);
            // The login-next button and the info text view are used without a null check, so the
            // layout must contain them; the publish button may be absent.
            m_loginNextButton.Text = EasyNoteBaseStrings.IDS_LOGIN_NEXT;
            m_publishButton = result.FindViewById<Button>(Resource.Id.publishButton);
            if (m_publishButton != null)
            {
                m_publishButton.Text = EasyNoteBaseStrings.IDS_PUBLISH;
            }
            m_publishInfoTextView = result.FindViewById<TextView>(Resource.Id.publishInfoTextView);
            m_publishInfoTextView.Text = "";
            m_publishInfoRelativeLayout = result.FindViewById<RelativeLayout>(Resource.Id.channelSelectionInfoRelativeLayout);
            // Passes whatever view model was assigned before the view existed, which may still be
            // null.
            m_selectedChannelView.SetViewModel(m_uploadDestinationViewModel);
            m_collectionManagerView.SetViewModel(m_uploadDestinationViewModel);

            return result;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Raised once the views exist, so a listener can reach LoginNextButton and the child
            // views.
            if (UploadDestinationFragmentViewCreated != null)
            {
                UploadDestinationFragmentViewCreated(this, new EventArgs());
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModelToView();
        }

        private void ViewModelToView()
        {
            // Publish sets both flags. PublishChannelOnly sets only upload, so the publish button
            // shows but the collection manager is hidden. Authent and any other mode set neither,
            // which gives the channel-selection title and info text.
            bool upload = (EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.Publish || EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.PublishChannelOnly);
            bool publish = EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.Publish;
            Activity.Title = upload ? EasyNoteBaseStrings.IDS_UPLOAD_TO : EasyNoteBaseStrings.IDS_SELECT_CHANNEL;
            if (m_loginNextButton != null)
            {
                m_loginNextButton.Visibility = (EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.Authent) ? ViewStates.Visible : ViewStates.Gone;
            }
            if (m_publishButton != null)
            {
                // Subscribed on every resume and removed in OnPause, so the handler is attached
                // exactly once while the fragment is resumed.
                m_publishButton.Click += OnPublishButton_Click;
                m_publishButton.Visibility = upload ? ViewStates.Visible : ViewStates.Gone;
            }
            if (m_collectionManagerView != null)
            {
                // Invisible rather than Gone keeps the collection manager's space in the layout
                // when not publishing.
                m_collectionManagerView.Visibility = publish ? ViewStates.Visible : ViewStates.Invisible;
            }
            if (m_publishInfoTextView != null)
            {
                if (upload)
                {
                    m_publishInfoTextView.Text = string.Empty;
                }
                else
                {
                    m_publishInfoTextView.Text = EasyNoteBaseStrings.IDS_CHANNEL_SELECTION_INFOS;
                }
            }
            // The info layout appears only in Authent mode, like the login-next button.
            m_publishInfoRelativeLayout.Visibility = EasyNoteApp.Current.ApplicationController.WizardMode == PublisherWizardMode.Authent ? ViewStates.Visible : ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
            if (m_publishButton != null)
            {
                m_publishButton.Click -= OnPublishButton_Click;
            }
        }

        public IUploadDestinationViewModel UploadDestinationViewModel
        {
            get
            {
                return m_uploadDestinationViewModel;
            }
            set
            {
                // The field is always updated, but the views get the model only if they already
                // exist; otherwise OnCreateView passes it on.
                m_uploadDestinationViewModel = value;
                if (m_selectedChannelView != null)
                {
                    m_selectedChannelView.SetViewModel(value);
                }
                if (m_collectionManagerView != null)
                {
                    m_collectionManagerView.SetViewModel(value);
                }
            }
        }

        public Button LoginNextButton
        {
            get
            {
                return m_loginNextButton;
            }
        }

        public event EventHandler UploadDestinationFragmentViewCreated;

        void OnPublishButton_Click(object sender, EventArgs e)
        {
            // The hosting activity must be a PublishActivity, because its FragmentContainer is the
            // parameter the publish command runs against.
            PublisherWizardCommands.PublishCommand.Execute(null, (((PublishActivity)Activity).FragmentContainer));
        }

        void OnLoginNextButton_Click(object sender, EventArgs e)
        {
        }
    }
}
