#pragma warning disable 1591

namespace WebSessionsModel.NetCore.MobileDeviceService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>, WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService {
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateAccountDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateAccountDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetServiceVersionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetServiceVersionDelegate;
        
        private System.Threading.SendOrPostCallback onGetServiceVersionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetAnonymousTokenDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetAnonymousTokenDelegate;
        
        private System.Threading.SendOrPostCallback onGetAnonymousTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityToken2Delegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityToken2Delegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityToken2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateExternalLoginSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateExternalLoginSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateExternalLoginSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateAutomaticSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateAutomaticSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAutomaticSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginUpgradeSecurityTokenWithLimitedAccessDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndUpgradeSecurityTokenWithLimitedAccessDelegate;
        
        private System.Threading.SendOrPostCallback onUpgradeSecurityTokenWithLimitedAccessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginRevokeSecurityTokenDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndRevokeSecurityTokenDelegate;
        
        private System.Threading.SendOrPostCallback onRevokeSecurityTokenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateSecurityTokenExtDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateSecurityTokenExtDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSecurityTokenExtCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateAutomaticSecurityTokenExtDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateAutomaticSecurityTokenExtDelegate;
        
        private System.Threading.SendOrPostCallback onCreateAutomaticSecurityTokenExtCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSignInDirectDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSignInDirectDelegate;
        
        private System.Threading.SendOrPostCallback onSignInDirectCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSignInAutomaticDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSignInAutomaticDelegate;
        
        private System.Threading.SendOrPostCallback onSignInAutomaticCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSignInExternalDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSignInExternalDelegate;
        
        private System.Threading.SendOrPostCallback onSignInExternalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateActivationDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateActivationDelegate;
        
        private System.Threading.SendOrPostCallback onCreateActivationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginRevokeActivationDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndRevokeActivationDelegate;
        
        private System.Threading.SendOrPostCallback onRevokeActivationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetMySubscriptionsDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetMySubscriptionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMySubscriptionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetChannelInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCanInAppPurchaseDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCanInAppPurchaseDelegate;
        
        private System.Threading.SendOrPostCallback onCanInAppPurchaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginValidateReceiptDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndValidateReceiptDelegate;
        
        private System.Threading.SendOrPostCallback onValidateReceiptCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUserInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUserInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUserPersonnalChannelRelatedInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUserPersonnalChannelRelatedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserPersonnalChannelRelatedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelListForProductDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetChannelListForProductDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelListForProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelStatusDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetChannelStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUserCollectionRightsDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUserCollectionRightsDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserCollectionRightsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreatePersonalChannelDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreatePersonalChannelDelegate;
        
        private System.Threading.SendOrPostCallback onCreatePersonalChannelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateCollectionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onCreateCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSearchPlayListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSearchPlayListDelegate;
        
        private System.Threading.SendOrPostCallback onSearchPlayListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSmartPlayListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSmartPlayListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSmartPlayListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetPlaylistItemsInfoForPlaylistDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetPlaylistItemsInfoForPlaylistDelegate;
        
        private System.Threading.SendOrPostCallback onGetPlaylistItemsInfoForPlaylistCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentsInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSegmentsInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentsInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneExtendedInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSceneExtendedInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneExtendedInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSharedUrlDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSharedUrlDelegate;
        
        private System.Threading.SendOrPostCallback onGetSharedUrlCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginLookupShortURLDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndLookupShortURLDelegate;

        private System.Threading.SendOrPostCallback onLookupShortURLCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginLinkAccountToBrandedAppDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndLinkAccountToBrandedAppDelegate;
        
        private System.Threading.SendOrPostCallback onLinkAccountToBrandedAppCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCheckContentAccessDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCheckContentAccessDelegate;
        
        private System.Threading.SendOrPostCallback onCheckContentAccessCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSegmentExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetMatchExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetMatchExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetMatchExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetDocumentInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetCollectionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetCollectionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentKeywordListWithIdListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSegmentKeywordListWithIdListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentKeywordListWithIdListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentKeywordListWithIdListFromIdListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSegmentKeywordListWithIdListFromIdListDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentKeywordListWithIdListFromIdListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUploaderSettingsDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUploaderSettingsDelegate;

        private System.Threading.SendOrPostCallback onGetUploaderSettingsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetKeywordTemplateForPoolDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetKeywordTemplateForPoolDelegate;
        
        private System.Threading.SendOrPostCallback onGetKeywordTemplateForPoolCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetChannelUploadStatusDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetChannelUploadStatusDelegate;
        
        private System.Threading.SendOrPostCallback onGetChannelUploadStatusCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountGetContentPoolInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountGetContentPoolInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onCountGetContentPoolInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetContentPoolInfoListWithPagingDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetContentPoolInfoListWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onGetContentPoolInfoListWithPagingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountGetPoolCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountGetPoolCollectionInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountGetPoolCollectionInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetPoolCollectionInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetPoolCollectionInfoDelegate;

        private System.Threading.SendOrPostCallback onGetPoolCollectionInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountUploadableContentPoolInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountUploadableContentPoolInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountUploadableContentPoolInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUploadableContentPoolInfoListWithPagingDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUploadableContentPoolInfoListWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onGetUploadableContentPoolInfoListWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountUploadableContentPoolInfo2Delegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountUploadableContentPoolInfo2Delegate;

        private System.Threading.SendOrPostCallback onCountUploadableContentPoolInfo2CompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetUploadableContentPoolInfoListWithPaging2Delegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetUploadableContentPoolInfoListWithPaging2Delegate;

        private System.Threading.SendOrPostCallback onGetUploadableContentPoolInfoListWithPaging2CompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountPoolCollectionUploadInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountPoolCollectionUploadInfoDelegate;
        
        private System.Threading.SendOrPostCallback onCountPoolCollectionUploadInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetPoolCollectionUploadInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetPoolCollectionUploadInfoDelegate;

        private System.Threading.SendOrPostCallback onGetPoolCollectionUploadInfoCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateMediaUploadSessionContextDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateMediaUploadSessionContextDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMediaUploadSessionContextCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCreateMediaUploadSessionContextForContentPoolDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCreateMediaUploadSessionContextForContentPoolDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMediaUploadSessionContextForContentPoolCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToCollectionDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToCollectionDelegate;

        private System.Threading.SendOrPostCallback onAddDocumentToCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentFromCollectionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetDocumentFromCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentFromCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetAttachedFileListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetAttachedFileListDelegate;

        private System.Threading.SendOrPostCallback onGetAttachedFileListCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginAddTaggingTemplateToChannelDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndAddTaggingTemplateToChannelDelegate;
        
        private System.Threading.SendOrPostCallback onAddTaggingTemplateToChannelCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetTaggingTemplateInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetTaggingTemplateInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaggingTemplateInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onGetTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginDeleteTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndDeleteTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginRenameTaggingTemplateDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndRenameTaggingTemplateDelegate;
        
        private System.Threading.SendOrPostCallback onRenameTaggingTemplateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetLibraryItemSynchInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetLibraryItemSynchInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetLibraryItemSynchInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetDocumentForSynchronizationDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetDocumentForSynchronizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentForSynchronizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToCollectionsWithSynchDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToCollectionsWithSynchDelegate;
        
        private System.Threading.SendOrPostCallback onAddDocumentToCollectionsWithSynchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginDeleteDocumentInPoolDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndDeleteDocumentInPoolDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteDocumentInPoolCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeDocumentDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSynchronizeDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetCollectionForSynchronizationDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetCollectionForSynchronizationDelegate;
        
        private System.Threading.SendOrPostCallback onGetCollectionForSynchronizationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginAddSynchronizedCollectionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndAddSynchronizedCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onAddSynchronizedCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginDeleteSynchronizedCollectionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndDeleteSynchronizedCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteSynchronizedCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeCollectionDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSynchronizeCollectionDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeCollectionCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSynchronizeDocumentCollectionLinksDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSynchronizeDocumentCollectionLinksDelegate;
        
        private System.Threading.SendOrPostCallback onSynchronizeDocumentCollectionLinksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginIsSynchroRequiredDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndIsSynchroRequiredDelegate;
        
        private System.Threading.SendOrPostCallback onIsSynchroRequiredCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetNavigationTreeDefinitionListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetNavigationTreeDefinitionListDelegate;

        private System.Threading.SendOrPostCallback onGetNavigationTreeDefinitionListCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetNavigationGroupListDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetNavigationGroupListDelegate;

        private System.Threading.SendOrPostCallback onGetNavigationGroupListCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetFilterListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetFilterListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFilterListCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSearchMatchInChannelWithPagingDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSearchMatchInChannelWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchMatchInChannelWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSearchMatchInCollectionWithPagingDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSearchMatchInCollectionWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchMatchInCollectionWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchMatchInChannelDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountSearchMatchInChannelDelegate;

        private System.Threading.SendOrPostCallback onCountSearchMatchInChannelCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchMatchInCollectionDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountSearchMatchInCollectionDelegate;

        private System.Threading.SendOrPostCallback onCountSearchMatchInCollectionCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountSearchSegmentInChannelDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountSearchSegmentInChannelDelegate;

        private System.Threading.SendOrPostCallback onCountSearchSegmentInChannelCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSearchSegmentInChannelWithPagingDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSearchSegmentInChannelWithPagingDelegate;

        private System.Threading.SendOrPostCallback onSearchSegmentInChannelWithPagingCompletedDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginSearchSegmentInCollectionWithPagingDelegate;

        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndSearchSegmentInCollectionWithPagingDelegate;
        
        private System.Threading.SendOrPostCallback onSearchSegmentInCollectionWithPagingCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneListForDocumentDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSceneListForDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneListForDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetScenesInfoListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetScenesInfoListDelegate;
        
        private System.Threading.SendOrPostCallback onGetScenesInfoListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSceneExtendedInfoDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSceneExtendedInfoDelegate;
        
        private System.Threading.SendOrPostCallback onGetSceneExtendedInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetSegmentListForDocumentDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetSegmentListForDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onGetSegmentListForDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginIncrementViewCountDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndIncrementViewCountDelegate;
        
        private System.Threading.SendOrPostCallback onIncrementViewCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginIncrementSegmentViewCountDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndIncrementSegmentViewCountDelegate;
        
        private System.Threading.SendOrPostCallback onIncrementSegmentViewCountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginAddDocumentToFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndAddDocumentToFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onAddDocumentToFavoriteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginRemoveDocumentFromFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndRemoveDocumentFromFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onRemoveDocumentFromFavoriteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginIsDocumentAlreadyFavoriteDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndIsDocumentAlreadyFavoriteDelegate;
        
        private System.Threading.SendOrPostCallback onIsDocumentAlreadyFavoriteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginCountFavoriteDocumentDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndCountFavoriteDocumentDelegate;
        
        private System.Threading.SendOrPostCallback onCountFavoriteDocumentCompletedDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.BeginOperationDelegate onBeginGetFavoriteDocumentListDelegate;
        
        private System.ServiceModel.ClientBase<WebSessionsModel.NetCore.MobileDeviceService.IMobileDeviceService>.EndOperationDelegate onEndGetFavoriteDocumentListDelegate;
        
        private System.Threading.SendOrPostCallback onGetFavoriteDocumentListCompletedDelegate;
    }
}
#pragma warning restore 1591
