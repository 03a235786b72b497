/*
 * Contract for a publishing job that uploads a document into a target collection, given by a
 * 64-bit id, and then exposes the remote document URL.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Session;
using Renmevik.Component.ReporterLib;

namespace Renmevik.Library.Publishing
{
    public interface IDocumentUploader
        : IPublishingJob
    {
        string RemoteDocumentURL { get; }
        Int64 TargetCollection { get; set; } 
        Document Document { get; set; }
        IMediaManager MediaManager { set; }
        ISessionManager SessionManager { get; set; }

    }
}
