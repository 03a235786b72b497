namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateMediaUploadSessionContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CreateMediaUploadSessionContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.Library.Web.CBSUploadContextAck Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.Library.Web.CBSUploadContextAck)(this.results[0]));
            }
        }
    }
}
