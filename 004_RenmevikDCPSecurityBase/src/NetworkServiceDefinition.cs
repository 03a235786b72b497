/*
 * Holds compile-time string constants: one namespace, the contract names, and short member codes
 * grouped by the contract they belong to. A code only has to be unique inside its own contract, so
 * "os", "ac", "sig", "ed" and "ci" recur across groups. Being const, the values are copied into
 * referencing code at build time, so an edit reaches another assembly only after that assembly is
 * rebuilt.
 */
namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Wire names of the platform data contracts. The server uses the same names; the activation
    /// signatures are computed over the serialized contracts, so a changed name breaks them.
    /// </summary>
    public static class NetworkServiceDefinition
    {
        /// <summary>
        /// A contract's namespace is part of its serialized identity, so this text must match the
        /// other side character for character.
        /// </summary>
        public const string NAMESPACE = "http://www.renmevik.com/2013/PlatformServices2013";

        // Contract names
        public const string ACTIVATIONCODE = "ActivationCode";
        /// <summary>
        /// The member groups below follow this list in order, one group per contract or per request
        /// and result pair.
        /// </summary>
        public const string SIGNEDACTIVATIONCODE = "SignedActivationCode";
        public const string SIGNEDFEATURE = "SignedFeature";
        public const string SIGNIN_RESPONSE = "SignInResponse";
        public const string CREATEACTIVATION_RESULT = "CreateActivationResult";
        public const string REVOKEACTIVATION_RESULT = "RevokeActivationResult";
        /// <summary>
        /// Request and result are two contracts with separate names; their members share one group
        /// below, told apart by the CCTR_ and CCTRR_ prefixes.
        /// </summary>
        public const string CHANGE_COLLECTION_TYPE_REQUEST = "ChangeCollectionTypeRequest";
        public const string CHANGE_COLLECTION_TYPE_RESULT = "ChangeCollectionTypeResult";
        public const string COLLECTION_SUBSCRIBER_INFO = "CollectionSubscriberInfo";
        public const string COLLECTION_SUBSCRIBER_LIST_REQUEST = "CollectionSubscriberListRequest";
        public const string COLLECTION_SUBSCRIBER_LIST_RESULT = "CollectionSubscriberListResult";
        public const string SUBSCRIBE_TO_COLLECTION_REQUEST = "SubscribeToCollectionRequest";
        public const string SUBSCRIBE_TO_COLLECTION_RESULT = "SubscribeToCollectionResult";
        public const string VALIDATERECEIPT_REQUEST = "ValidateReceiptRequest";
        public const string VALIDATERECEIPT_RESULT = "ValidateReceiptResult";

        // ActivationCode
        public const string ACTVCODE_EXPIRATIONDATE = "ed";
        public const string ACTVCODE_REFRESHPERIOD = "rp";
        public const string ACTVCODE_SIGNEDFEATURELIST = "sfl";

        // SignedActivationCode
        public const string SACTVCODE_SIGNATURE = "sig";
        /// <summary>
        /// This is the same "ac" as CA_ACTIVATIONCODE; member names are scoped to their contract,
        /// so the reuse does not clash.
        /// </summary>
        public const string SACTVCODE_ACTIVATIONCODE = "ac";

        // SignedFeature
        public const string SFEATURE_FEATUREID = "fid";
        /// <summary>
        /// This is the same "sig" as SACTVCODE_SIGNATURE, but in a different contract.
        /// </summary>
        public const string SFEATURE_SIGNATURE = "sig";
        public const string SFEATURE_SECRET = "sec";

        // SignInResponse
        public const string SIR_OPERATION_STATUS = "os";
        public const string SIR_SECURITYTOKEN = "st";
        public const string SIR_AUTOMATICLOGINID = "al";
        public const string SIR_USER_INFO = "ui";
        public const string SIR_CANCREATESYNCHRONIZEDCOLLECTION = "ccsc";
        public const string SIR_CANSYNCHRONIZE = "cs";

        // CreateActivationResult
        public const string CA_ACTIVATIONCODE = "ac";
        public const string CA_OPERATIONSTATUS = "os";
        /// <summary>
        /// This code has to differ from CA_OPERATIONSTATUS ("os"), because two members of one
        /// contract cannot share a name.
        /// </summary>
        public const string CA_OPERATIONSTATUS_AS_INT = "osai";
        public const string CA_ISDEVICEBASEDLICENSE = "idbl";

        // RevokeActivationResult
        public const string RA_OPERATIONSTATUS = "os";

        // ChangeCollectionTypeRequest / ChangeCollectionTypeResult
        public const string CCTR_COLLECTION_ID = "ci";
        public const string CCTR_TYPE = "cat";
        /// <summary>
        /// A result member; its "os" sits in a different contract from the request codes "ci" and
        /// "cat".
        /// </summary>
        public const string CCTRR_OPERATIONSTATUS = "os";

        // CollectionSubscriberInfo
        public const string COLLECTIONSUBSCRIBERINFO_MEMBER_ID = "mi";
        public const string COLLECTIONSUBSCRIBERINFO_ACCOUNT_ID = "aid";
        public const string COLLECTIONSUBSCRIBERINFO_ACCOUNT_USER_NAME = "un";
        public const string COLLECTIONSUBSCRIBERINFO_ACCOUNT_AVATAR_URL = "au";
        public const string COLLECTIONSUBSCRIBERINFO_MEMBER_FULL_NAME = "mfn";
        public const string COLLECTIONSUBSCRIBERINFO_MEMBER_EMAIL = "me";
        public const string COLLECTIONSUBSCRIBERINFO_ADMINRIGHTSVALUE = "adrval";
        public const string COLLECTIONSUBSCRIBERINFO_ACCESSRIGHTSVALUE = "arval";
        /// <summary>
        /// This is the same "ed" as ACTVCODE_EXPIRATIONDATE, in a different contract.
        /// </summary>
        public const string COLLECTIONSUBSCRIBERINFO_ENDDATE = "ed";
        public const string COLLECTIONSUBSCRIBERINFO_ISPERSONAL = "ip";
        public const string COLLECTIONSUBSCRIBERINFO_ISFEEBASED = "ifb";
        public const string COLLECTIONSUBSCRIBERINFO_ISMYRENMEVIKCONTENT = "imc";
        public const string COLLECTIONSUBSCRIBERINFO_ISCOLLECTIONFINALIZED = "icf";
        /// <summary>
        /// All codes in this group belong to one contract, so a new member needs a code not yet
        /// listed among them.
        /// </summary>
        public const string COLLECTIONSUBSCRIBERINFO_HAS_DEFAULT_ACCOUNT_AVATAR = "hda";

        // CollectionSubscriberListRequest / CollectionSubscriberListResult
        public const string CSLR_COLLECTION_ID = "ci";
        public const string CSLR_START_INDEX = "si";
        public const string CSLR_END_INDEX = "ei";
        public const string CSLRR_OPERATIONSTATUS = "os";
        public const string CSLRR_SUBSCRIBER_LIST = "sl";
        public const string CSLRR_SUBSCRIBER_TOTAL_COUNT = "stc";

        // SubscribeToCollectionRequest / SubscribeToCollectionResult
        public const string STCR_CHANNEL_ID = "chi";
        /// <summary>
        /// This is the same "ci" as CCTR_COLLECTION_ID and CSLR_COLLECTION_ID, each in its own
        /// request contract.
        /// </summary>
        public const string STCR_COLLECTION_ID = "ci";
        public const string STCR_EMAIL = "em";
        public const string STCR_UTC_END_DATE = "ued";
        public const string STCR_TWOLETTER_LANGUAGE = "tll";
        public const string STCR_OPTIONAL_MESSAGE = "om";
        public const string STCR_HAS_DOWNLOAD_RIGHT = "hdr";
        public const string STCRR_OPERATION_STATUS = "os";

        // ValidateReceiptRequest / ValidateReceiptResult
        public const string VRR_IN_APP_PRODUCT_ID = "iapi";
        public const string VRR_RECEIPT_DATA = "rd";
        public const string VRR_OPERATION_STATUS = "os";
        /// <summary>
        /// The four VRR_ codes use one prefix for request and result alike, and all four are
        /// distinct.
        /// </summary>
        public const string VRR_VALIDATION_STATUS = "vs";
    }
}
