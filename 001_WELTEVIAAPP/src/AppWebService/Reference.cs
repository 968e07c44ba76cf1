#pragma warning disable 1591

namespace WELTEVIA.APP.AppWebService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AppWebServiceSoap", Namespace="http://tempuri.org/")]
    public partial class AppWebService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetSymbolSeqOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewsHeadlinesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConnectionLogWebsiteOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAnnounceStringOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetContactDetailsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AppWebService() {
            this.Url = System.Environment.GetEnvironmentVariable("WELTEVIA_WEB_SERVICE_URL") ?? "https://www.storefront.example/AppWebService.asmx";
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
        public event GetSymbolSeqCompletedEventHandler GetSymbolSeqCompleted;
        
        /// <remarks/>
        public event GetNewsHeadlinesCompletedEventHandler GetNewsHeadlinesCompleted;
        
        /// <remarks/>
        public event ConnectionLogWebsiteCompletedEventHandler ConnectionLogWebsiteCompleted;
        
        /// <remarks/>
        public event GetAnnounceStringCompletedEventHandler GetAnnounceStringCompleted;
        
        /// <remarks/>
        public event GetContactDetailsCompletedEventHandler GetContactDetailsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSymbolSeq", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSymbolSeq() {
            object[] results = this.Invoke("GetSymbolSeq", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetSymbolSeqAsync() {
            this.GetSymbolSeqAsync(null);
        }
        
        /// <remarks/>
        public void GetSymbolSeqAsync(object userState) {
            if ((this.GetSymbolSeqOperationCompleted == null)) {
                this.GetSymbolSeqOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSymbolSeqOperationCompleted);
            }
            this.InvokeAsync("GetSymbolSeq", new object[0], this.GetSymbolSeqOperationCompleted, userState);
        }
        
        private void OnGetSymbolSeqOperationCompleted(object arg) {
            if ((this.GetSymbolSeqCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSymbolSeqCompleted(this, new GetSymbolSeqCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewsHeadlines", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewsHeadlines() {
            object[] results = this.Invoke("GetNewsHeadlines", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetNewsHeadlinesAsync() {
            this.GetNewsHeadlinesAsync(null);
        }
        
        /// <remarks/>
        public void GetNewsHeadlinesAsync(object userState) {
            if ((this.GetNewsHeadlinesOperationCompleted == null)) {
                this.GetNewsHeadlinesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNewsHeadlinesOperationCompleted);
            }
            this.InvokeAsync("GetNewsHeadlines", new object[0], this.GetNewsHeadlinesOperationCompleted, userState);
        }
        
        private void OnGetNewsHeadlinesOperationCompleted(object arg) {
            if ((this.GetNewsHeadlinesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNewsHeadlinesCompleted(this, new GetNewsHeadlinesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ConnectionLogWebsite", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConnectionLogWebsite(string sDeviceInfo) {
            this.Invoke("ConnectionLogWebsite", new object[] {
                        sDeviceInfo});
        }
        
        /// <remarks/>
        public void ConnectionLogWebsiteAsync(string sDeviceInfo) {
            this.ConnectionLogWebsiteAsync(sDeviceInfo, null);
        }
        
        /// <remarks/>
        public void ConnectionLogWebsiteAsync(string sDeviceInfo, object userState) {
            if ((this.ConnectionLogWebsiteOperationCompleted == null)) {
                this.ConnectionLogWebsiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConnectionLogWebsiteOperationCompleted);
            }
            this.InvokeAsync("ConnectionLogWebsite", new object[] {
                        sDeviceInfo}, this.ConnectionLogWebsiteOperationCompleted, userState);
        }
        
        private void OnConnectionLogWebsiteOperationCompleted(object arg) {
            if ((this.ConnectionLogWebsiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConnectionLogWebsiteCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAnnounceString", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAnnounceString() {
            object[] results = this.Invoke("GetAnnounceString", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAnnounceStringAsync() {
            this.GetAnnounceStringAsync(null);
        }
        
        /// <remarks/>
        public void GetAnnounceStringAsync(object userState) {
            if ((this.GetAnnounceStringOperationCompleted == null)) {
                this.GetAnnounceStringOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAnnounceStringOperationCompleted);
            }
            this.InvokeAsync("GetAnnounceString", new object[0], this.GetAnnounceStringOperationCompleted, userState);
        }
        
        private void OnGetAnnounceStringOperationCompleted(object arg) {
            if ((this.GetAnnounceStringCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAnnounceStringCompleted(this, new GetAnnounceStringCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetContactDetails", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetContactDetails() {
            object[] results = this.Invoke("GetContactDetails", new object[0]);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetContactDetailsAsync() {
            this.GetContactDetailsAsync(null);
        }
        
        /// <remarks/>
        public void GetContactDetailsAsync(object userState) {
            if ((this.GetContactDetailsOperationCompleted == null)) {
                this.GetContactDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetContactDetailsOperationCompleted);
            }
            this.InvokeAsync("GetContactDetails", new object[0], this.GetContactDetailsOperationCompleted, userState);
        }
        
        private void OnGetContactDetailsOperationCompleted(object arg) {
            if ((this.GetContactDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetContactDetailsCompleted(this, new GetContactDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSymbolSeqCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSymbolSeqCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNewsHeadlinesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetNewsHeadlinesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAnnounceStringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAnnounceStringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetContactDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetContactDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
