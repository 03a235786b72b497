/*
 * Shows the channels that can be uploaded to in a spinner and keeps the spinner's selection on the
 * view model's DestinationChannel. SetViewModel moves the PropertyChanged subscription from the
 * old view model to the new one and rebuilds the list. A change of DestinationChannel also
 * rebuilds the list. Picking a different channel sets the lister's SelectedChannelId and, when the
 * login settings are a LoginSettings, its DefaultChannel.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Renmevik.Application.EasyNote.Adapters;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Common;
using Renmevik.ViewModel.Publisher;
using System.ComponentModel;

namespace Renmevik.Application.EasyNote.Views
{
    /// <summary>
    /// Spinner that lets the user pick the channel that publishing uploads to; the choice becomes
    /// the destination channel of the view model and the default channel of the login settings.
    /// </summary>
    public class SelectedChannelView : RelativeLayout
    {
        Spinner m_spinner_channelList;
        UploadableChannelAdapter m_channelAdapter;
        /// <summary>
        /// May be null; the list is then empty and selections change nothing.
        /// </summary>
        IUploadDestinationViewModel m_uploadDestinationViewModel;

        public SelectedChannelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            global::Android.Views.View view = (global::Android.Views.LayoutInflater.From(this.Context)).Inflate(Resource.Layout.SelectedChannel, this);
            m_spinner_channelList = view.FindViewById<Spinner>(Resource.Id.spinner_channelList);
            m_channelAdapter = new UploadableChannelAdapter(this.Context);
            m_spinner_channelList.Adapter = m_channelAdapter;
            // Subscribed before any view model is set, which is why the handler checks for null.
            m_spinner_channelList.ItemSelected += M_spinner_channelList_ItemSelected;
        }

        public void SetViewModel(IUploadDestinationViewModel uploadDestinationViewModel)
        {
            if (m_uploadDestinationViewModel != null)
            {
                // Unsubscribing stops a replaced view model from rebuilding this list.
                m_uploadDestinationViewModel.PropertyChanged -= M_uploadDestinationViewModel_PropertyChanged;
            }

            m_uploadDestinationViewModel = uploadDestinationViewModel;

            if (m_uploadDestinationViewModel != null)
            {
                m_uploadDestinationViewModel.PropertyChanged += M_uploadDestinationViewModel_PropertyChanged;
            }

            // Runs even for a null view model, so the spinner is emptied.
            UpdateChannels();
        }

        void M_uploadDestinationViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "DestinationChannel"))
            {
                UpdateChannels();
            }
        }

        void M_spinner_channelList_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            IUploadableChannelViewModel channel = m_channelAdapter.GetItem(e.Position);
            // A pick that matches the current destination, such as the one UpdateChannels makes
            // with SetSelection, writes nothing.
            if (channel != null && m_uploadDestinationViewModel != null && m_uploadDestinationViewModel.DestinationChannel != channel)
            {
                // Only the lister's selected id is set here; DestinationChannel itself is not
                // assigned.
                m_uploadDestinationViewModel.ChannelListerViewModel.SelectedChannelId = channel.Id;
                // The as cast yields null for any other settings type, and the default channel is
                // then left unchanged.
                LoginSettings loginSettings = EasyNoteApp.Current.ApplicationController.ApplicationViewModel.LoginViewModel.LoginSettings as LoginSettings;
                if (loginSettings != null)
                {
                    loginSettings.DefaultChannel = channel.Id;
                }
            }
        }

        /// <summary>
        /// Lists the channels of the lister and selects the destination channel.
        /// </summary>
        void UpdateChannels()
        {
            // Clearing comes before the null checks, so a missing view model or lister leaves an
            // empty spinner.
            m_channelAdapter.Clear();
            if (m_uploadDestinationViewModel == null || m_uploadDestinationViewModel.ChannelListerViewModel == null)
            {
                return;
            }

            var channels = m_uploadDestinationViewModel.ChannelListerViewModel.UploadableChannelList;
            if (channels != null)
            {
                m_channelAdapter.AddAll(channels);
                // IndexOf gives -1 when the destination is null or not listed, and the selection
                // is then left alone; a destination that is third in the list gives position 2.
                int position = channels.IndexOf(m_uploadDestinationViewModel.DestinationChannel);
                if (position >= 0)
                {
                    m_spinner_channelList.SetSelection(position);
                }
            }
        }
    }
}
