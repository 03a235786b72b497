namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetMySubscriptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetMySubscriptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[])(this.results[0]));
            }
        }
    }
}
