#pragma warning disable 1591
namespace Renmevik.Model.WebSession {

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class MobileDeviceServiceClient : System.ServiceModel.ClientBase<IMobileDeviceService>, IMobileDeviceService {
    
    public void GetCollectionInfoAsync(long collectionId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetCollectionInfoDelegate == null)) {
            this.onBeginGetCollectionInfoDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetCollectionInfo);
        }
        if ((this.onEndGetCollectionInfoDelegate == null)) {
            this.onEndGetCollectionInfoDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetCollectionInfo);
        }
        if ((this.onGetCollectionInfoCompletedDelegate == null)) {
            this.onGetCollectionInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCollectionInfoCompleted);
        }
        base.InvokeAsync(this.onBeginGetCollectionInfoDelegate, new object[] {
                    collectionId,
                    securityToken}, this.onEndGetCollectionInfoDelegate, this.onGetCollectionInfoCompletedDelegate, userState);
    }
    
    public Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdList(long matchId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.GetSegmentKeywordListWithIdList(matchId, excludeCommentSegmentType, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetSegmentKeywordListWithIdList(long matchId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetSegmentKeywordListWithIdList(matchId, excludeCommentSegmentType, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdList(System.IAsyncResult result) {
        return base.Channel.EndGetSegmentKeywordListWithIdList(result);
    }
    
    private System.IAsyncResult OnBeginGetSegmentKeywordListWithIdList(object[] inValues, System.AsyncCallback callback, object asyncState) {
        long matchId = ((long)(inValues[0]));
        bool excludeCommentSegmentType = ((bool)(inValues[1]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
        return this.BeginGetSegmentKeywordListWithIdList(matchId, excludeCommentSegmentType, securityToken, callback, asyncState);
    }
    
    private object[] OnEndGetSegmentKeywordListWithIdList(System.IAsyncResult result) {
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] retVal = this.EndGetSegmentKeywordListWithIdList(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetSegmentKeywordListWithIdListCompleted(object state) {
        if ((this.GetSegmentKeywordListWithIdListCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetSegmentKeywordListWithIdListCompleted(this, new GetSegmentKeywordListWithIdListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetSegmentKeywordListWithIdListAsync(long matchId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.GetSegmentKeywordListWithIdListAsync(matchId, excludeCommentSegmentType, securityToken, null);
    }
    
    public void GetSegmentKeywordListWithIdListAsync(long matchId, bool excludeCommentSegmentType, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetSegmentKeywordListWithIdListDelegate == null)) {
            this.onBeginGetSegmentKeywordListWithIdListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetSegmentKeywordListWithIdList);
        }
        if ((this.onEndGetSegmentKeywordListWithIdListDelegate == null)) {
            this.onEndGetSegmentKeywordListWithIdListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetSegmentKeywordListWithIdList);
        }
        if ((this.onGetSegmentKeywordListWithIdListCompletedDelegate == null)) {
            this.onGetSegmentKeywordListWithIdListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSegmentKeywordListWithIdListCompleted);
        }
        base.InvokeAsync(this.onBeginGetSegmentKeywordListWithIdListDelegate, new object[] {
                    matchId,
                    excludeCommentSegmentType,
                    securityToken}, this.onEndGetSegmentKeywordListWithIdListDelegate, this.onGetSegmentKeywordListWithIdListCompletedDelegate, userState);
    }
    
    public Renmevik.LibraryCore.WebServices.KeywordListWithId[] GetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.GetSegmentKeywordListWithIdListFromIdList(segmentIdList, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetSegmentKeywordListWithIdListFromIdList(segmentIdList, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.LibraryCore.WebServices.KeywordListWithId[] EndGetSegmentKeywordListWithIdListFromIdList(System.IAsyncResult result) {
        return base.Channel.EndGetSegmentKeywordListWithIdListFromIdList(result);
    }
    
    private System.IAsyncResult OnBeginGetSegmentKeywordListWithIdListFromIdList(object[] inValues, System.AsyncCallback callback, object asyncState) {
        long[] segmentIdList = ((long[])(inValues[0]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
        return this.BeginGetSegmentKeywordListWithIdListFromIdList(segmentIdList, securityToken, callback, asyncState);
    }
    
    private object[] OnEndGetSegmentKeywordListWithIdListFromIdList(System.IAsyncResult result) {
        Renmevik.LibraryCore.WebServices.KeywordListWithId[] retVal = this.EndGetSegmentKeywordListWithIdListFromIdList(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetSegmentKeywordListWithIdListFromIdListCompleted(object state) {
        if ((this.GetSegmentKeywordListWithIdListFromIdListCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetSegmentKeywordListWithIdListFromIdListCompleted(this, new GetSegmentKeywordListWithIdListFromIdListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetSegmentKeywordListWithIdListFromIdListAsync(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.GetSegmentKeywordListWithIdListFromIdListAsync(segmentIdList, securityToken, null);
    }
    
    public void GetSegmentKeywordListWithIdListFromIdListAsync(long[] segmentIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetSegmentKeywordListWithIdListFromIdListDelegate == null)) {
            this.onBeginGetSegmentKeywordListWithIdListFromIdListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetSegmentKeywordListWithIdListFromIdList);
        }
        if ((this.onEndGetSegmentKeywordListWithIdListFromIdListDelegate == null)) {
            this.onEndGetSegmentKeywordListWithIdListFromIdListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetSegmentKeywordListWithIdListFromIdList);
        }
        if ((this.onGetSegmentKeywordListWithIdListFromIdListCompletedDelegate == null)) {
            this.onGetSegmentKeywordListWithIdListFromIdListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSegmentKeywordListWithIdListFromIdListCompleted);
        }
        base.InvokeAsync(this.onBeginGetSegmentKeywordListWithIdListFromIdListDelegate, new object[] {
                    segmentIdList,
                    securityToken}, this.onEndGetSegmentKeywordListWithIdListFromIdListDelegate, this.onGetSegmentKeywordListWithIdListFromIdListCompletedDelegate, userState);
    }
    
    public Renmevik.LibraryCore.WebServices.UploaderSettings GetUploaderSettings(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.GetUploaderSettings(contentPoolId, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetUploaderSettings(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetUploaderSettings(contentPoolId, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.LibraryCore.WebServices.UploaderSettings EndGetUploaderSettings(System.IAsyncResult result) {
        return base.Channel.EndGetUploaderSettings(result);
    }
    
    private System.IAsyncResult OnBeginGetUploaderSettings(object[] inValues, System.AsyncCallback callback, object asyncState) {
        long contentPoolId = ((long)(inValues[0]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
        return this.BeginGetUploaderSettings(contentPoolId, securityToken, callback, asyncState);
    }
    
    private object[] OnEndGetUploaderSettings(System.IAsyncResult result) {
        Renmevik.LibraryCore.WebServices.UploaderSettings retVal = this.EndGetUploaderSettings(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetUploaderSettingsCompleted(object state) {
        if ((this.GetUploaderSettingsCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetUploaderSettingsCompleted(this, new GetUploaderSettingsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetUploaderSettingsAsync(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.GetUploaderSettingsAsync(contentPoolId, securityToken, null);
    }
    
    public void GetUploaderSettingsAsync(long contentPoolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetUploaderSettingsDelegate == null)) {
            this.onBeginGetUploaderSettingsDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetUploaderSettings);
        }
        if ((this.onEndGetUploaderSettingsDelegate == null)) {
            this.onEndGetUploaderSettingsDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetUploaderSettings);
        }
        if ((this.onGetUploaderSettingsCompletedDelegate == null)) {
            this.onGetUploaderSettingsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUploaderSettingsCompleted);
        }
        base.InvokeAsync(this.onBeginGetUploaderSettingsDelegate, new object[] {
                    contentPoolId,
                    securityToken}, this.onEndGetUploaderSettingsDelegate, this.onGetUploaderSettingsCompletedDelegate, userState);
    }
    
    public Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo GetKeywordTemplateForPool(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
        return base.Channel.GetKeywordTemplateForPool(poolId, token);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetKeywordTemplateForPool(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetKeywordTemplateForPool(poolId, token, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo EndGetKeywordTemplateForPool(System.IAsyncResult result) {
        return base.Channel.EndGetKeywordTemplateForPool(result);
    }
    
    private System.IAsyncResult OnBeginGetKeywordTemplateForPool(object[] inValues, System.AsyncCallback callback, object asyncState) {
        long poolId = ((long)(inValues[0]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
        return this.BeginGetKeywordTemplateForPool(poolId, token, callback, asyncState);
    }
    
    private object[] OnEndGetKeywordTemplateForPool(System.IAsyncResult result) {
        Renmevik.LibraryCore.WebServices.KeywordTemplatesUploaderInfo retVal = this.EndGetKeywordTemplateForPool(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetKeywordTemplateForPoolCompleted(object state) {
        if ((this.GetKeywordTemplateForPoolCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetKeywordTemplateForPoolCompleted(this, new GetKeywordTemplateForPoolCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetKeywordTemplateForPoolAsync(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token) {
        this.GetKeywordTemplateForPoolAsync(poolId, token, null);
    }
    
    public void GetKeywordTemplateForPoolAsync(long poolId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken token, object userState) {
        if ((this.onBeginGetKeywordTemplateForPoolDelegate == null)) {
            this.onBeginGetKeywordTemplateForPoolDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetKeywordTemplateForPool);
        }
        if ((this.onEndGetKeywordTemplateForPoolDelegate == null)) {
            this.onEndGetKeywordTemplateForPoolDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetKeywordTemplateForPool);
        }
        if ((this.onGetKeywordTemplateForPoolCompletedDelegate == null)) {
            this.onGetKeywordTemplateForPoolCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetKeywordTemplateForPoolCompleted);
        }
        base.InvokeAsync(this.onBeginGetKeywordTemplateForPoolDelegate, new object[] {
                    poolId,
                    token}, this.onEndGetKeywordTemplateForPoolDelegate, this.onGetKeywordTemplateForPoolCompletedDelegate, userState);
    }
    
    public Renmevik.DCPSecurity.Base.ChannelUploadStatus GetChannelUploadStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.GetChannelUploadStatus(channelId, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetChannelUploadStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetChannelUploadStatus(channelId, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.DCPSecurity.Base.ChannelUploadStatus EndGetChannelUploadStatus(System.IAsyncResult result) {
        return base.Channel.EndGetChannelUploadStatus(result);
    }
    
    private System.IAsyncResult OnBeginGetChannelUploadStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
        long channelId = ((long)(inValues[0]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
        return this.BeginGetChannelUploadStatus(channelId, securityToken, callback, asyncState);
    }
    
    private object[] OnEndGetChannelUploadStatus(System.IAsyncResult result) {
        Renmevik.DCPSecurity.Base.ChannelUploadStatus retVal = this.EndGetChannelUploadStatus(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetChannelUploadStatusCompleted(object state) {
        if ((this.GetChannelUploadStatusCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetChannelUploadStatusCompleted(this, new GetChannelUploadStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetChannelUploadStatusAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.GetChannelUploadStatusAsync(channelId, securityToken, null);
    }
    
    public void GetChannelUploadStatusAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetChannelUploadStatusDelegate == null)) {
            this.onBeginGetChannelUploadStatusDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetChannelUploadStatus);
        }
        if ((this.onEndGetChannelUploadStatusDelegate == null)) {
            this.onEndGetChannelUploadStatusDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetChannelUploadStatus);
        }
        if ((this.onGetChannelUploadStatusCompletedDelegate == null)) {
            this.onGetChannelUploadStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetChannelUploadStatusCompleted);
        }
        base.InvokeAsync(this.onBeginGetChannelUploadStatusDelegate, new object[] {
                    channelId,
                    securityToken}, this.onEndGetChannelUploadStatusDelegate, this.onGetChannelUploadStatusCompletedDelegate, userState);
    }
    
    public int CountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.CountGetContentPoolInfoList(serviceKind, selector, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginCountGetContentPoolInfoList(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCountGetContentPoolInfoList(serviceKind, selector, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public int EndCountGetContentPoolInfoList(System.IAsyncResult result) {
        return base.Channel.EndCountGetContentPoolInfoList(result);
    }
    
    private System.IAsyncResult OnBeginCountGetContentPoolInfoList(object[] inValues, System.AsyncCallback callback, object asyncState) {
        www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind = ((www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum)(inValues[0]));
        int selector = ((int)(inValues[1]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[2]));
        return this.BeginCountGetContentPoolInfoList(serviceKind, selector, securityToken, callback, asyncState);
    }
    
    private object[] OnEndCountGetContentPoolInfoList(System.IAsyncResult result) {
        int retVal = this.EndCountGetContentPoolInfoList(result);
        return new object[] {
                retVal};
    }
    
    private void OnCountGetContentPoolInfoListCompleted(object state) {
        if ((this.CountGetContentPoolInfoListCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.CountGetContentPoolInfoListCompleted(this, new CountGetContentPoolInfoListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void CountGetContentPoolInfoListAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.CountGetContentPoolInfoListAsync(serviceKind, selector, securityToken, null);
    }
    
    public void CountGetContentPoolInfoListAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginCountGetContentPoolInfoListDelegate == null)) {
            this.onBeginCountGetContentPoolInfoListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginCountGetContentPoolInfoList);
        }
        if ((this.onEndCountGetContentPoolInfoListDelegate == null)) {
            this.onEndCountGetContentPoolInfoListDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndCountGetContentPoolInfoList);
        }
        if ((this.onCountGetContentPoolInfoListCompletedDelegate == null)) {
            this.onCountGetContentPoolInfoListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCountGetContentPoolInfoListCompleted);
        }
        base.InvokeAsync(this.onBeginCountGetContentPoolInfoListDelegate, new object[] {
                    serviceKind,
                    selector,
                    securityToken}, this.onEndCountGetContentPoolInfoListDelegate, this.onCountGetContentPoolInfoListCompletedDelegate, userState);
    }
    
    public Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] GetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.GetContentPoolInfoListWithPaging(serviceKind, startIndex, endIndex, selector, securityToken);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public System.IAsyncResult BeginGetContentPoolInfoListWithPaging(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetContentPoolInfoListWithPaging(serviceKind, startIndex, endIndex, selector, securityToken, callback, asyncState);
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] EndGetContentPoolInfoListWithPaging(System.IAsyncResult result) {
        return base.Channel.EndGetContentPoolInfoListWithPaging(result);
    }
    
    private System.IAsyncResult OnBeginGetContentPoolInfoListWithPaging(object[] inValues, System.AsyncCallback callback, object asyncState) {
        www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind = ((www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum)(inValues[0]));
        int startIndex = ((int)(inValues[1]));
        int endIndex = ((int)(inValues[2]));
        int selector = ((int)(inValues[3]));
        schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[4]));
        return this.BeginGetContentPoolInfoListWithPaging(serviceKind, startIndex, endIndex, selector, securityToken, callback, asyncState);
    }
    
    private object[] OnEndGetContentPoolInfoListWithPaging(System.IAsyncResult result) {
        Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] retVal = this.EndGetContentPoolInfoListWithPaging(result);
        return new object[] {
                retVal};
    }
    
    private void OnGetContentPoolInfoListWithPagingCompleted(object state) {
        if ((this.GetContentPoolInfoListWithPagingCompleted != null)) {
            System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMobileDeviceService>.InvokeAsyncCompletedEventArgs)(state));
            this.GetContentPoolInfoListWithPagingCompleted(this, new GetContentPoolInfoListWithPagingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetContentPoolInfoListWithPagingAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        this.GetContentPoolInfoListWithPagingAsync(serviceKind, startIndex, endIndex, selector, securityToken, null);
    }
    
    public void GetContentPoolInfoListWithPagingAsync(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, int startIndex, int endIndex, int selector, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState) {
        if ((this.onBeginGetContentPoolInfoListWithPagingDelegate == null)) {
            this.onBeginGetContentPoolInfoListWithPagingDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.BeginOperationDelegate(this.OnBeginGetContentPoolInfoListWithPaging);
        }
        if ((this.onEndGetContentPoolInfoListWithPagingDelegate == null)) {
            this.onEndGetContentPoolInfoListWithPagingDelegate = new System.ServiceModel.ClientBase<IMobileDeviceService>.EndOperationDelegate(this.OnEndGetContentPoolInfoListWithPaging);
        }
        if ((this.onGetContentPoolInfoListWithPagingCompletedDelegate == null)) {
            this.onGetContentPoolInfoListWithPagingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetContentPoolInfoListWithPagingCompleted);
        }
        base.InvokeAsync(this.onBeginGetContentPoolInfoListWithPagingDelegate, new object[] {
                    serviceKind,
                    startIndex,
                    endIndex,
                    selector,
                    securityToken}, this.onEndGetContentPoolInfoListWithPagingDelegate, this.onGetContentPoolInfoListWithPagingCompletedDelegate, userState);
    }
    
    public int CountGetPoolCollectionInfo(www.renmevik.com._2007._12.MobileDeviceService.GetPoolCollectionServiceKindEnum serviceKind, long[] poolIdList, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken) {
        return base.Channel.CountGetPoolCollectionInfo(serviceKind, poolIdList, securityToken);
    }
}
}
