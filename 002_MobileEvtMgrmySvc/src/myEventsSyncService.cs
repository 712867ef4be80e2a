namespace MobileEvtMgr.mySvc {
    using Microsoft.Synchronization.Data;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ImyEventsSyncContract", Namespace="http://tempuri.org/")]
    public class myEventsSyncService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public myEventsSyncService() {
            // The default endpoint is a fixed address and port, so any caller that needs a
            // different server must assign Url after constructing the proxy, before the first
            // call.
            this.Url = "http://192.168.200.1:8731/myEventsSyncService/";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/ApplyChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncContext ApplyChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, System.Data.DataSet dataSet, Microsoft.Synchronization.Data.SyncSession syncSession) {
            // Argument order and names must match the parameters declared on the service contract,
            // because the wrapped literal style serializes them as child elements of the request
            // in this order.
            object[] results = this.Invoke("ApplyChanges", new object[] {
                        groupMetadata,
                        dataSet,
                        syncSession});
            // The single return value of a wrapped response arrives as the first element of the
            // results array; the cast throws if the server returns some other type.
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplyChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, System.Data.DataSet dataSet, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            // Returns at once; the same client instance then owns the pending request until
            // EndApplyChanges is called with the returned IAsyncResult.
            return this.BeginInvoke("ApplyChanges", new object[] {
                        groupMetadata,
                        dataSet,
                        syncSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public Microsoft.Synchronization.Data.SyncContext EndApplyChanges(System.IAsyncResult asyncResult) {
            // Blocks until the request started by BeginApplyChanges finishes, and rethrows any
            // SOAP or transport error from that request here rather than in the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncContext GetChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, Microsoft.Synchronization.Data.SyncSession syncSession) {
            // Sends no DataSet, unlike ApplyChanges; the changes come back inside the returned
            // SyncContext.
            object[] results = this.Invoke("GetChanges", new object[] {
                        groupMetadata,
                        syncSession});
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            // The callback and state pass through untouched, and the callback may run on a
            // different thread from the caller.
            return this.BeginInvoke("GetChanges", new object[] {
                        groupMetadata,
                        syncSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public Microsoft.Synchronization.Data.SyncContext EndGetChanges(System.IAsyncResult asyncResult) {
            // The IAsyncResult must be the one BeginGetChanges returned on this same client, or
            // EndInvoke cannot match it to its request.
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetSchema", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncSchema GetSchema(string[] tableNames, Microsoft.Synchronization.Data.SyncSession syncSession) {
            // A null or empty tableNames array is still sent as given; what schema comes back then
            // depends on the server.
            object[] results = this.Invoke("GetSchema", new object[] {
                        tableNames,
                        syncSession});
            return ((Microsoft.Synchronization.Data.SyncSchema)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetSchema(string[] tableNames, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            // Pair with EndGetSchema to collect the result or any fault.
            return this.BeginInvoke("GetSchema", new object[] {
                        tableNames,
                        syncSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public Microsoft.Synchronization.Data.SyncSchema EndGetSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncSchema)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetServerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncServerInfo GetServerInfo(Microsoft.Synchronization.Data.SyncSession syncSession) {
            // The session is the only argument; it identifies the sync session to the server.
            object[] results = this.Invoke("GetServerInfo", new object[] {
                        syncSession});
            return ((Microsoft.Synchronization.Data.SyncServerInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetServerInfo(Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            // Pair with EndGetServerInfo to collect the result or any fault.
            return this.BeginInvoke("GetServerInfo", new object[] {
                        syncSession}, callback, asyncState);
        }
        
        /// <remarks/>
        public Microsoft.Synchronization.Data.SyncServerInfo EndGetServerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncServerInfo)(results[0]));
        }
    }
}
