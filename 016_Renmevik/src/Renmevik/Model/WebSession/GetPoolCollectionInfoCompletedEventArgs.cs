namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPoolCollectionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPoolCollectionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.LibraryCore.WebServices.PoolCollectionInfo[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.LibraryCore.WebServices.PoolCollectionInfo[])(this.results[0]));
            }
        }
    }
}
