#region Using directives

using System;
using System.Collections.Generic;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using System.ComponentModel;
using Renmevik.Model.Tagging;
using Renmevik.Model.Session;

#endregion

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// A tagging template belongs to a channel and carries its own keywords, thumbnail and tagging
    /// panel.
    /// </summary>
    public interface IPresenterItemTaggingTemplate :
    IPresenterItem,
    ICloneable,
    IPresenterItemState,
    INotifyPropertyChanged,
    IPresenterItemKeyword,
    IPresenterItemPersist
    {
        /// <summary>
        /// Parent Channel
        /// </summary>
        IPresenterItemChannel ParentChannel
        {
            get;
        }

        /// <summary>
        /// Set the thumbnail of the tagging template with the image
        /// </summary>
        void SetThumbnail(Uri imageMedia);

        /// <summary>
        /// Reset the thumbnail of the tagging template
        /// </summary>
        void ResetThumbnail();

        /// <summary>
        /// Media root directory
        /// </summary>
        string MediaRootDir
        {
            get;
        }

        /// <summary>
        /// Delete the tagging template
        /// </summary>
        void DeleteTaggingTemplate();

        /// <summary>
        /// Gets or sets the tagging panel
        /// </summary>
        ITaggingPanel TaggingPanel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the tagging panel serialized
        /// </summary>
        string TaggingPanelSerialized
        {
            get;
        }

        /// <summary>
        /// Gets or sets the template language: e.g, en-US
        /// </summary>
        string Language
        {
            get;
            set;
        }

        /// <summary>
        /// Loads the tagging panel
        /// </summary>
        void LoadTaggingTemplate();

        /// <summary>
        /// Unloads the tagging panel
        /// </summary>
        void UnloadTaggingTemplate();
    }

    /// <summary>
    /// userState is handed back unchanged so the caller can match the callback to its own request.
    /// </summary>
    public delegate void TaggingTemplateLoadErrorHandler(IPresenterItemTaggingTemplate piTaggingTemplate, object userState, Exception exception);
    public delegate void TaggingTemplateLoadedHandler(IPresenterItemTaggingTemplate piTaggingTemplate, object userState);

    public interface IPresenterItemTaggingTemplateFactory
    {
        /// <summary>
        /// Supplies the default name for a template created by this factory.
        /// </summary>
        Func<IPresenterItemTaggingTemplate, string> DefaultNameSetterForPITaggingTemplate
        {
            get;
            set;
        }
        /// <summary>
        /// Creates a template not yet stored, matching PresenterItemStateEnum.Temporary.
        /// </summary>
        IPresenterItemTaggingTemplate CreateTempTaggingTemplate(bool bCreateExtension);
    }

    public delegate void PresenterItemTaggingTemplateListRetrievedHandler(List<IPresenterItemTaggingTemplate> presenterItemTaggingTemplateList, QueryToken queryToken);
    public delegate void PresenterItemTaggingTemplateRetrievedHandler(IPresenterItemTaggingTemplate presenterItemTaggingTemplate, QueryToken queryToken);
    public delegate void PresenterItemTaggingTemplateTotalCountRetrievedHandler(long presenterItemTaggingTemplateTotalCount, QueryToken queryToken);

    public interface IPresenterItemTaggingTemplateListDataRetriever
    {
        /// <summary>
        /// Count and page come back through two separate events, both tagged with the same
        /// queryToken. startIndex and endIndex bound the page requested.
        /// </summary>
        void RetrievePresenterItemTaggingTemplateTotalCountAndList(ISessionManager sessionManager, long channelId, SearchContext searchContext, int startIndex, int endIndex, TaggingTemplateKindEnum taggingTemplateKind, QueryToken queryToken);

        event PresenterItemTaggingTemplateListRetrievedHandler PresenterItemTaggingTemplateListRetrieved;

        event PresenterItemTaggingTemplateTotalCountRetrievedHandler PresenterItemTaggingTemplateTotalCountRetrieved;

        /// <summary>
        /// Failures arrive here instead of on either result event, so a caller must listen to all
        /// three.
        /// </summary>
        event DataAccessorErrorHandler PresenterItemTaggingTemplateListDataRetrieverError;
    }
}
