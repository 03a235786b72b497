namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetSegmentKeywordListWithIdListFromIdListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetSegmentKeywordListWithIdListFromIdListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Renmevik.LibraryCore.WebServices.KeywordListWithId[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Renmevik.LibraryCore.WebServices.KeywordListWithId[])(this.results[0]));
            }
        }
    }
}
