namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetChannelStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetChannelStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.DCPSecurity.Base.ChannelStatus Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.DCPSecurity.Base.ChannelStatus)(this.results[0]));
            }
        }
    }
}
