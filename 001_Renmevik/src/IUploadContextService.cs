using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://uploads.example/2012/03/MediaServerUploadService", ConfigurationName="IUploadContextService")]
public interface IUploadContextService
{
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/CreateUploadContext", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/CreateUploadContextResponse")]
    System.IAsyncResult BeginCreateUploadContext(string credential, string securityMagic, string uploadRequest, System.AsyncCallback callback, object asyncState);
    
    string EndCreateUploadContext(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/AbortUploadContext", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/AbortUploadContextResponse")]
    System.IAsyncResult BeginAbortUploadContext(System.Guid securityToken, string abortOrEndUploadContextRequest, System.AsyncCallback callback, object asyncState);
    
    string EndAbortUploadContext(System.IAsyncResult result);
    
    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/EndUploadContext", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadContextService/EndUploadContextResponse")]
    System.IAsyncResult BeginEndUploadContext(System.Guid securityToken, string abortOrEndUploadContextRequest, System.AsyncCallback callback, object asyncState);
    
    string EndEndUploadContext(System.IAsyncResult result);
}
