#pragma warning disable 1591

namespace Renmevik.Model.WebSession {
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
        
        /// <summary>
        /// Each service operation owns three private fields in a fixed order: a begin delegate, an
        /// end delegate and a completion callback. Together they match the delegate arguments of
        /// ClientBase&lt;T&gt;.InvokeAsync (begin, input values, end, completed, user state).
        /// Nothing in this file assigns them, so they start out null. They are instance fields, so
        /// every client object holds its own set. Because they are private, only code inside this
        /// partial class can set them. Since this part names ClientBase&lt;IMobileDeviceService&gt;
        /// as the base, any other part that names a base class must name the same one, while
        /// interface lists from all parts are merged. The warning switched off at the top lasts
        /// only to the restore at the end of this file.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateAccountDelegate;
        
        /// <summary>
        /// The end delegate takes the IAsyncResult from the begin step and returns the operation's
        /// results as an object array. That array carries no names, only positions, so whatever
        /// reads it depends on element order.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateAccountDelegate;
        
        /// <summary>
        /// The completion callback takes one object. Under ClientBase&lt;T&gt;.InvokeAsync, that
        /// object is an InvokeAsyncCompletedEventArgs carrying Error, Cancelled, UserState and
        /// Results. The callback is posted through the AsyncOperation created when the call
        /// started, so it runs on the SynchronizationContext that was current then, such as a UI
        /// thread. If that thread blocks waiting for the call to finish, the callback cannot run
        /// and the wait never ends.
        /// </summary>
        private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;
        
        /// <summary>
        /// The begin delegate takes the input values as an object array, an AsyncCallback and a
        /// state object, and returns an IAsyncResult. The input array is positional in the same way
        /// as the end delegate's result array.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetServiceVersionDelegate;
        
        /// <summary>
        /// These fields are plain, with no lock and no volatile. Reference writes are atomic in
        /// .NET, so a thread reading one sees either null or a whole delegate, never a partial
        /// value.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetAnonymousTokenDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetAnonymousTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGetAnonymousTokenCompletedDelegate;
        
        /// <summary>
        /// Each triple belongs to one operation only. A field holds a single delegate, so if a
        /// pasted line is left with another operation's name, two operations share a field, and
        /// whichever sets it first decides which begin method runs for both.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityTokenCompletedDelegate;
        
        /// <summary>
        /// CreateSecurityToken2 has its own triple, separate from CreateSecurityToken. A result or
        /// callback meant for one never reaches the other through these fields.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityToken2Delegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityToken2Delegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityToken2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateExternalLoginSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateExternalLoginSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateExternalLoginSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateAutomaticSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateAutomaticSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAutomaticSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginUpgradeSecurityTokenWithLimitedAccessDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndUpgradeSecurityTokenWithLimitedAccessDelegate;
        
        private System.Threading.SendOrPostCallback onUpgradeSecurityTokenWithLimitedAccessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginRevokeSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndRevokeSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onRevokeSecurityTokenCompletedDelegate;
        
        /// <summary>
        /// The Ext token operations keep triples separate from their plain counterparts, for the
        /// same per-operation reason.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityTokenExtDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityTokenExtDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityTokenExtCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateAutomaticSecurityTokenExtDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateAutomaticSecurityTokenExtDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAutomaticSecurityTokenExtCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSignInDirectDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSignInDirectDelegate;
        
        private System.Threading.SendOrPostCallback onSignInDirectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSignInAutomaticDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSignInAutomaticDelegate;
        
        private System.Threading.SendOrPostCallback onSignInAutomaticCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSignInExternalDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSignInExternalDelegate;
        
        private System.Threading.SendOrPostCallback onSignInExternalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateActivationDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateActivationDelegate;
        
        private System.Threading.SendOrPostCallback onCreateActivationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginRevokeActivationDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndRevokeActivationDelegate;
        
        private System.Threading.SendOrPostCallback onRevokeActivationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetMySubscriptionsDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetMySubscriptionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMySubscriptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetChannelInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCanInAppPurchaseDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCanInAppPurchaseDelegate;
        
        private System.Threading.SendOrPostCallback onCanInAppPurchaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginValidateReceiptDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndValidateReceiptDelegate;
        
        private System.Threading.SendOrPostCallback onValidateReceiptCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUserPersonnalChannelRelatedInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUserPersonnalChannelRelatedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserPersonnalChannelRelatedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelListForProductDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetChannelListForProductDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelListForProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelStatusDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetChannelStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUserCollectionRightsDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUserCollectionRightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserCollectionRightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreatePersonalChannelDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreatePersonalChannelDelegate;
        
        private System.Threading.SendOrPostCallback onCreatePersonalChannelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateCollectionDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSearchPlayListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSearchPlayListDelegate;
        
        private System.Threading.SendOrPostCallback onSearchPlayListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSmartPlayListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSmartPlayListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSmartPlayListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetPlaylistItemsInfoForPlaylistDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetPlaylistItemsInfoForPlaylistDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlaylistItemsInfoForPlaylistCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentsInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSegmentsInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentsInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneExtendedInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSceneExtendedInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneExtendedInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSharedUrlDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSharedUrlDelegate;
        
        private System.Threading.SendOrPostCallback onGetSharedUrlCompletedDelegate;

        /// <summary>
        /// LookupShortURL has its own delegates, separate from GetSharedUrl above it.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginLookupShortURLDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndLookupShortURLDelegate;

        private System.Threading.SendOrPostCallback onLookupShortURLCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginLinkAccountToBrandedAppDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndLinkAccountToBrandedAppDelegate;
        
        private System.Threading.SendOrPostCallback onLinkAccountToBrandedAppCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCheckContentAccessDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCheckContentAccessDelegate;
        
        private System.Threading.SendOrPostCallback onCheckContentAccessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSegmentExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetMatchExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetMatchExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetMatchExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetDocumentInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetCollectionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetCollectionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentKeywordListWithIdListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSegmentKeywordListWithIdListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentKeywordListWithIdListCompletedDelegate;
        
        /// <summary>
        /// This operation is distinct from GetSegmentKeywordListWithIdList and has its own triple.
        /// Merging the two would send both through one begin delegate.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentKeywordListWithIdListFromIdListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSegmentKeywordListWithIdListFromIdListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentKeywordListWithIdListFromIdListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUploaderSettingsDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUploaderSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetUploaderSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetKeywordTemplateForPoolDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetKeywordTemplateForPoolDelegate;
        
        private System.Threading.SendOrPostCallback onGetKeywordTemplateForPoolCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelUploadStatusDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetChannelUploadStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelUploadStatusCompletedDelegate;
        
        /// <summary>
        /// Counting and paging are separate operations, each with its own triple. The count and a
        /// page arrive through two unrelated callbacks, and neither completion tells anything about
        /// the other.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountGetContentPoolInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountGetContentPoolInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onCountGetContentPoolInfoListCompletedDelegate;
        
        /// <summary>
        /// A paged fetch uses its own delegates and completes on its own, without waiting for the
        /// matching Count call.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetContentPoolInfoListWithPagingDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetContentPoolInfoListWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onGetContentPoolInfoListWithPagingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountGetPoolCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountGetPoolCollectionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountGetPoolCollectionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetPoolCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetPoolCollectionInfoDelegate;

        private System.Threading.SendOrPostCallback onGetPoolCollectionInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountUploadableContentPoolInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountUploadableContentPoolInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountUploadableContentPoolInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUploadableContentPoolInfoListWithPagingDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUploadableContentPoolInfoListWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onGetUploadableContentPoolInfoListWithPagingCompletedDelegate;

        /// <summary>
        /// The numbered upload-pool variants get their own fields and do not reuse the triples
        /// declared just above them.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountUploadableContentPoolInfo2Delegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountUploadableContentPoolInfo2Delegate;

        private System.Threading.SendOrPostCallback onCountUploadableContentPoolInfo2CompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetUploadableContentPoolInfoListWithPaging2Delegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetUploadableContentPoolInfoListWithPaging2Delegate;

        private System.Threading.SendOrPostCallback onGetUploadableContentPoolInfoListWithPaging2CompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountPoolCollectionUploadInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountPoolCollectionUploadInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountPoolCollectionUploadInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetPoolCollectionUploadInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetPoolCollectionUploadInfoDelegate;

        private System.Threading.SendOrPostCallback onGetPoolCollectionUploadInfoCompletedDelegate;

        /// <summary>
        /// The two upload-session operations are kept apart. The content-pool form has its own
        /// triple and does not go through the general one.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateMediaUploadSessionContextDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateMediaUploadSessionContextDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMediaUploadSessionContextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCreateMediaUploadSessionContextForContentPoolDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCreateMediaUploadSessionContextForContentPoolDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMediaUploadSessionContextForContentPoolCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToCollectionDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToCollectionDelegate;

        private System.Threading.SendOrPostCallback onAddDocumentToCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentFromCollectionDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetDocumentFromCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentFromCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetAttachedFileListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetAttachedFileListDelegate;

        private System.Threading.SendOrPostCallback onGetAttachedFileListCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginAddTaggingTemplateToChannelDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndAddTaggingTemplateToChannelDelegate;
        
        private System.Threading.SendOrPostCallback onAddTaggingTemplateToChannelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetTaggingTemplateInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetTaggingTemplateInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaggingTemplateInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginDeleteTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndDeleteTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginRenameTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndRenameTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onRenameTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetLibraryItemSynchInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetLibraryItemSynchInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLibraryItemSynchInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentForSynchronizationDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetDocumentForSynchronizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentForSynchronizationCompletedDelegate;
        
        /// <summary>
        /// AddDocumentToCollectionsWithSynch has its own fields, separate from
        /// AddDocumentToCollection. Callers pick the operation, and the fields follow that choice.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToCollectionsWithSynchDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToCollectionsWithSynchDelegate;
        
        private System.Threading.SendOrPostCallback onAddDocumentToCollectionsWithSynchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginDeleteDocumentInPoolDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndDeleteDocumentInPoolDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDocumentInPoolCompletedDelegate;
        
        /// <summary>
        /// The synchronize operations each keep a separate triple, so several can be in flight on
        /// one client without overwriting each other's delegates.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeDocumentDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSynchronizeDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetCollectionForSynchronizationDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetCollectionForSynchronizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetCollectionForSynchronizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginAddSynchronizedCollectionDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndAddSynchronizedCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onAddSynchronizedCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginDeleteSynchronizedCollectionDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndDeleteSynchronizedCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSynchronizedCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeCollectionDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSynchronizeCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeDocumentCollectionLinksDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSynchronizeDocumentCollectionLinksDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeDocumentCollectionLinksCompletedDelegate;
        
        /// <summary>
        /// IsSynchroRequired completes through its own callback. Any ordering against the
        /// synchronize calls around it must come from the caller, since these fields carry no
        /// ordering between operations.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginIsSynchroRequiredDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndIsSynchroRequiredDelegate;
        
        private System.Threading.SendOrPostCallback onIsSynchroRequiredCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetNavigationTreeDefinitionListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetNavigationTreeDefinitionListDelegate;

        private System.Threading.SendOrPostCallback onGetNavigationTreeDefinitionListCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetNavigationGroupListDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetNavigationGroupListDelegate;

        private System.Threading.SendOrPostCallback onGetNavigationGroupListCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetFilterListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetFilterListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilterListCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSearchMatchInChannelWithPagingDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSearchMatchInChannelWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchMatchInChannelWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSearchMatchInCollectionWithPagingDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSearchMatchInCollectionWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchMatchInCollectionWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchMatchInChannelDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountSearchMatchInChannelDelegate;

        private System.Threading.SendOrPostCallback onCountSearchMatchInChannelCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchMatchInCollectionDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountSearchMatchInCollectionDelegate;

        private System.Threading.SendOrPostCallback onCountSearchMatchInCollectionCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchSegmentInChannelDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountSearchSegmentInChannelDelegate;

        private System.Threading.SendOrPostCallback onCountSearchSegmentInChannelCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSearchSegmentInChannelWithPagingDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSearchSegmentInChannelWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchSegmentInChannelWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginSearchSegmentInCollectionWithPagingDelegate;

        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndSearchSegmentInCollectionWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onSearchSegmentInCollectionWithPagingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneListForDocumentDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSceneListForDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneListForDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetScenesInfoListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetScenesInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetScenesInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSceneExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentListForDocumentDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetSegmentListForDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentListForDocumentCompletedDelegate;
        
        /// <summary>
        /// Each view-count increment is a separate call with its own completion. If the same
        /// operation is started twice, two callbacks arrive, one per call.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginIncrementViewCountDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndIncrementViewCountDelegate;
        
        private System.Threading.SendOrPostCallback onIncrementViewCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginIncrementSegmentViewCountDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndIncrementSegmentViewCountDelegate;
        
        private System.Threading.SendOrPostCallback onIncrementSegmentViewCountCompletedDelegate;
        
        /// <summary>
        /// Adding and removing a favourite are separate operations with separate triples. If both
        /// are started, their completions may arrive in either order.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onAddDocumentToFavoriteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginRemoveDocumentFromFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndRemoveDocumentFromFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveDocumentFromFavoriteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginIsDocumentAlreadyFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndIsDocumentAlreadyFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onIsDocumentAlreadyFavoriteCompletedDelegate;
        
        /// <summary>
        /// The favourite count and the favourite list come back through different callbacks, like
        /// the other Count/Get pairs.
        /// </summary>
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginCountFavoriteDocumentDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndCountFavoriteDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onCountFavoriteDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate onBeginGetFavoriteDocumentListDelegate;
        
        private System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate onEndGetFavoriteDocumentListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFavoriteDocumentListCompletedDelegate;
    }
}
#pragma warning restore 1591
