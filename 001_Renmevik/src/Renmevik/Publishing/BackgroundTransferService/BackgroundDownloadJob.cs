/*
 * Downloads a remote HTTP file into a local file in buffer-sized packets, reporting progress as it
 * goes. Assign sets an estimated byte total from the extension and starts a HEAD request on a task
 * to replace it with the real size. DoWorkInternal opens a new local file, issues a GET and loops
 * over DownloadNextPacket until it returns 0. On a network fault the request is reopened with a
 * Range starting at the bytes already written, so a retry resumes rather than restarts. Clear
 * releases the file, request and buffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Threading;
using System.Diagnostics;

using Renmevik.Component.ReporterLib;
using Renmevik.Common;
using System.Threading.Tasks;

namespace Renmevik.Publishing.BackgroundTransferService
{
  /// <summary>
  /// Job for downloading data from remote server to local target
  /// </summary>
  class BackgroundDownloadJob : BackgroundTransferJob, IBackgroundTransferJob
  {
    /// <summary>
    /// Seconds allowed for the HEAD request, each GET request and each packet read.
    /// </summary>
    private const int TIMEOUT = 30;
    /// <summary>
    /// Constructor
    /// </summary>
    public BackgroundDownloadJob(IComponentLogger logger)
      : base(logger)
    {
    }

    /// <summary>
    /// Constructor
    /// </summary>
    internal BackgroundDownloadJob(Guid sessionId, IComponentLogger logger)
      : base(sessionId, logger)
    {
    }

    /// <summary>
    /// Assign source file and target file to download
    /// </summary>
    /// <param name="source">Remote file to download</param>
    /// <param name="target">Local file to write</param>
    public override void Assign(string source, string target)
    {
      base.Assign(source, target);
      // The estimate gives progress a nonzero total before the HEAD request answers. A zero from
      // that request, meaning it failed or had no usable Content-Length, keeps the estimate.
      m_jobProgress.BytesTotal = GetUpperBoundFileSize();
      // Queued on the manager's NonConcurrentTaskFactory, so Assign does not wait for the network.
      BackgroundDownloadManager.Instance.NonConcurrentTaskFactory.StartNew(() =>
        {
          ulong value = GetRemoteFileSize();
          if (value != 0)
            m_jobProgress.BytesTotal = value;
        });
      State = BackgroundWorkerState.Pending;
    }

    /// <summary>
    /// Returns the HEAD response's Content-Length, or 0 when the response fails or the header is
    /// missing or not a number, as TryParse leaves 0 then. Response errors are logged, not thrown.
    /// A Content-Length of 2048000 is logged as 2048 Kbytes.
    /// </summary>
    protected ulong GetRemoteFileSize()
    {
      LogInfo(string.Format("BackgroundDownloadJob: Getting file size of {0}", Source));
      var request = WebRequest.Create(Source) as HttpWebRequest;
      request.Credentials = Credentials?.NetworkCredentials;
      request.Proxy = null;
      request.Method = "HEAD";
      request.Timeout = TIMEOUT * 1000;
      ulong result = 0;

      try
      {
        using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
        {
          UInt64.TryParse(response.Headers.Get("Content-Length"), out result);
          response.Close();
        }
      }
      catch(Exception ex)
      {
        var excep = new Exception("BackgroundDownloadJob: Unable to retrieve remote file size", ex);
        LogError(excep);
      }

      LogInfo(string.Format("BackgroundDownloadJob: File size of {0} is {1} Kbytes", Source, result/1000f));
      return result;
    }

    /// <summary>
    /// Substring test on the lowercased extension: 1,000,000 for jpg or png, 50,000,000 for mp4,
    /// wmv or avi, and 5,000,000 otherwise or if the extension cannot be read. So ".PNG" gives
    /// 1,000,000, while ".jpeg" lacks "jpg" and gives 5,000,000.
    /// </summary>
    protected ulong GetUpperBoundFileSize()
    {
      try
      {
        string ext = System.IO.Path.GetExtension(Source).ToLower();
        if (ext.Contains("jpg") || ext.Contains("png"))
          return 1000000;
        if (ext.Contains("mp4") || ext.Contains("wmv") || ext.Contains("avi"))
          return 50000000;
        return 5000000;
      }
      catch(Exception)
      {
        return 5000000;
      }
    }

    /// <summary>
    /// Returns the path as is when no file has it. Otherwise it puts a rising counter before the
    /// extension until no file has that name, so "clip.mp4" becomes "clip(1).mp4", then
    /// "clip(2).mp4".
    /// </summary>
    private string GetUniqueFilePath(string filepath)
    {
      if (!File.Exists(filepath))
      {
        return filepath;
      }
      string extension = Path.GetExtension(filepath);
      string basePath = filepath;
      if (!string.IsNullOrEmpty(extension))
      {
        basePath = filepath.Replace(extension, "");
      }
      int i = 1;
      while (true)
      {        
        string uniqueFilePath = string.Format("{0}({1}){2}", basePath, i, extension);
        if (!File.Exists(uniqueFilePath))
        {
          return uniqueFilePath;
        }
        i++;
      }
    }

    /// <summary>
    /// The timer and request state are created only when missing and last until Clear sets them to
    /// null.
    /// </summary>
    protected override void PrepareWork()
    {
      base.PrepareWork();
      
      // Initialize timer
      if (m_stopWatch == null)
      {
        m_stopWatch = new Stopwatch();
      }

      // Initialize web request state
      if (m_webRequestState == null)
      {
        m_webRequestState = new WebRequestState();
      }

    }

    /// <summary>
    /// Overload of virtual method called to do the job
    /// </summary>
    protected override void DoWorkInternal()
    {
      LogVerbose(string.Format("BackgroundDownloadJob: DoWorkInternal", 0));
      PrepareDownload();
      Transfer();
    }

    /// <summary>
    /// Initialize the download
    /// </summary>
    private void PrepareDownload()
    {
      CheckUserRequest();
      State = BackgroundWorkerState.Running;

      // Initialize packet counter
      m_nextDownloadPacket = 0;
      m_nbrOfAttemptsForPacket = 0;
      m_nbrOfAttemptsForPrepare = 0;

      // Open target file for write
      m_target = GetUniqueFilePath(m_target);

      // The target now names a file that did not exist when checked, so an existing file is not
      // overwritten. The new file starts at position 0, which PrepareRequest reads as a fresh
      // download.
      try
      {
        m_fileStream = File.OpenWrite(m_target);
        LogInfo(string.Format("BackgroundDownloadJob: Preparing download of {0}", Target));
      }
      catch (Exception ex)
      {
        throw new BackgroundTransferException(ex, BackgroundTransferExceptionCode.TargetFileError, m_target); 
      }

      CheckUserRequest();
      State = BackgroundWorkerState.Running;

      PrepareRequest();
    }

    /// <summary>
    /// Transfer the file
    /// </summary>
    private void Transfer()
    {
      LogInfo("BackgroundDownloadJob: Transferring");
      CheckUserRequest();
      State = BackgroundWorkerState.Running;
      m_stopWatch.Start();
      // Transfer loop
      Int64 nbrOfBytes = -1; 
      // A -1 from DownloadNextPacket means a retry was set up and adds no bytes, and 0 ends the
      // loop. Other values are added to BytesTransferred, and progress is announced after every
      // pass.
      while (nbrOfBytes != 0)
      {
        nbrOfBytes = DownloadNextPacket();
        CheckUserRequest();
        State = BackgroundWorkerState.Running;
        if (nbrOfBytes != -1)
        {
          m_jobProgress.BytesTransferred += (ulong)nbrOfBytes; 
        }
        LogVerbose(string.Format("BackgroundDownloadJOb Notifying progress {0} of {1} ({2})", m_jobProgress.BytesTransferred, m_jobProgress.BytesTotal, m_jobProgress.Percent));
        NotifyBackgroundWorkModified("Progress");
      }
      m_stopWatch.Stop();
      // Throughput is file length over elapsed seconds: 5,000,000 bytes in 10 s logs 5000.00
      // Kbytes and 500.00 KB/s.
      LogInfo(string.Format("BackgroundDownloadJob: File transfer has taken {0} sec. for {1:f2} Kbytes ({2:f2} KB/s)", m_stopWatch.Elapsed.TotalSeconds, m_fileStream.Length/1000f, m_fileStream.Length/(m_stopWatch.Elapsed.TotalSeconds * 1000f)));
    }

    /// <summary>
    /// Prepare web request to download the associated file
    /// </summary>
    private void PrepareRequest()
    {
      // Opens a GET response starting at the current end of the local file. On a network fault it
      // waits and calls itself again until m_nbrOfAttemptsForPrepare reaches
      // MaxAttemptsOnNetworkFault. Any other failure, or running out of attempts, throws
      // DownloadSourceFileError.
      LogInfo("BackgroundDownloadJob: BackgroundDownloadJob: Prepare request");
      State = BackgroundWorkerState.Running;
      try
      {
        CheckUserRequest();

        CloseRequest();

        // The file position is the resume point: with 524288 bytes written, the request asks for
        // bytes from 524288 on and the reply continues the file.
        long offset = m_fileStream.Position;

        m_webRequestState.Request = WebRequest.Create(Source) as HttpWebRequest;
        m_webRequestState.Request.Credentials = Credentials?.NetworkCredentials;
        m_webRequestState.Request.Proxy = null;
        m_webRequestState.Request.Timeout = TIMEOUT * 1000;

        if (offset != 0)
        {
          m_webRequestState.Request.AddRange(offset);
        }

        m_webRequestState.Response = m_webRequestState.Request.GetResponse() as HttpWebResponse;
        m_webRequestState.StreamResponse = m_webRequestState.Response.GetResponseStream();

        // Only the request from offset 0 gives the whole file length, since a ranged reply's
        // ContentLength covers only the rest. Later requests leave m_remoteFileSize unchanged.
        if (offset == 0)
        {
          m_remoteFileSize = m_webRequestState.Response.ContentLength;

          if (m_remoteFileSize > 0 && m_remoteFileSize != (long)m_jobProgress.BytesTotal) // Might have already been set when queried asynchronously, or may be bogus value (-1) or null value depending on servlet returned
          {
            // Only a positive length replaces the current total.
            m_jobProgress.BytesTotal = (ulong)(m_remoteFileSize);
            NotifyBackgroundWorkModified("Progress");
            LogInfo(string.Format("BackgroundDownloadJob: File size of {0} is {1} Kbytes", Source, m_remoteFileSize / 1000f));
          }
        }

        m_nbrOfAttemptsForPrepare = 0;
      }
      catch(Exception ex)
      {
        if (BackgroundDownloadManager.IsNetworkException(ex) && m_nbrOfAttemptsForPrepare < MaxAttemptsOnNetworkFault)
        {
          var stringWarn = string.Format("BackgroundDownloadJob: Network exception while preparing download request for {0} (Attempt {1}). Retrying in {2} msec.", Source, m_nbrOfAttemptsForPrepare, WaitRetryTimeOut);
          LogWarning(stringWarn);
          m_nbrOfAttemptsForPrepare++;
          WaitBeforeRetry();
          PrepareRequest();
        }
        else
        {
          var stringErr = string.Format("BackgroundDownloadJob: Either not a network exception or max. attempst exceeded in preparing transfer for {0} (Nbr of attempts = {1}). Details: {2}. Giving up.", Source, m_nbrOfAttemptsForPrepare, ex.Message);
          LogError(stringErr, ex);

          throw new BackgroundTransferException(ex, BackgroundTransferExceptionCode.DownloadSourceFileError, Source);
        }
      }
    }

    /// <summary>
    /// Download next file packet
    /// </summary>
    /// <returns>Number of bytes read, -1 if packet read has to be retried, 0 if no more packet available</returns>
    private Int64 DownloadNextPacket()
    {
      // Reads up to one buffer from the response, appends it to the file and returns the count. It
      // returns -1 after reopening the request on a retryable network fault and 0 at end of
      // stream, and throws when it gives up.
      int nbrBytesRead = -1;;

      try
      {
        var strDebug = string.Format("BackgroundDownloadJob: Downloading packet {0} for {1} (Attempt {2}).", m_nextDownloadPacket, Source, m_nbrOfAttemptsForPacket);
        LogVerbose(strDebug);

        var stream = m_webRequestState.StreamResponse;

        // Streams that support timeouts get a 30 second ReadTimeout. Others are read with
        // ReadAsync, and a TimeoutException is thrown if the task has not finished after 30
        // seconds.
        if (stream.CanTimeout)
        {
            stream.ReadTimeout = TIMEOUT*1000;
            nbrBytesRead = stream.Read(
            m_webRequestState.Buffer,
            0,
            m_webRequestState.Buffer.Length
          );
        }
        else
        {
            Task<int> read = stream.ReadAsync(m_webRequestState.Buffer, 0, m_webRequestState.Buffer.Length);
            bool done = read.Wait(TimeSpan.FromSeconds(TIMEOUT));
            if (!done)
                throw new TimeoutException();
            nbrBytesRead = read.Result;
        }

        if (m_fileStream != null)
        {
          m_fileStream.Write(m_webRequestState.Buffer, 0, nbrBytesRead);
          m_fileStream.Flush();
        }

        // A zero read while the file is still shorter than the first response's length is turned
        // into an error so the catch below can retry. If that length was -1 or has been reached,
        // zero ends the download.
        if (nbrBytesRead == 0 && m_remoteFileSize > m_fileStream.Length)
        {
            LogWarning(string.Format("Response stream returned 0 while download is not complete Expected: {0}, Effective: {1}", m_remoteFileSize, m_fileStream.Length));
            // We did not get what we expected and we still get 0
            throw new IOException("Response stream returned 0 while download is not complete");
        }
      }
      catch (Exception e)
      {
        var strError = string.Format("BackgroundDownloadJob: Exception while downloading packet {0} for {1} (Attempt {2} Byte downloaded {3} out of {4}).", m_nextDownloadPacket, Source, m_nbrOfAttemptsForPacket, m_fileStream.Length, m_remoteFileSize);
        LogError(strError, e);
        // A file already at the expected length means the error came after the last byte, so
        // completion is reported with 0.
        if (m_fileStream.Length == m_remoteFileSize)
        {          
          strError = string.Format("BackgroundDownloadJob: exception should not be since the end of stream has been reached --> complete download");
          LogWarning(strError);

          m_nbrOfAttemptsForPacket = 0;
          m_nextDownloadPacket++;
          return 0;
        }
        
        else if (BackgroundDownloadManager.IsNetworkException(e) && m_nbrOfAttemptsForPacket < MaxAttemptsOnNetworkFault)
        {
          // A retryable fault reopens the request at the current file position and returns -1 so
          // Transfer adds no bytes.
          strError = string.Format("BackgroundDownloadJob: Exception is a network exception. Retrying in {0} msec.", WaitRetryTimeOut);
          LogWarning(strError);
          m_nbrOfAttemptsForPacket++;
          WaitBeforeRetry();
          PrepareRequest();
          return -1;
        }
        else
        {
          // Other errors, or a packet that has failed MaxAttemptsOnNetworkFault times in a row,
          // are wrapped in a plain Exception and thrown out of the transfer loop.
          strError = string.Format("BackgroundDownloadJob: Exception is either not a network exception or max. nbr of attempts exceeded (Attempt {0} of {1}). Details follow. Giving up.", m_nbrOfAttemptsForPacket, MaxAttemptsOnNetworkFault);
          LogError(strError, e);
          strError = string.Format("BackgroundDownloadJob: Exception while downloading packet {0} for {1} (Attempt {2}).", m_nextDownloadPacket, Source, m_nbrOfAttemptsForPacket);
          var exc = new Exception(strError, e);
          throw exc;
        }
      }
      m_nbrOfAttemptsForPacket = 0;
      m_nextDownloadPacket++;
      var strDebug2 = String.Format("BackgroundDownloadJob: {0} bytes read, pos in file {1}, length of file {2}", nbrBytesRead, m_fileStream.Position, m_fileStream.Length);
      LogVerbose(strDebug2);

      return nbrBytesRead;
    }

    /// <summary>
    /// Release allocated ressource
    /// </summary>
    private void CloseRequest()
    {
      // Each step checks m_webRequestState for null, so this does nothing before PrepareWork has
      // run or after Clear.
      if (m_webRequestState != null && m_webRequestState.Response != null)
      {
        m_webRequestState.Response.Close();
        m_webRequestState.Response.Dispose();
        m_webRequestState.Response = null;
      }

      if (m_webRequestState != null && m_webRequestState.StreamResponse != null)
      {
        m_webRequestState.StreamResponse.Close();
        m_webRequestState.StreamResponse.Dispose();
        m_webRequestState.StreamResponse = null;
      }

      if (m_webRequestState != null)
      {
        m_webRequestState.Request = null;
      }
    }

    /// <summary>
    /// Clear method called on background worker to clear state
    /// </summary>
    public override void Clear(bool nuke)
    {
      // Closes the local file and drops the timer and request state, which the next PrepareWork
      // creates again.
      base.Clear(nuke);

      if (m_fileStream != null)
      {
        m_fileStream.Close();
        m_fileStream.Dispose();
        m_fileStream = null;
      }

      m_stopWatch = null;

      CloseRequest();

      if (m_webRequestState != null && m_webRequestState.Buffer != null)
      {
        m_webRequestState.Buffer = null;
      }

      m_webRequestState = null;
    }


    public override IBackgroundTransferCredentials Credentials { get; set; }

    
    /// <summary>
    /// Target file being written; its position and length drive the resume offset and the
    /// completion checks.
    /// </summary>
    private FileStream m_fileStream;

    private int m_nbrOfAttemptsForPacket;

    private int m_nbrOfAttemptsForPrepare;

    private WebRequestState m_webRequestState;

    private int m_nextDownloadPacket;

    private Stopwatch m_stopWatch;

    /// <summary>
    /// Length from the first response, or -1 when the server sent none. It is compared with the
    /// file length to tell a complete download from an incomplete one.
    /// </summary>
    private long m_remoteFileSize;
  }
}
