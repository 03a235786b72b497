namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSegmentExtendedInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSegmentExtendedInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.Library.Base.MDSegmentExtended Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.Library.Base.MDSegmentExtended)(this.results[0]));
            }
        }
    }
}
