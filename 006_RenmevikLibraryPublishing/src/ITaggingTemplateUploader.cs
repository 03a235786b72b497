/*
 * Contract for a publishing job that uploads a tagging template to a channel with a security
 * token; its media manager can be set but not read.
 */
using Renmevik.Common;
using Renmevik.Model.Session;
using System;


namespace Renmevik.Library.Publishing
{
    public interface ITaggingTemplateUploader : IPublishingJob
    {
        ITaggingTemplate TaggingTemplate
        {
            get;
            set;
        }

        Int64 TargetChannelId
        {
            get;
            set;
        }

        IMediaManager MediaManager
        {
            set;
        }

        String SecurityToken
        {
            get;
            set;
        }
    }
}
