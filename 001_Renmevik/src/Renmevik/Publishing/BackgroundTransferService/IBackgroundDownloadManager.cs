namespace Renmevik.Publishing.BackgroundTransferService
{
    using Renmevik.Common;
    using System.Threading.Tasks;

    /// <summary>
    /// A transfer manager that can be chosen by URI scheme.
    /// </summary>
    public interface IBackgroundDownloadManager : IBackgroundTransferManager
    {
        /// <summary>
        /// Determines whether the transfer manager supports the given url scheme.
        /// </summary>
        /// <param name="scheme">URI scheme (http, s3, ...)</param>
        /// <returns>True if the scheme is supported</returns>
        bool SupportsScheme(string scheme);

        /// <summary>
        /// Gets a task factory associated with the context's asynchronous completion tokens.
        /// </summary>
        TaskFactory NonConcurrentTaskFactory { get; }
    }
}
