/*
 * SOAP client for a single upload operation. It sends a job's XML text together with a flag, a
 * numeric job id and login details, and receives a boolean reply. The call can be made
 * synchronously, or started with CallUploadJobAsync, whose completion arrives through a lazily
 * created callback and is raised as CallUploadJobCompleted with typed event args. The endpoint
 * comes from application settings. The Url and UseDefaultCredentials overrides share a flag, so
 * default credentials set automatically for a localhost endpoint on port 1024 or higher are
 * switched off when the URL moves to a non-local address.
 */
namespace IxleTec.UploadJobWebService {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="UploadJobBinding", Namespace="http://uploads.example/webservice")]
    public partial class UploadJob : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Created by the first asynchronous call and reused for every later one.
        /// </summary>
        private System.Threading.SendOrPostCallback CallUploadJobOperationCompleted;
        
        /// <summary>
        /// False only when the constructor enabled default credentials itself; any caller
        /// assignment to UseDefaultCredentials sets it to true.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public UploadJob() {
            this.Url = global::IxleTec.Properties.Settings.Default.JambScan_miravex_net_UploadJob;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event CallUploadJobCompletedEventHandler CallUploadJobCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("http://www.uploads.example/websrv/UploadJobWebService.php/UploadJob", RequestNamespace="http://uploads.example/webservice", ResponseNamespace="http://uploads.example/webservice")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("return")]
        public bool CallUploadJob(string JobXml, bool isMDI, long jobId, string username, string password) {
            // Arguments must stay in parameter order; element 0 of the decoded response is the
            // boolean outcome, and the unboxing cast throws if it is null or not a bool.
            object[] results = this.Invoke("CallUploadJob", new object[] {
                        JobXml,
                        isMDI,
                        jobId,
                        username,
                        password});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void CallUploadJobAsync(string JobXml, bool isMDI, long jobId, string username, string password) {
            this.CallUploadJobAsync(JobXml, isMDI, jobId, username, password, null);
        }
        
        /// <remarks/>
        public void CallUploadJobAsync(string JobXml, bool isMDI, long jobId, string username, string password, object userState) {
            if ((this.CallUploadJobOperationCompleted == null)) {
                this.CallUploadJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCallUploadJobOperationCompleted);
            }
            // Returns immediately; the outcome is delivered later to
            // OnCallUploadJobOperationCompleted, and userState identifies this call for matching
            // or cancelling.
            this.InvokeAsync("CallUploadJob", new object[] {
                        JobXml,
                        isMDI,
                        jobId,
                        username,
                        password}, this.CallUploadJobOperationCompleted, userState);
        }
        
        private void OnCallUploadJobOperationCompleted(object arg) {
            // Without a subscriber, the result and any error are discarded.
            if ((this.CallUploadJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CallUploadJobCompleted(this, new CallUploadJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Cancels only the pending call that was started with this same userState.
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Throws UriFormatException for a relative or malformed string.
            System.Uri wsUri = new System.Uri(url);
            // Only the host name is compared, so a numeric loopback address does not count as
            // local.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallUploadJobCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CallUploadJobCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                // Throws instead of returning a value when the call failed or was cancelled.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void CallUploadJobCompletedEventHandler(object sender, CallUploadJobCompletedEventArgs e);
}
