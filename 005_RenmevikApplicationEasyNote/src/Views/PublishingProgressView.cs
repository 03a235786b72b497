/*
 * Progress panel for a publishing job that mirrors the job view model into a progress bar and a
 * phase text. Assigning PublishingJobViewModel moves the PropertyChanged subscription to the new
 * model and refreshes at once. Every later property change refreshes the whole view again.
 * Detaching from the window clears the model, which unsubscribes, and resets the flag that limits
 * failure reports.
 */
using System;
using Renmevik.ViewModel;
using Android.Widget;
using Android.Views;
using Renmevik.ViewModel.Publisher;
using Android.Content;
using Android.Util;
using Android.App;
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Application.EasyNote.Base;
using Renmevik.Application.EasyNote.Base.Resources;

namespace Renmevik.Application.EasyNote.Views
{
    internal class PublishingProgressView: RelativeLayout
    {
        private ProgressBar m_publishingProgressBar;
        private TextView m_publishingPhaseTextView;
        /// <summary>
        /// Set after the first failure report, so repeated refreshes of a failed job report its
        /// error once. It is reset only on detach.
        /// </summary>
        private bool m_alertViewIsShown = false;

        private IPublishingJobViewModel m_publishingJobViewModel;

        public PublishingProgressView(Context context, IAttributeSet attrs): base(context, attrs)
        {
            Initialize();
        }

        public PublishingProgressView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            var view = LayoutInflater.From(this.Context).Inflate(Resource.Layout.PublishingProgressView, this);

            m_publishingProgressBar = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            m_publishingPhaseTextView = view.FindViewById<TextView>(Resource.Id.publishingPhaseTextView);
        }

        protected override void OnDetachedFromWindow()
        {
            // Setting null unsubscribes from the job, so it no longer updates a detached view.
            this.PublishingJobViewModel = null;
            m_alertViewIsShown = false;
            base.OnDetachedFromWindow();
        }

        public IPublishingJobViewModel PublishingJobViewModel
        {
            get
            {
                return m_publishingJobViewModel;
            }

            set
            {
                if(m_publishingJobViewModel != null)
                {
                    m_publishingJobViewModel.PropertyChanged -= OnPublishingJobViewModelPropertyChanged;
                }

                m_publishingJobViewModel = value;

                if (m_publishingJobViewModel != null)
                {
                    m_publishingJobViewModel.PropertyChanged += OnPublishingJobViewModelPropertyChanged;
                }

                ViewModelToView();
            }
        }

        private void OnPublishingJobViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ViewModelToView();
        }

        private void ViewModelToView()
        {
            // With no model, the view keeps whatever it last showed.
            if (m_publishingJobViewModel == null)
            {
                return;
            }

            if (m_publishingProgressBar != null)
            {
                // Progress is read as a fraction and shown as a whole percent; for example, 0.375
                // becomes 37.
                m_publishingProgressBar.Progress = (int)(this.PublishingJobViewModel.Progress*100);
            }

            if (m_publishingPhaseTextView != null)
            {
                if (this.PublishingJobViewModel.State == BackgroundWorkerState.Canceled || this.PublishingJobViewModel.State == BackgroundWorkerState.Completed)
                {
                    // Canceled and Completed show the state's enum name as the text.
                    m_publishingPhaseTextView.Text = this.PublishingJobViewModel.State.ToString();
                }
                else if (this.PublishingJobViewModel.State == BackgroundWorkerState.Failed)
                {
                    m_publishingPhaseTextView.Text = EasyNoteBaseStrings.IDS_PUBLISHING_ERRORTRYAGAIN;

                    if (!m_alertViewIsShown)
                    {
                        // Report
                        ViewModelBase.SystemUIHandlerStatic.ReportException(this.PublishingJobViewModel.Error);
                        m_alertViewIsShown = true;
                    }
                }
                else
                {
                    // Any other state shows the job description, chosen by the wizard mode.
                    if (this.WizardMode == PublisherWizardMode.TemplateDocument)
                    {
                        m_publishingPhaseTextView.Text = EasyNoteBaseStrings.IDS_PUBLISHING_JOB_DESCRIPTION;
                    }
                    else
                    {
                        m_publishingPhaseTextView.Text = EasyNoteBaseStrings.IDS_PUBLISHING_JOB_DESCRIPTION_TT;
                    }

                }
            }
        }

        /// <summary>
        /// Read on each refresh. Setting it alone does not update the text; it takes effect at the
        /// next refresh.
        /// </summary>
        public PublisherWizardMode WizardMode { get; set; }
    }
}
