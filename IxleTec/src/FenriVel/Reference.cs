/*
 * SOAP client for a user web service with two RPC operations. Each operation can be called
 * synchronously through Invoke, or started through InvokeAsync with a completion event. The
 * endpoint comes from application settings at construction. The Url and UseDefaultCredentials
 * overrides share the useDefaultCredentialsSetExplicitly flag, so default credentials that were
 * switched on automatically for a localhost endpoint are dropped again when the URL moves
 * elsewhere. Asynchronous completions pass through a lazily created SendOrPostCallback into a
 * private handler, which wraps the raw results in a typed event-args object whose Result property
 * rethrows any error or cancellation.
 */
namespace IxleTec.FenriVel {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="WebServiceManagerBinding", Namespace="http://users.example/webservices/soap")]
    public partial class WebServiceManagerService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for asynchronous GetUserInfo calls; it is created by the first
        /// GetUserInfoAsync call and reused by every later one.
        /// </summary>
        private System.Threading.SendOrPostCallback GetUserInfoOperationCompleted;
        
        /// <summary>
        /// Completion callback for HelloWorldAsync, created on first use and then reused in the
        /// same way.
        /// </summary>
        private System.Threading.SendOrPostCallback HelloWorldOperationCompleted;
        
        /// <summary>
        /// True once a caller has assigned UseDefaultCredentials through the property, or when the
        /// endpoint was remote at construction; false only when the constructor turned credentials
        /// on by itself for a local endpoint, which is the one case the Url setter may undo.
        /// </summary>
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceManagerService() {
            // Goes through the overriding Url setter below; the endpoint string is read from
            // application settings.
            this.Url = global::IxleTec.Properties.Settings.Default.IxleTec_FenriVel_WebServiceManagerService;
            // A localhost endpoint on port 1024 or higher gets default credentials automatically.
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                // For a remote endpoint the credential setting counts as explicit, so later URL
                // changes never alter it.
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
                    // Written through base so the explicit flag stays false.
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
                // Any caller assignment, even of the current value, marks the setting as explicit
                // and stops the Url setter from changing it afterwards.
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetUserInfoCompletedEventHandler GetUserInfoCompleted;
        
        /// <remarks/>
        public event HelloWorldCompletedEventHandler HelloWorldCompleted;
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("http://users.example/webservices/soap#GetUserInfo", RequestNamespace="http://users.example/webservices/soap", ResponseNamespace="http://users.example/webservices/soap")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("return")]
        public object[] GetUserInfo(string userName, string password) {
            // Arguments are sent in parameter order; Invoke returns the decoded response parts,
            // and element 0 holds the return value, which is itself an object array.
            object[] results = this.Invoke("GetUserInfo", new object[] {
                        userName,
                        password});
            return ((object[])(results[0]));
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string userName, string password) {
            this.GetUserInfoAsync(userName, password, null);
        }
        
        /// <remarks/>
        public void GetUserInfoAsync(string userName, string password, object userState) {
            if ((this.GetUserInfoOperationCompleted == null)) {
                this.GetUserInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInfoOperationCompleted);
            }
            // Returns at once; the outcome arrives through OnGetUserInfoOperationCompleted, and
            // userState lets the caller match a completion to its request or cancel it through
            // CancelAsync.
            this.InvokeAsync("GetUserInfo", new object[] {
                        userName,
                        password}, this.GetUserInfoOperationCompleted, userState);
        }
        
        private void OnGetUserInfoOperationCompleted(object arg) {
            // With no subscriber, the completion and any error it carries are dropped without
            // notice.
            if ((this.GetUserInfoCompleted != null)) {
                // The callback argument is the InvokeCompletedEventArgs that InvokeAsync produced
                // for this call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [global::System.Web.Services.Protocols.SoapRpcMethodAttribute("http://users.example/webservices/soap#HelloWorld", RequestNamespace="http://users.example/webservices/soap", ResponseNamespace="http://users.example/webservices/soap")]
        [return: global::System.Xml.Serialization.SoapElementAttribute("return")]
        public string HelloWorld() {
            // HelloWorld takes no parameters, so an empty argument array is sent; element 0 of the
            // response is the returned string.
            object[] results = this.Invoke("HelloWorld", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void HelloWorldAsync() {
            this.HelloWorldAsync(null);
        }
        
        /// <remarks/>
        public void HelloWorldAsync(object userState) {
            if ((this.HelloWorldOperationCompleted == null)) {
                this.HelloWorldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnHelloWorldOperationCompleted);
            }
            // Same pattern as GetUserInfoAsync: the call returns immediately and completion goes
            // to OnHelloWorldOperationCompleted.
            this.InvokeAsync("HelloWorld", new object[0], this.HelloWorldOperationCompleted, userState);
        }
        
        private void OnHelloWorldOperationCompleted(object arg) {
            if ((this.HelloWorldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.HelloWorldCompleted(this, new HelloWorldCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            // Cancels the pending asynchronous call that was started with this same userState
            // object.
            base.CancelAsync(userState);
        }
        
        /// <summary>
        /// Returns true only for an absolute URL whose host is localhost, in any letter case, with
        /// a port of 1024 or higher; a null or empty string gives false.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // A relative or malformed URL makes the Uri constructor throw UriFormatException,
            // which reaches the caller.
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public object[] Result {
            get {
                // Throws if the call failed or was cancelled: AsyncCompletedEventArgs wraps Error
                // in a TargetInvocationException and throws InvalidOperationException on
                // cancellation, so a value is returned only for a successful call.
                this.RaiseExceptionIfNecessary();
                // Element 0 of the response is the array the service returned.
                return ((object[])(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1586.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                // Element 0 of the response is the returned string; the cast throws if the service
                // sent another type.
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void GetUserInfoCompletedEventHandler(object sender, GetUserInfoCompletedEventArgs e);
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    public delegate void HelloWorldCompletedEventHandler(object sender, HelloWorldCompletedEventArgs e);
}
