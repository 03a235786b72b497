namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RevokeActivationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RevokeActivationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.DCPSecurity.Base.RevokeActivationResult Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.DCPSecurity.Base.RevokeActivationResult)(this.results[0]));
            }
        }
    }
}
