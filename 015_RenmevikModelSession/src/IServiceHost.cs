using System.IO;

using Renmevik.Library.Web;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Hosts service types.
    /// </summary>
    public interface IServiceHost
    {
        /// <summary>
        /// Sends mails asynchronously.
        /// </summary>
        /// <param name="from">From email address.</param>
        /// <param name="to">To email address.</param>
        /// <param name="subject">Email subject.</param>
        /// <param name="body">Email body.</param>
        /// <param name="bcc">Indicates if the sender is in BCC.</param>
        /// <param name="sendCopyToAuthor">Indicates if the email will also be send to the sender.</param>
        /// <param name="userState">The user state.</param>
        void SendMail(string @from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor, object userState);

        /// <summary>
        /// Raised by <see cref="SendMail"/> when it completes.
        /// </summary>
        event SendMailCompletedHandler SendMailCompleted;

        /// <summary>
        /// Uploads files.
        /// </summary>
        /// <param name="localFile">A local file info.</param>
        /// <param name="uploadParams">The upload parameters.</param>
        /// <returns><see langword="true" /> if file get uploaded with success.</returns>
        bool UploadFile(FileInfo localFile, UploadParams uploadParams);

        /// <summary>
        /// Raised by <see cref="UploadFile(System.IO.FileInfo,Renmevik.Library.Web.UploadParams)"/> when completes.
        /// </summary>
        event UploadFileCompletedHandler UploadFileCompleted;
    }
}
