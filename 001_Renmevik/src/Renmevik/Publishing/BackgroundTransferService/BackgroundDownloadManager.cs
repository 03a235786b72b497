/*
 * Creates HTTP and HTTPS download jobs and keeps them through the base manager. It also offers an
 * exclusive task factory and a network-fault test for those jobs.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <summary>
    /// Creates the HTTP download jobs and runs their side queries one at a time.
    /// </summary>
    public class BackgroundDownloadManager : BackgroundTransferManager, IBackgroundDownloadManager
    {
        private static BackgroundDownloadManager g_instance = new BackgroundDownloadManager();

        public static IBackgroundDownloadManager Instance { get { return g_instance; } }

        public TaskFactory NonConcurrentTaskFactory { get; private set; }

        private BackgroundDownloadManager()
        {
            // Tasks started through this factory never run two at a time, since they all go to one
            // exclusive scheduler.
            NonConcurrentTaskFactory = new TaskFactory(new ConcurrentExclusiveSchedulerPair().ExclusiveScheduler);
        }

        public bool SupportsScheme(string scheme)
        {
            // Compared as exact strings with the lowercase constants, so only "http" and "https"
            // pass.
            return scheme == Uri.UriSchemeHttp || scheme == Uri.UriSchemeHttps;
        }

        public static bool IsNetworkException(Exception ex)
        {
            // Walks the whole inner-exception chain, so a SocketException wrapped in another
            // exception still counts.
            for (Exception e = ex; e != null; e = e.InnerException)
                if (e is WebException || e is SocketException || e is IOException || e is TimeoutException)
                    return true;
            return false;
        }

        protected override IBackgroundTransferJob CreateJobInstance(Guid sessionId)
        {
            return new BackgroundDownloadJob(sessionId, Logger);
        }
    }
}
