/*
 * Builds the button labels for resuming the last scene or starting the next one, from the base
 * view model's LastScene and NextSceneName. Each label comes in a full form, which fills a
 * localized template from EasyNoteBaseStrings, and a short form, which is just the scene name.
 * None of the labels are stored, so they are recomputed on every read. RaiseAll re-announces all
 * four labels so that bound views read them again after the scene state changes.
 */
using System;

using Renmevik.Common;
 
using Renmevik.Model.Tagging;
using Renmevik.Model.Presenter;

using Renmevik.Application.EasyNote.Base.Resources;
namespace Renmevik.Application.EasyNote.Base
{
    public class SummaryViewModel : DocumentViewModel
    {
        #region constructor

        /// <summary>
        /// Creates an app specific view model
        /// </summary>
        /// <param name="taggingInitParams">The tagging initialization parameters</param>
        /// <param name="presenterContext">The presenter context</param>
        /// <returns>The view model</returns>
        public static SummaryViewModel CreateSummaryViewModel(TaggingInitParams taggingInitParams, IPresenterContext presenterContext)
        {
            // Only taggingInitParams goes through Guard here; presenterContext is passed on to the
            // base unchanged.
            Guard.ArgumentNull("taggingInitParams", taggingInitParams);

            return new SummaryViewModel(taggingInitParams, presenterContext);
        }

        /// <summary>
        /// Initializes a new instance of the SummaryViewModel class
        /// </summary>
        internal SummaryViewModel(TaggingInitParams taggingInitParams, IPresenterContext presenterContext)
            : base(taggingInitParams, presenterContext)
        {
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Disposes of the derived object
        /// </summary>
        protected override void DisposeDerived()
        {
            // There is no state of its own to release, so disposal is left entirely to the base
            // class.
            base.DisposeDerived();
        }
        #endregion

        #region Scenes
        public string ResumeSceneButtonLabelForDisplay
        {
            get
            {
                // With no previous scene there is nothing to resume, so the label is empty rather
                // than a template holding a null name.
                if (LastScene != null)
                {

                    // The last scene's name is the only format argument passed to the resource
                    // template.
                    return string.Format(EasyNoteBaseStrings.DocumentView_ResumeScene, LastScene.Name);
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        public string NewSceneButtonLabelForDisplay
        {
            get
            {

                // Unlike the resume label, this one is always formatted, whatever NextSceneName
                // holds.
                return string.Format(EasyNoteBaseStrings.DocumentView_StartNextScene, NextSceneName);
   
            }
        }


        public string ResumeSceneButtonLabelForDisplay_ShortVersion
        {
            get
            {
                // Follows the same null rule as the full resume label, so both forms are empty
                // together.
                if (LastScene != null)
                {

                    return LastScene.Name;
                }
                else
                {
                    return string.Empty;
                }

            }
        }

        public string NewSceneButtonLabelForDisplay_ShortVersion
        {
            get
            {
                // Gives the bare name with no template text around it.
                return NextSceneName;
            }
        }

        #endregion

        #region RaiseAll

        /// <summary>
        /// Raises all the property changed elements that can be dynamically updated.
        /// </summary>
        protected override void RaiseAll()
        {
            // These strings must match the property names exactly, or bound views will not refresh
            // those labels.
            RaisePropertyChanged("NewSceneButtonLabelForDisplay");
            RaisePropertyChanged("ResumeSceneButtonLabelForDisplay");
            RaisePropertyChanged("ResumeSceneButtonLabelForDisplay_ShortVersion");
            RaisePropertyChanged("NewSceneButtonLabelForDisplay_ShortVersion");
            base.RaiseAll();
        }
        #endregion
    }
}
