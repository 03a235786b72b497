namespace Renmevik.MediaServerUploadService.Core
{
    /// <summary>
    ///All the core elements that are part of the actual web service, 
    ///uses here are the clients perspective (essentially to have the right enums)
    ///Some enums are largely duplicated and can be fazed out rather easily
    /// </summary>
    public static class MediaServerUploadServiceCoreErrors
    {
        
        /// <summary>
        /// Types of error, using classes enables filtering by class also
        /// </summary>
        public enum ErrorClassKind
        {
            
            /// <summary>
            /// Error to use for errors that do not really fall in a class
            /// </summary>
            GENERAL_ERRORS = 0,
            
            /// <summary>
            /// All errors related to security
            /// </summary>
            SECURITY_ERRORS = 65536,
            
            /// <summary>
            /// Error in the message format or with sequencing
            /// </summary>
            PROTOCOL_ERRORS = 131072,
            
            /// <summary>
            /// General cloud related errors
            /// </summary>
            CLOUD_ERRORS = 196608,
            
            /// <summary>
            /// Failure in uploading file to amazon S3
            /// </summary>
            AMAZON_S3_ERRORS = 262144,
            
            /// <summary>
            /// Internal before handling requests
            /// </summary>
            INTERNAL_ERRORS = 524288,
            
            /// <summary>
            /// Internal cloud errors which are unexpected like state errors and 
            /// database errors
            /// </summary>
            INTERNAL_ERRORS_CLOUD = 589824,
        }
        
        /// <summary>
        /// Error codes to use in messages for client/service communication
        /// </summary>
        public enum ErrorCodes
        {
            
            /// <summary>
            /// Neutral value, no error
            /// </summary>
            ERR_NOTHING = 0,

            /// <summary>
            /// Same as ERR_NOTHING
            /// </summary>
            ERR_NONE = ERR_NOTHING,
            
            /// <summary>
            /// This error code is for temporary use, should not be used
            /// </summary>
            ERR_UNEXPECTED = 1,
            
            /// <summary>
            /// Not a well formatted root path
            /// </summary>
            ERR_POOL_BAD_ROOT_PATH = 5,
            
            /// <summary>
            /// An error occurred loading the version number (possibly could not get the lock)
            /// </summary>
            ERR_LOADING_VERSION_NBR = 9,
            
            /// <summary>
            /// For example, wrong message type for operation
            /// </summary>
            ERR_TYPE_MISMATCH = 16,
            
            /// <summary>
            /// File name not specified
            /// </summary>
            ERR_NO_FILENAME = 17,
            
            /// <summary>
            /// Wrong file hash
            /// </summary>
            ERR_BAD_FILE_HASH = 18,
            
            /// <summary>
            /// For example, end message sent but nothing started
            /// </summary>
            ERR_BAD_STATEUSE = 19,
            
            /// <summary>
            /// The context session expired and no file uploads were started
            /// </summary>
            ERR_CONTEXTSESSION_EXPIRED = 20,
            
            /// <summary>
            /// Internal files and context identifiers do not match (file helper does not
            /// match the context object)
            /// </summary>
            ERR_NO_FILE_UP_CONT_FOUND = 21,
            
            /// <summary>
            /// Could not find a corresponding context session
            /// </summary>
            ERR_NO_CONT_SESS_FOUND = 22,
            /// <summary>
            /// This sits in the general class, since the value is below 65536.
            /// </summary>
            ERR_NOT_ENOUGH_PACKETS = 23,
            
            /// <summary>
            /// Account not recognized in security magic
            /// </summary>
            ERR_INVALID_ACCOUNT = 65537,
            
            /// <summary>
            /// Credentials failed the security test
            /// </summary>
            ERR_INVALID_PASSWORD = 65538,
            
            /// <summary>
            /// Client message not correctly formed or parameters not correct
            /// </summary>
            ERR_MSG_FORMAT_ERROR = 131073,
            
            /// <summary>
            /// All internal errors before handling the message
            /// </summary>
            ERR_INTERNAL_ERROR = 524289,
            
            /// <summary>
            /// Database refused the lock, could be too many or broken code
            /// </summary>
            ERR_DATABASE_LOCK_TIMEOUT = 524290,
            
            /// <summary>
            /// Amazon s3 returned an explicit error message to us
            /// </summary>
            ERR_AMAZONS3_ERROR = 196609,
            
            /// <summary>
            /// Unexpected failure when stuff with trying to find a protocol error on the service
            /// side (until we handle all cases well)
            /// </summary>
            ERR_AMAZONS3_UNEXPECTED_ERROR = 196610,
            
            /// <summary>
            /// After many retries on a packet send, Amazon s3 has failed us
            /// </summary>
            ERR_CLOUD_MAX_RETRY_SINGLE_ERROR = 196611,
            /// <summary>
            /// Also in CLOUD_ERRORS, the 0x30000 range.
            /// </summary>
            ERR_CLOUD_MAX_RETRY_MULTI_ERROR = 196612,
            ERR_CLOUD_TIMEOUT_ON_AWS_UPLOAD = 196613,
            
            /// <summary>
            /// Wrong state in a state machine, hopefully not triggered often
            /// </summary>
            ERR_CLOUD_STATE_ERROR = 589825,
            
            /// <summary>
            /// Internal functionning problem of the server, check log files
            /// </summary>
            ERR_CLOUD_INTERNAL_ERROR = 589826,
            
            /// <summary>
            /// Tried adding to bucket an upload stream that is already present
            /// </summary>
            ERR_CLOUD_TRY_ADD_DUPL_KEY_UPLOAD = 589827,
            
            /// <summary>
            /// Attempted upload of buffered packet stream to amazon, but took too long
            /// </summary>
            ERR_CLOUD_TIMEOUT_SEND_STREAM = 589828,
            /// <summary>
            /// In INTERNAL_ERRORS_CLOUD, the 0x90000 range.
            /// </summary>
            ERR_CLOUD_FORCED_EXC_SEND_STREAM = 589829,
        }
    }
}
