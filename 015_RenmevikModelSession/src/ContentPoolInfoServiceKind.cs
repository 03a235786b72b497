using System;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// The kind of operation for which content pools are evaluated.
    /// </summary>
    public enum ContentPoolInfoServiceKind
    {
        /// <summary>
        /// Upload.
        /// </summary>
        [Obsolete]
        Upload = 0,

        /// <summary>
        /// Tagging.
        /// </summary>
        [Obsolete]
        Tagging = 1,

        /// <summary>
        /// Document upload.
        /// </summary>
        DocumentUpload = 2,

        /// <summary>
        /// Document download.
        /// </summary>
        DocumentDownload = 3,

        /// <summary>
        /// Notebook upload.
        /// </summary>
        NotebookUpload = 4,

        /// <summary>
        /// Notebook download.
        /// </summary>
        [Obsolete]
        NotebookDownload = 5,

        /// <summary>
        /// Tagging template upload.
        /// </summary>
        TaggingTemplateUpload = 6,

        /// <summary>
        /// Tagging template download.
        /// </summary>
        TaggingTemplateDownload = 7,

        /// <summary>
        /// Document mass upload.
        /// </summary>
        DocumentMassUpload = 8,

        /// <summary>
        /// Document upload to channels.
        /// </summary>
        DocumentUploadToChannels = 9,

        /// <summary>
        /// Document upload to the personal space.
        /// </summary>
        DocumentUploadToMyRenmevik = 10,

        /// <summary>
        /// Upload of a document to a channel.
        /// </summary>
        DocumentController = DocumentUpload,

        /// <summary>
        /// Publishing of a notebook.
        /// </summary>
        LegacyDocument = DocumentUpload,

        /// <summary>
        /// Upload of a tagging template.
        /// </summary>
        VideoController = TaggingTemplateUpload,

        /// <summary>
        /// Team tagging templates offered for download.
        /// </summary>
        Team = TaggingTemplateDownload,

        // The names of the server's pool kinds.
        ChannelUserContent = DocumentUpload,
        OtherChannelUserContent = DocumentUploadToChannels,
        ChannelContent = TaggingTemplateUpload,
        MemberContent = TaggingTemplateDownload,
    }
}
