namespace Renmevik.Model.WebSession {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateSecurityTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CreateSecurityTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(this.results[0]));
            }
        }
    }
}
