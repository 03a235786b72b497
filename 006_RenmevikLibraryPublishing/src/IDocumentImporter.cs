/*
 * Contract for a publishing job that imports a document from a source reference; it has the
 * downloader's settings except the media folder.
 */
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
    public interface IDocumentImporter : IPublishingJob
    {
        DCPReference Source { get; set; }
        Document Document { get; set; }
        IMediaManager MediaManager { set; }
        ISessionManager SessionManager { get; set; }
        string SourceUrl { get; }
        bool DownloadMedia { set; get; }

    }
}
