namespace Renmevik.BackgroundTransferService.NetCore.Android {
    using System;
    using System.Net;
    using System.Diagnostics;
    using System.Net.Security;
    using System.ServiceModel;

    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileServiceClient : System.ServiceModel.ClientBase<IUploadFileService>, IUploadFileService {
        
        private BeginOperationDelegate onBeginStartFileUploadDelegate;
        
        private EndOperationDelegate onEndStartFileUploadDelegate;
        
        private System.Threading.SendOrPostCallback onStartFileUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginUploadFileDataPacketDelegate;
        
        private EndOperationDelegate onEndUploadFileDataPacketDelegate;
        
        private System.Threading.SendOrPostCallback onUploadFileDataPacketCompletedDelegate;
        
        private BeginOperationDelegate onBeginEndFileUploadDelegate;
        
        private EndOperationDelegate onEndEndFileUploadDelegate;
        
        private System.Threading.SendOrPostCallback onEndFileUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginAbortFileUploadDelegate;
        
        private EndOperationDelegate onEndAbortFileUploadDelegate;
        
        private System.Threading.SendOrPostCallback onAbortFileUploadCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public UploadFileServiceClient() {
        }
        
        public UploadFileServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an " +
                            "HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<StartFileUploadCompletedEventArgs> StartFileUploadCompleted;
        
        public event System.EventHandler<UploadFileDataPacketCompletedEventArgs> UploadFileDataPacketCompleted;
        
        public event System.EventHandler<EndFileUploadCompletedEventArgs> EndFileUploadCompleted;
        
        public event System.EventHandler<AbortFileUploadCompletedEventArgs> AbortFileUploadCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IUploadFileService.BeginStartFileUpload(System.Guid uploadSecurityToken, string fileUploadRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStartFileUpload(uploadSecurityToken, fileUploadRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IUploadFileService.EndStartFileUpload(System.IAsyncResult result) {
            return base.Channel.EndStartFileUpload(result);
        }
        
        private System.IAsyncResult OnBeginStartFileUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid uploadSecurityToken = ((System.Guid)(inValues[0]));
            string fileUploadRequest = ((string)(inValues[1]));
            return ((IUploadFileService)(this)).BeginStartFileUpload(uploadSecurityToken, fileUploadRequest, callback, asyncState);
        }
        
        private object[] OnEndStartFileUpload(System.IAsyncResult result) {
            string retVal = ((IUploadFileService)(this)).EndStartFileUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStartFileUploadCompleted(object state) {
            if ((this.StartFileUploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.StartFileUploadCompleted(this, new StartFileUploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void StartFileUploadAsync(System.Guid uploadSecurityToken, string fileUploadRequest) {
            this.StartFileUploadAsync(uploadSecurityToken, fileUploadRequest, null);
        }
        
        public void StartFileUploadAsync(System.Guid uploadSecurityToken, string fileUploadRequest, object userState) {
            if ((this.onBeginStartFileUploadDelegate == null)) {
                this.onBeginStartFileUploadDelegate = new BeginOperationDelegate(this.OnBeginStartFileUpload);
            }
            if ((this.onEndStartFileUploadDelegate == null)) {
                this.onEndStartFileUploadDelegate = new EndOperationDelegate(this.OnEndStartFileUpload);
            }
            if ((this.onStartFileUploadCompletedDelegate == null)) {
                this.onStartFileUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStartFileUploadCompleted);
            }
            base.InvokeAsync(this.onBeginStartFileUploadDelegate, new object[] {
                        uploadSecurityToken,
                        fileUploadRequest}, this.onEndStartFileUploadDelegate, this.onStartFileUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IUploadFileService.BeginUploadFileDataPacket(System.Guid fileUploadDescId, byte[] data, int packetNbr, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadFileDataPacket(fileUploadDescId, data, packetNbr, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IUploadFileService.EndUploadFileDataPacket(System.IAsyncResult result) {
            return base.Channel.EndUploadFileDataPacket(result);
        }
        
        private System.IAsyncResult OnBeginUploadFileDataPacket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fileUploadDescId = ((System.Guid)(inValues[0]));
            byte[] data = ((byte[])(inValues[1]));
            int packetNbr = ((int)(inValues[2]));
            return ((IUploadFileService)(this)).BeginUploadFileDataPacket(fileUploadDescId, data, packetNbr, callback, asyncState);
        }
        
        private object[] OnEndUploadFileDataPacket(System.IAsyncResult result) {
            string retVal = ((IUploadFileService)(this)).EndUploadFileDataPacket(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadFileDataPacketCompleted(object state) {
            if ((this.UploadFileDataPacketCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UploadFileDataPacketCompleted(this, new UploadFileDataPacketCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadFileDataPacketAsync(System.Guid fileUploadDescId, byte[] data, int packetNbr) {
            this.UploadFileDataPacketAsync(fileUploadDescId, data, packetNbr, null);
        }
        
        public void UploadFileDataPacketAsync(System.Guid fileUploadDescId, byte[] data, int packetNbr, object userState) {
            if ((this.onBeginUploadFileDataPacketDelegate == null)) {
                this.onBeginUploadFileDataPacketDelegate = new BeginOperationDelegate(this.OnBeginUploadFileDataPacket);
            }
            if ((this.onEndUploadFileDataPacketDelegate == null)) {
                this.onEndUploadFileDataPacketDelegate = new EndOperationDelegate(this.OnEndUploadFileDataPacket);
            }
            if ((this.onUploadFileDataPacketCompletedDelegate == null)) {
                this.onUploadFileDataPacketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadFileDataPacketCompleted);
            }
            base.InvokeAsync(this.onBeginUploadFileDataPacketDelegate, new object[] {
                        fileUploadDescId,
                        data,
                        packetNbr}, this.onEndUploadFileDataPacketDelegate, this.onUploadFileDataPacketCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IUploadFileService.BeginEndFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginEndFileUpload(fileUploadDescId, uploadEndOrAbortRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IUploadFileService.EndEndFileUpload(System.IAsyncResult result) {
            return base.Channel.EndEndFileUpload(result);
        }
        
        private System.IAsyncResult OnBeginEndFileUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fileUploadDescId = ((System.Guid)(inValues[0]));
            string uploadEndOrAbortRequest = ((string)(inValues[1]));
            return ((IUploadFileService)(this)).BeginEndFileUpload(fileUploadDescId, uploadEndOrAbortRequest, callback, asyncState);
        }
        
        private object[] OnEndEndFileUpload(System.IAsyncResult result) {
            string retVal = ((IUploadFileService)(this)).EndEndFileUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnEndFileUploadCompleted(object state) {
            if ((this.EndFileUploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.EndFileUploadCompleted(this, new EndFileUploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void EndFileUploadAsync(System.Guid fileUploadDescId, string uploadEndOrAbortRequest) {
            this.EndFileUploadAsync(fileUploadDescId, uploadEndOrAbortRequest, null);
        }
        
        public void EndFileUploadAsync(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, object userState) {
            if ((this.onBeginEndFileUploadDelegate == null)) {
                this.onBeginEndFileUploadDelegate = new BeginOperationDelegate(this.OnBeginEndFileUpload);
            }
            if ((this.onEndEndFileUploadDelegate == null)) {
                this.onEndEndFileUploadDelegate = new EndOperationDelegate(this.OnEndEndFileUpload);
            }
            if ((this.onEndFileUploadCompletedDelegate == null)) {
                this.onEndFileUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnEndFileUploadCompleted);
            }
            base.InvokeAsync(this.onBeginEndFileUploadDelegate, new object[] {
                        fileUploadDescId,
                        uploadEndOrAbortRequest}, this.onEndEndFileUploadDelegate, this.onEndFileUploadCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IUploadFileService.BeginAbortFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAbortFileUpload(fileUploadDescId, uploadEndOrAbortRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string IUploadFileService.EndAbortFileUpload(System.IAsyncResult result) {
            return base.Channel.EndAbortFileUpload(result);
        }
        
        private System.IAsyncResult OnBeginAbortFileUpload(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid fileUploadDescId = ((System.Guid)(inValues[0]));
            string uploadEndOrAbortRequest = ((string)(inValues[1]));
            return ((IUploadFileService)(this)).BeginAbortFileUpload(fileUploadDescId, uploadEndOrAbortRequest, callback, asyncState);
        }
        
        private object[] OnEndAbortFileUpload(System.IAsyncResult result) {
            string retVal = ((IUploadFileService)(this)).EndAbortFileUpload(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAbortFileUploadCompleted(object state) {
            if ((this.AbortFileUploadCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AbortFileUploadCompleted(this, new AbortFileUploadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AbortFileUploadAsync(System.Guid fileUploadDescId, string uploadEndOrAbortRequest) {
            this.AbortFileUploadAsync(fileUploadDescId, uploadEndOrAbortRequest, null);
        }
        
        public void AbortFileUploadAsync(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, object userState) {
            if ((this.onBeginAbortFileUploadDelegate == null)) {
                this.onBeginAbortFileUploadDelegate = new BeginOperationDelegate(this.OnBeginAbortFileUpload);
            }
            if ((this.onEndAbortFileUploadDelegate == null)) {
                this.onEndAbortFileUploadDelegate = new EndOperationDelegate(this.OnEndAbortFileUpload);
            }
            if ((this.onAbortFileUploadCompletedDelegate == null)) {
                this.onAbortFileUploadCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAbortFileUploadCompleted);
            }
            base.InvokeAsync(this.onBeginAbortFileUploadDelegate, new object[] {
                        fileUploadDescId,
                        uploadEndOrAbortRequest}, this.onEndAbortFileUploadDelegate, this.onAbortFileUploadCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IUploadFileService CreateChannel() {
            return new UploadFileServiceClientChannel(this);
        }
        
        private class UploadFileServiceClientChannel : ChannelBase<IUploadFileService>, IUploadFileService {
            
            public UploadFileServiceClientChannel(System.ServiceModel.ClientBase<IUploadFileService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginStartFileUpload(System.Guid uploadSecurityToken, string fileUploadRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = uploadSecurityToken;
                _args[1] = fileUploadRequest;
                System.IAsyncResult _result = base.BeginInvoke("StartFileUpload", _args, callback, asyncState);
                return _result;
            }
            
            public string EndStartFileUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("StartFileUpload", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginUploadFileDataPacket(System.Guid fileUploadDescId, byte[] data, int packetNbr, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = fileUploadDescId;
                _args[1] = data;
                _args[2] = packetNbr;
                System.IAsyncResult _result = base.BeginInvoke("UploadFileDataPacket", _args, callback, asyncState);
                return _result;
            }
            
            public string EndUploadFileDataPacket(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("UploadFileDataPacket", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginEndFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = fileUploadDescId;
                _args[1] = uploadEndOrAbortRequest;
                System.IAsyncResult _result = base.BeginInvoke("EndFileUpload", _args, callback, asyncState);
                return _result;
            }
            
            public string EndEndFileUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("EndFileUpload", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAbortFileUpload(System.Guid fileUploadDescId, string uploadEndOrAbortRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = fileUploadDescId;
                _args[1] = uploadEndOrAbortRequest;
                System.IAsyncResult _result = base.BeginInvoke("AbortFileUpload", _args, callback, asyncState);
                return _result;
            }
            
            public string EndAbortFileUpload(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("AbortFileUpload", _args, result)));
                return _result;
            }
        }
    }
}
