using System;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://uploads.example/2012/03/MediaServerUploadService", ConfigurationName="IUploadFileService")]
public interface IUploadFileService {

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/StartFileUpload", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/StartFileUploadResponse")]
    System.IAsyncResult BeginStartFileUpload(System.Guid uploadSecurityToken, string fileUploadRequest, System.AsyncCallback callback, object asyncState);

    string EndStartFileUpload(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/UploadFileDataPacket", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/UploadFileDataPacketResponse")]
    System.IAsyncResult BeginUploadFileDataPacket(System.Guid fileUploadDescId, byte[] data, int packetNbr, System.AsyncCallback callback, object asyncState);

    string EndUploadFileDataPacket(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/EndFileUpload", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/EndFileUploadResponse")]
    System.IAsyncResult BeginEndFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState);

    string EndEndFileUpload(System.IAsyncResult result);

    [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/AbortFileUpload", ReplyAction="http://uploads.example/2012/03/MediaServerUploadService/IUploadFileService/AbortFileUploadResponse")]
    System.IAsyncResult BeginAbortFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState);

    string EndAbortFileUpload(System.IAsyncResult result);
}
