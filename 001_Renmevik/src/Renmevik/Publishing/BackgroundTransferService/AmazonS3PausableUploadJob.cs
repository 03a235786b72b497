using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Amazon;
using Amazon.S3;
using Amazon.S3.Model;
using Amazon.Runtime;

using Renmevik.Component.ReporterLib;
using Renmevik.Common;

namespace Renmevik.Publishing.BackgroundTransferService
{
    /// <remarks>
    /// This class implements a network background upload job to AWS cloud, using 
    /// the Amazon's S3 sucessor technology (multipart upload).
    /// Multipart upload is a feature that allows users to upload objects
    /// in multiple parts. Each individual part can be uploaded in parallel,
    /// independently and in any order. After all the parts of your object are 
    /// uploaded, AWS combines these parts and creates the resulting object. 
    /// 
    /// If a part fails to upload, it can be retried independently without impacting 
    /// the upload of any other parts.
    /// 
    /// The upload job reposrt on its own its progress and completion status.
    /// </remarks>
    internal class AmazonS3PausableUploadJob: BackgroundTransferJob
    {
        #region Constructors
        internal AmazonS3PausableUploadJob(IComponentLogger logger):base(logger)
        {
            // One token source serves every S3 call of the job, so one cancel reaches whichever
            // call is in flight.
            m_cancellationTokenSource = new CancellationTokenSource();
        }

        internal AmazonS3PausableUploadJob(Guid sessionId, IComponentLogger logger):base(sessionId, logger)
        {
            m_cancellationTokenSource = new CancellationTokenSource();
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is the full key, including the root folder. m_target holds the same key without it.
        /// </summary>
        public string CloudFileKey{get;private set;}

        public override IBackgroundTransferCredentials Credentials
        {
            get
            {
                return m_amazonTransferCredential;
            }
            set
            {
                // Null is accepted and clears the credentials. Any other type is rejected before
                // the field changes, so the previous credentials remain.
                if(value != null && (value is AmazonS3TransferCredentials == false))
                {
                    Exception err = new BackgroundTransferException (BackgroundTransferExceptionCode.InvalidCredentialsFormat);
                    LogError (err);
                    throw err;
                }
                m_amazonTransferCredential = value as AmazonS3TransferCredentials;
                // Credentials and source can be set in either order. Whichever arrives second
                // derives CloudFileKey and moves the job to Ready.
                if(value != null && m_source != null)
                {
                    //Setting the credentials after having assigned the source file
                    AmazonS3TransferCredentials cred = (AmazonS3TransferCredentials)this.Credentials;
                    CloudFileKey = cred.GenerateCloudKeyForFile (m_target);
                    // Drops ValidatedRootFolder plus one separator character from the start of the
                    // key. A key shorter than that throws ArgumentOutOfRangeException.
                    m_target = CloudFileKey.Substring (cred.ValidatedRootFolder.Length + 1); // Remove the root folder that we don't want to see.
                    State = BackgroundWorkerState.Ready;
                }
            }
        }
        #endregion

        #region Public Methods
        public override void Assign(string source, string target)
        {
            // An empty path is rejected the same way as null.
            if (String.IsNullOrEmpty (source))
            {
                Exception err = new System.ArgumentNullException ("AmazonS3PausableUploadJob.Assign");
                LogError (err);
                throw err;
            }
            
            //Compute total bytes to transfer
            try
            {
                FileInfo fi = new FileInfo (source);
                // BytesTotal is set before base.Assign. A missing or unreadable file is wrapped as
                // SourceFileError and leaves the base assignment untouched.
                m_jobProgress.BytesTotal = (ulong)fi.Length;
            }
            catch(Exception ex)
            {
                Exception err = new BackgroundTransferException (ex, BackgroundTransferExceptionCode.SourceFileError, source);
                LogError ("BackgroundUploadJob.Assign",ex);
                throw err;
            }
        
            // Re-derives the key if credentials were set first, mirroring the Credentials setter.
            base.Assign (source,target);
            //Just in case the credentials hved already been set
            if(this.Credentials != null)
            {
                AmazonS3TransferCredentials cred = (AmazonS3TransferCredentials)this.Credentials;
                CloudFileKey = cred.GenerateCloudKeyForFile (target);
                m_target = CloudFileKey.Substring (cred.ValidatedRootFolder.Length + 1); // Remove the root folder that we don't want to see.
                State = BackgroundWorkerState.Ready;
            }
        }

        protected override void PrepareWork()
        {
            base.PrepareWork();

            // Verify credentials and target key
            if(String.IsNullOrEmpty (CloudFileKey) == true)
            {
                Exception err = new BackgroundTransferException (BackgroundTransferExceptionCode.TargetFileError, State.ToString(),"AmazonS3PausableUploadJob.Resume");
                LogError (err);
                throw err;
            }
            // The setter only admits AmazonS3TransferCredentials or null, so this cast cannot
            // throw. Null is caught below.
            m_amazonCredentials = (AmazonS3TransferCredentials)this.Credentials;
            if(m_amazonCredentials == null || 
               String.IsNullOrEmpty (m_amazonCredentials.AWSAccessKeyId)         ||
               String.IsNullOrEmpty (m_amazonCredentials.AWSSecretAccessKey) == true)
            {
                Exception err = new BackgroundTransferException (BackgroundTransferExceptionCode.InvalidCredentialsFormat, State.ToString(),"AmazonS3PausableUploadJob.Resume");
                LogError (err);
                throw err;
            }

            
            try
            {
                // The stream stays open for the whole job and every attempt seeks within it. It is
                // released only in Clear.
                m_fileStream = File.OpenRead( m_source);
                // Sizes are logged in units of 1,000 bytes. For example, 12,345,678 bytes logs as
                // 12345.68 KB.
                LogInfo (String.Format ("Preparing transfer for {0} (file size is {1:f2} KB)", Source, (float)m_fileStream.Length / 1000.0));
            }
            catch(Exception ex)
            {
                throw new BackgroundTransferException (ex, BackgroundTransferExceptionCode.SourceFileError, m_source);
            }

            //  3. Create the Amazon client object
            AmazonS3Config config = new AmazonS3Config
            {
                RegionEndpoint = m_amazonCredentials.RegionEndPoint,
                Timeout = TimeSpan.FromMinutes(2),
                MaxErrorRetry = MaxAttemptsOnNetworkFault
            };
            // The SDK retries up to MaxErrorRetry inside each call, and RetryOnExceptionType
            // repeats the call again, so attempts multiply.
            AWSCredentials awsCredentials = null;

            // Only null selects basic credentials. An empty token still builds session
            // credentials.
            if (m_amazonCredentials.AWSSessionToken != null)
            {
                awsCredentials = new SessionAWSCredentials(m_amazonCredentials.AWSAccessKeyId, m_amazonCredentials.AWSSecretAccessKey, m_amazonCredentials.AWSSessionToken);
            }
            else
            {
                awsCredentials = new BasicAWSCredentials(m_amazonCredentials.AWSAccessKeyId, m_amazonCredentials.AWSSecretAccessKey);
            }
            m_amazonS3Client = new AmazonS3Client(awsCredentials, config);

            m_stopWatch = new Stopwatch();
        }

        public override void Clear(bool nuke)
        {
            if(m_fileStream != null)
            {
                m_fileStream.Close();
                m_fileStream.Dispose();
                m_fileStream= null;
            }
            
            // The token source is created only in the constructors. After this, Cancel goes
            // straight to base.Cancel.
            if(m_cancellationTokenSource != null)
            {
                m_cancellationTokenSource.Dispose();
                m_cancellationTokenSource= null;
            }
            
            if(m_amazonS3Client != null)
            {
                m_amazonS3Client.Dispose();
                m_amazonS3Client = null;
            }
            
            m_stopWatch = null;
            
            base.Clear(nuke);
        }
        #endregion

        #region Worker Thread actions
        
        protected override void DoWorkInternal()
        {
            PerformUpload();
        }
        #endregion

        #region Upload methods
        private void PerformUpload()
        {
            LogInfo ("AmazonS3PausableUploadJob: Transferring");
            CheckUserRequest();

            State = BackgroundWorkerState.Transferring;
            m_stopWatch.Start();

            // A file of at most one part goes through a single PutObject. One part is up to
            // 5,242,880 bytes. An empty file throws EmptySourceFile from GetPartCount before
            // either path starts.
            int partCount = GetPartCount ();
            if(partCount <=1)
            {
                TransferSinglePart ();
            }
            else
            {
                TransferMultipart ();
            }

            m_stopWatch.Stop();
            // A zero elapsed time yields an infinite rate in the log rather than an exception.
            LogInfo (String.Format("File transfer has taken {0} sec. for {1:f2} Kbytes ({2:f2} KB/s)", m_stopWatch.Elapsed.TotalSeconds, m_fileStream.Length/1000f, (float)m_fileStream.Length/(m_stopWatch.Elapsed.TotalSeconds*1000.0) ));

        }


        //======================================================
        // 1. Single part upload
        protected void TransferSinglePart()
        {
            Action singlePartUploadAction = ()=>
            {
                UploadSinglePart (m_fileStream);
            };

            // IsAnyException makes every exception retryable. The seek to offset 0 in
            // UploadSinglePart makes each attempt send the file from its start.
            RetryOnExceptionType(singlePartUploadAction, IsAnyException, null, MaxAttemptsOnNetworkFault);

        }

        protected void UploadSinglePart(Stream inputStream)
        {
            // AutoCloseStream is false because m_fileStream is reused by retries and by
            // PerformUpload, which reads its Length after the transfer. Length on a closed
            // FileStream throws ObjectDisposedException.
            PutObjectRequest request = new PutObjectRequest
            {
                BucketName = m_amazonCredentials.BucketName,
                Key = CloudFileKey,
                AutoCloseStream = false
            };

            // Make sure to place the file point at its beginning
            m_fileStream.Seek( 0, SeekOrigin.Begin);

            request.InputStream = inputStream;
            request.StreamTransferProgress += OnSinglePartUploadProgress;
    
            // Reset before the task starts, so an acknowledgement from a continuation that fires
            // immediately belongs to this call.
            ResetAsyncCallResponse();
            
            LogInfo (String.Format ("AmazonS3PausableUploadJob: starting the single-part upload task"));
            
            var uploadSinglePartTask= m_amazonS3Client.PutObjectAsync(request, m_cancellationTokenSource.Token);
        
            // This continuation runs apart from the worker thread. Every branch falls through to
            // AcknowledgeAsyncCallResponse, so the wait below is always released.
            uploadSinglePartTask.ContinueWith (
                (Task<PutObjectResponse> t)=>
                {
                    //Task done with some exception?
                    if(uploadSinglePartTask.Exception != null)
                    {
                        //If cancellation has been requested, this is expected to have raised
                        //an execption, Ignore this and handle the cancel.
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            // The cancel flag is already set, so this Cancel call takes the
                            // base.Cancel branch instead of cancelling the token again.
                            Cancel();
                        }
                        //Not expected
                        else
                        {
                            LogError (String.Format ("AmazonS3PausableUploadJob: an error occured during a single-part upload"), uploadSinglePartTask.Exception);
                        }
                    }
                    //Task done without exception, but not ran to completion?
                    else if(uploadSinglePartTask.IsCanceled == true)
                    {
                        //Task has been canceled by us
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: a single-part upload task has been canceled by client"));
                            Cancel();
                        }
                        //Task has been cancelled by itself ? 
                        else
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: a single-part upload task has been canceled by itself (without exception)"));
                        }
                    }
                    //Run to completion. Should have sent a response
                    else
                    {
                        LogInfo(String.Format ("AmazonS3PausableUploadJob: the single-part upload task has completed successfully ({0})", uploadSinglePartTask.Status));
                        PutObjectResponse response= uploadSinglePartTask.Result;   
                    }

                    // This line is reached on every branch, whether the task failed, was canceled
                    // or completed.
                    AcknowledgeAsyncCallResponse();
                }
            );

            // The background thread should wait until the async task has completed. The
            // processing has been moved to a different thread in order to be able to check
            // for user actions. The thread will be resumed by a call from the async completion
            // method
            WaitAsyncCallResponse (raiseOnException: true);

            
            // Reaching this point, we are already back on original caller thread giving its last chance to see problems
            // Done act appropriately.
            if(uploadSinglePartTask.Exception != null && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                // Throwing hands the failure to RetryOnExceptionType, which then repeats the whole
                // upload. When a cancel was requested, the method returns normally and no retry
                // happens.
                throw uploadSinglePartTask.Exception;
            }
            else if(uploadSinglePartTask.Status != TaskStatus.RanToCompletion && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                // A task canceled while our token is not set is treated as a failure, so it is
                // retried like one.
                throw new Exception ("AmazonS3PausableUploadJob: a single-part upload task has been interrupted by itself (without exception)");
            }
        }
    
        //Report on upload progress
        void OnSinglePartUploadProgress (object sender, StreamTransferProgressArgs args)
        {
            LogInfo (String.Format ("AmazonS3PausableUploadJob: Progress report Single-part upload {0} of {1}",args.TransferredBytes, m_jobProgress.BytesTotal));
            // The count restarts from the bytes of the current attempt, so a retry moves progress
            // back.
            m_jobProgress.BytesTransferred = (ulong)args.TransferredBytes;
            NotifyBackgroundWorkModified("Progress");
        }

    
        //======================================================
        // 2. Multi-part upload
        //
        protected void TransferMultipart()
        {
            // The steps must run in this order: initiate, send the parts, then complete. The
            // CheckUserRequest calls between them let a pause or cancel stop the job before the
            // next S3 step starts.
            PrepareTransfer();
            CheckUserRequest();

            List<PartETag> partTags = Transfer();
            CheckUserRequest();

            ConcludeTransfer (partTags);
        }

        protected void PrepareTransfer()
        {
            Action prepareUploadAction = ()=>
            {
                InitiateMultipartUpload();
            };

            RetryOnExceptionType(prepareUploadAction, IsAnyException, null, MaxAttemptsOnNetworkFault);
        }

        protected void ConcludeTransfer(List<PartETag> etags)
        {
            Action concludeUploadAction = ()=>
            {
                CompleteMultipartUpload (etags);
            };

            RetryOnExceptionType(concludeUploadAction, IsAnyException, null, MaxAttemptsOnNetworkFault);
        }

        protected List<PartETag> Transfer()
        {
            // This is a field rather than a local because the progress handler and the log
            // messages read it while a part is in flight. S3 part numbers start at 1.
            m_partNumber = 1;
            List<PartETag> partTags = new List<PartETag> ();
            int partCount = GetPartCount ();
            while (m_partNumber <= partCount)
            {
                int partSize = GetPartSizeFor (m_partNumber);
                
                // The closure reads m_partNumber when it is called. The value stays the same
                // across every retry of this part, because the increment happens only after
                // RetryOnExceptionType returns.
                Func<UploadPartResponse> uploadPartAction = ()=> 
                {
                    return UploadPart(m_partNumber, partSize, m_fileStream);
                };

                UploadPartResponse response = RetryOnExceptionType<UploadPartResponse>(uploadPartAction, IsAnyException, null, MaxAttemptsOnNetworkFault);
                // A null response means the part task ended after a cancel was requested, because
                // UploadPart then returns without throwing. It is turned into an exception here,
                // so the upload stops before the next part.
                if(response != null)
                {
                    LogInfo (String.Format ("Adding etag {0} for part {1}", response.ETag, m_partNumber));
                    // ETags are added in ascending part order, one per part number, and that list
                    // is what CompleteMultipartUpload sends.
                    partTags.Add (new PartETag (m_partNumber, response.ETag));
                }
                else
                {
                    string errMessage = String.Format ("Part upload of part {0} has completed without proper response", m_partNumber);
                    
                    LogError (errMessage);
                    throw new Exception(errMessage);
                }

                m_partNumber++;
                CheckUserRequest();
            }
            return partTags;
        }
    
        //==================================================
        //Initiate the multipart upload
        private void InitiateMultipartUpload()
        {
            InitiateMultipartUploadRequest multipartInit = new InitiateMultipartUploadRequest
            {
                BucketName = m_amazonCredentials.BucketName,
                Key = CloudFileKey
            };

            //Prepare the stage for receiving call response

            ResetAsyncCallResponse();

            //----------------------------------------------
            // Process the call
            LogInfo (String.Format ("AmazonS3PausableUploadJob: initiating the multi-part upload"));
            // This call takes no cancellation token. A cancel requested during initiation
            // therefore takes effect at the CheckUserRequest after PrepareTransfer.
            Task<InitiateMultipartUploadResponse> initMultipartTask = m_amazonS3Client.InitiateMultipartUploadAsync(multipartInit);

            //Check progress on completion
            initMultipartTask.ContinueWith(
                (Task<InitiateMultipartUploadResponse> t)=>
                {
                    //Task done with some exception?
                    if(initMultipartTask.Exception != null)
                    {
                        //If cancellation has been requested, this is expected to have raised
                        //an execption, Ignore this and handle the cancel.
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            Cancel();
                        }
                        //Not expected
                        else
                        {
                            LogError (String.Format ("AmazonS3PausableUploadJob: an error occured during the initialization of a multi-part upload"), initMultipartTask.Exception);
                        }
                    }
                    //Task done without exception, but not ran to completion?
                    else if(initMultipartTask.IsCanceled == true)
                    {
                        //Task has been canceled by us
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: the initialization of a multi-part upload has been canceled by client"));
                            Cancel();
                        }
                        //Task has been cancelled by itself ? 
                        else
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: the initialization of a multi-part upload has been canceled by itself (without exception)"));
                        }
                    }
                    //Run to complation
                    else
                    {
                        InitiateMultipartUploadResponse response = initMultipartTask.Result;
                        LogInfo (String.Format ("AmazonS3PausableUploadJob: the initialization of the multi-part upload has successfully completed ({0})", initMultipartTask.Status));
                        // The upload id ties the parts, the completion and the abort to the same
                        // upload. HandleAsyncException uses its presence to decide whether to
                        // abort.
                        m_amazonUploadId = response.UploadId;
                    }
    
                    AcknowledgeAsyncCallResponse();
                }
            );
            
            // The background thread should wait until the async task has completed. The
            // processing has been moved to a different thread in order to be able to check
            // for user actions. The thread will be resumed by a call from the async completion
            // method
            WaitAsyncCallResponse (raiseOnException: true);

            // Reaching this point, we are already back on original caller thread giving its last chance to see problems
            // Done act appropriately.
            if(initMultipartTask.Exception != null && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw initMultipartTask.Exception;
            }
            else if(initMultipartTask.Status != TaskStatus.RanToCompletion && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw new Exception ("AmazonS3PausableUploadJob: the initialization of a multi-part upload has been canceled by itself (without exception)");
            }

        }

        // Uploade the provided part data into the bucket
        private UploadPartResponse UploadPart(int partNumber, long partSize, Stream inputStream)
        {
            UploadPartRequest request = new UploadPartRequest
            {
                BucketName = m_amazonCredentials.BucketName,
                Key = CloudFileKey,
                PartNumber = partNumber,
                PartSize = partSize,
                UploadId = m_amazonUploadId
            };
            // A new request is built for each attempt, so the progress handler is never attached
            // twice to the same request.
            request.StreamTransferProgress += OnMultiPartUploadProgress;

            // Position the input stream at the beginning of the part
            long seekPosition = (long)(partNumber-1) * (long)GetPartSize();
            // The offset is computed in long because part offsets pass the int range early. Part
            // 411 starts at 410 × 5,242,880 = 2,149,580,800 bytes. Seeking here on every attempt
            // makes a retried part resend from its own first byte.
            inputStream.Seek (seekPosition, SeekOrigin.Begin);
            request.InputStream = inputStream;

            UploadPartResponse response = null;

            ResetAsyncCallResponse();
            
            LogInfo (String.Format ("AmazonS3PausableUploadJob: starting upload of part {0} of {1} bytes", m_partNumber, partSize));
            LogInfo (String.Format ("AmazonS3PausableUploadJob: starting upload of part {0} of {1} bytes (seek = {2})", partNumber, GetPartSize(), seekPosition));
            var uploadPartTask= m_amazonS3Client.UploadPartAsync(request, m_cancellationTokenSource.Token);

            uploadPartTask.ContinueWith (
                (Task<UploadPartResponse> t)=>
                {
                    //Task done with some exception?
                    if(uploadPartTask.Exception != null)
                    {
                        //If cancellation has been requested, this is expected to have raised
                        //an execption, Ignore this and handle the cancel.
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            Cancel();
                        }
                        //Not expected
                        else
                        {
                            LogError (String.Format ("AmazonS3PausableUploadJob: an error occured during the upload of part {0}", m_partNumber), uploadPartTask.Exception);
                        }
                    }
                    else if(uploadPartTask.IsCanceled == true)
                    {
                        //Task has been canceled by us
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: the upload of part {0} has been canceled by client", m_partNumber));
                            Cancel();
                        }
                        //Was cancelled by its own ? Expected if we get here but no cancel sigature
                        else
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: the upload of part {0} has been canceled by itself (without exception)", m_partNumber));
                        }
                    }
                    //Run to completion
                    else
                    {
                        LogInfo (String.Format ("AmazonS3PausableUploadJob: the upload of part {0} has completed successfully ({1})", m_partNumber, uploadPartTask.Status));
                        response= uploadPartTask.Result;
                    }
                    AcknowledgeAsyncCallResponse();
                }
            );
            
            // The background thread should wait until the async task has completed. The
            // processing has been moved to a different thread in order to be able to check
            // for user actions. The thread will be resumed by a call from the async completion
            // method
            WaitAsyncCallResponse (raiseOnException: true);

            
            // Reaching this point, we are already back on original caller thread giving its last chance to see problems
            // Done act appropriately.
            if(uploadPartTask.Exception != null && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw uploadPartTask.Exception;
            }
            else if(uploadPartTask.Status != TaskStatus.RanToCompletion && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw new Exception (String.Format ("AmazonS3PausableUploadJob: the upload of part {0} has been canceled by itself (without exception)", m_partNumber));
            }
            return response;
        }

        //Report on upload progress
        void OnMultiPartUploadProgress (object sender, StreamTransferProgressArgs args)
        {
            LogInfo (String.Format ("AmazonS3PausableUploadJob: Progress report multi-part upload {0} bytes of part {1} out of a total of {2} bytes",args.TransferredBytes, m_partNumber, m_jobProgress.BytesTotal));
            // Progress counts the full parts before the current one plus the bytes sent of this
            // one. For part 3 with 1,000 bytes sent, that is 2 × 5,242,880 + 1,000 = 10,486,760.
            m_jobProgress.BytesTransferred = (ulong)(m_partNumber-1)*(ulong)GetPartSize()+(ulong)args.TransferredBytes;
            NotifyBackgroundWorkModified("Progress");
        }

        //==================================================
        // Conclude the multipart upload
        private void CompleteMultipartUpload(List<PartETag> etags)
        {
            LogInfo (String.Format ("AmazonS3PausableUploadJob: CompleteMultipartUpload. Joining {0} etags", etags.Count));
            CompleteMultipartUploadRequest request = new CompleteMultipartUploadRequest
            {
                BucketName = m_amazonCredentials.BucketName,
                Key = CloudFileKey,
                UploadId = m_amazonUploadId,
                PartETags = etags
            };
            ResetAsyncCallResponse();
            Task<CompleteMultipartUploadResponse> completeTask = m_amazonS3Client.CompleteMultipartUploadAsync(request, m_cancellationTokenSource.Token);

            completeTask.ContinueWith(
                (Task<CompleteMultipartUploadResponse> t)=>
                {
                    if(completeTask.Exception != null)
                    {
                        //If cancellation has been requested, this is expected to have raised
                        //an execption, Ignore this and handle the cancel.
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            Cancel();
                        }
                        //Not expected
                        else
                        {
                            LogError (String.Format ("AmazonS3PausableUploadJob: an error occured during the completion of a multi-part upload"), completeTask.Exception);
                        }
                    }
                    //Task done without exception, but not ran to completion?
                    else if(completeTask.IsCanceled == true)
                    {
                        //Task has been canceled by us
                        if(m_cancellationTokenSource.IsCancellationRequested == true)
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: completion of upload task has been canceled by client"));
                            Cancel();
                        }
                        //Task has been cancelled by itself ? 
                        else
                        {
                            LogWarning (String.Format ("AmazonS3PausableUploadJob: completion of upload task has been canceled by itself (without exception)"));
                        }
                    }
                    else
                    {
                        LogInfo (String.Format ("AmazonS3PausableUploadJob: the completion of the multi-part upload has successfully completed ({0})", completeTask.Status));
                        CompleteMultipartUploadResponse response = completeTask.Result;   
                    }

                    AcknowledgeAsyncCallResponse();
                }
            );

            // The background thread should wait until the async task has completed. The
            // processing has been moved to a different thread in order to be able to check
            // for user actions. The thread will be resumed by a call from the async completion
            // method
            WaitAsyncCallResponse (raiseOnException: true);
        

            // Reaching this point, we are already back on original caller thread giving its last chance to see problems
            // Done act appropriately.
            if(completeTask.Exception != null && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw completeTask.Exception;
            }
            else if(completeTask.Status != TaskStatus.RanToCompletion && m_cancellationTokenSource.IsCancellationRequested == false)
            {
                throw new Exception ("AmazonS3PausableUploadJob: completion of upload task has been canceled by itself (without exception)");
            }
        }

    
        // Abort the ongoing multipart upload
        //
        // Note: this operation itself doesn't provide any feedback of
        // its progression. Therefore we use the Async version.
        protected void AbortMultipartUpload()
        {
            //This call will abort all transferred parts
            LogInfo ("AmazonS3PausableUploadJob: aborting multi-part upload");
            // No cancellation token is passed, so the token that was already cancelled, which
            // usually leads here, cannot stop the abort.
            AbortMultipartUploadRequest request = new AbortMultipartUploadRequest
            {
                BucketName = m_amazonCredentials.BucketName,
                Key = CloudFileKey,
                UploadId = m_amazonUploadId
            };

            ResetAsyncCallResponse();

            // Process the async call request
            Task<AbortMultipartUploadResponse>
                    task= m_amazonS3Client.AbortMultipartUploadAsync(request);
            
            // On the task return, restore the caller thread
            task.ContinueWith(
                (Task<AbortMultipartUploadResponse> t)=>
                {
                    if(task.Exception != null)
                    {
                        LogError (String.Format ("AmazonS3PausableUploadJob: an error occured during the abort of the multipart upload"), task.Exception);
                    }
                    else if(task.IsCanceled == true)
                    {
                        LogWarning (String.Format ("AmazonS3PausableUploadJob: Abort operation has been cancelled (which should not happen)"));
                    }
                    else
                    {
                        AbortMultipartUploadResponse response= task.Result;
                        LogInfo ("AmazonS3PausableUploadJob: the abort multi-part upload has completed successfully");
                    }
                    AcknowledgeAsyncCallResponse();
                }
            );

            // The background thread should wait until the async task has completed. The
            // processing has been moved to a different thread in order to be able to check
            // for user actions. The thread will be resumed by a call from the async completion
            // method
            WaitAsyncCallResponse(raiseOnException: false);

            // Reaching this point, we are already back on original caller thread giving its last chance to see problems
            // Done act appropriately.
            if(task.Exception != null)
            {
                // Unlike the other calls, failures are thrown whatever the cancel state is, so the
                // retry loop in HandleAsyncException repeats the abort.
                throw task.Exception;
            }
            else if(task.IsCanceled == true)
            {
                throw new Exception("AmazonS3PausableUploadJob: Abort operation has been canceled (which should not happen)");
            }
        }
        #endregion


        #region Exception Management
        protected override void HandleAsyncException(Exception ex)
        {
            // A user cancellation reaches this method too, but it is not logged as an error.
            if(BackgroundWorkerException.IsUserCancelException (ex) == false)
            {
                LogError ("Exception in AmazonS3PausableUploadJob worker thread", ex);
            }
            // If we are aborting with a multipart upload pending reset these data and notify Amazon cloud
            if (String.IsNullOrEmpty (m_amazonUploadId) == false)
            {
                // The abort runs only once an upload id exists. Its errors are swallowed so that
                // base.HandleAsyncException always runs.
                try
                {
                    Action abortMultipartUploadAction = ()=> 
                    {
                        this.AbortMultipartUpload();
                    };

                    RetryOnExceptionType(abortMultipartUploadAction, IsAnyException, null, MaxAttemptsOnNetworkFault);

                }
                catch(Exception){}
            }
            
            base.HandleAsyncException (ex);
        }
        #endregion

        #region Cancellation
        /// <summary>
        /// Cancelling takes two steps. The first call only cancels the token, which interrupts the
        /// S3 call in flight. The continuation of that call then calls Cancel again, sees the
        /// request, and forwards to base.Cancel. A cleared job (null source) or a job with an Error
        /// goes straight to base.Cancel.
        /// </summary>
        public override void Cancel()
        {
            //If user has requested cancellation , Or it has already occurred (or the job was cleared) we are in the case of cleaning
            if(m_cancellationTokenSource == null || m_cancellationTokenSource.IsCancellationRequested == true || this.Error != null)
            {
                LogInfo ("AmazonPausableUploadJob. Continue cancelling/cleaning job");
                base.Cancel ();
            }
            //First CancelOperation 
            else
            {
                LogInfo ("AmazonPausableUploadJob. Cancel was called - cancel currently running operation");
                // Passing true makes the first exception thrown by a registered token callback
                // propagate out of this call at once.
                m_cancellationTokenSource.Cancel(true);
            }
        }
        #endregion


        #region Utilities
        protected bool IsAnyException(Exception exception)
        {
            return exception != null;
        }

        #endregion
        #region Multi-part private methods utilities
        //Utilities
        //=============================

        // Returns the data packet at the specified index using the specified packet size,
        // as well as repositions the input stream at the beginning of the next data
        // packet.
        private byte[] GetDataPacket(int partIndex)
        {
            if(m_fileStream == null)
            {
                throw new InvalidOperationException();
            }

            int packetSize = GetPartSize();
            long offset  = (long)partIndex * packetSize; // Must be long type in order to prevent over bloating arithmetics

            m_fileStream.Seek( offset, SeekOrigin.Begin);
            
            byte[] data = new byte[packetSize];
            int bytesRead = m_fileStream.Read (data, 0, packetSize);
            if(bytesRead < packetSize)
            {
                byte[] readBuffer = new byte[bytesRead];
                System.Array.Copy (data, readBuffer, bytesRead);
                return readBuffer;
            }
            else
                return data;
        }

        private int GetPartSize ()
        {
            return MinDataPartSize;
        }

        private int GetPartSizeFor(int partIndex)
        {
            int partSize = 0;
            int partCount = GetPartCount();
            long totalSize= m_fileStream.Length; //Bytes

            // Accepted indexes run from 0 to partCount. Transfer passes 1 to partCount.
            if(partIndex > GetPartCount() || partIndex < 0)
            {
                throw new ArgumentOutOfRangeException("AmazonS3PausableUploadJob.GetPartSizeFor");
            }
            // Only the last part can be shorter, and only when the file size is not a multiple of
            // the part size. For 12,000,000 bytes, part 3 is 12,000,000 − 2 × 5,242,880 =
            // 1,514,240 bytes.
            if(partIndex == partCount && (long)partCount * GetPartSize() > totalSize)
            {
                partSize = (int)(totalSize - (long)(partIndex - 1) * GetPartSize());
            }
            else
            {
                partSize = GetPartSize();
            }
            return partSize;
        }

        private int GetPartCount()
        {
            if(m_fileStream == null)
            {
                throw new InvalidOperationException("AmazonS3PausableUploadJob.GetPartCount");
            }
            if(m_fileStream.Length == 0)
            {
                throw new BackgroundTransferException (BackgroundTransferExceptionCode.EmptySourceFile, m_source);
            }

            // Ceiling division. 10,485,760 bytes gives 2 parts, and 10,485,761 bytes gives 3.
            long partCount = m_fileStream.Length / GetPartSize ();
            if((m_fileStream.Length % GetPartSize()) != 0)
            {
                ++partCount;
            }

            return (int)partCount;
        }
        #endregion

        #region privatemembers
        AmazonS3TransferCredentials m_amazonTransferCredential;
        FileStream m_fileStream;

        private AmazonS3TransferCredentials m_amazonCredentials;
        /// <summary>
        /// 5 MiB is 5,242,880 bytes, the smallest size S3 accepts for every part but the last. With
        /// S3's limit of 10,000 parts, this fixed size caps a multipart upload at 52,428,800,000
        /// bytes.
        /// </summary>
        const int MinDataPartSize = 5*1024*1024; 
        const int PART_SIZE = 5 * 1024 * 1024; // 5 MB.
        private CancellationTokenSource m_cancellationTokenSource;

        private string m_amazonUploadId;
        private IAmazonS3 m_amazonS3Client;
        private Stopwatch m_stopWatch;
        private int m_partNumber = 1;
        #endregion
    }
}
