/*
 * Contract for a publishing job that downloads a document from a source reference, optionally
 * fetching its media into a media folder through media and session managers.
 */
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
    public interface IDocumentDownloader 
        : IPublishingJob
    {
        DCPReference Source { get; set; }
        Document Document { get; set; }
        IMediaManager MediaManager { set; }
        ISessionManager SessionManager { get; set; } 
        string MediaFolder { get; set; }
        string SourceUrl { get; }
        bool DownloadMedia { set; get; }
    }
}
