/*
 * Exposes a remote synchronization service as a client class: each of its four operations comes as
 * a blocking method and as a Begin/End pair for asynchronous use. Every variant packs its
 * arguments into an object array in parameter order, passes it with the operation name to the
 * inherited invoke machinery, and casts the first element of the returned array to that
 * operation's result type. The Url set in the constructor decides the endpoint for all of them.
 */
namespace MobileEvtMgr.mySvc {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// The debugger steps over these members rather than into them, designers open the class as
    /// plain code, and the binding attribute names the binding and XML namespace the messages use.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ImyEventsSyncContract", Namespace="http://tempuri.org/")]
    public class myEventsSyncService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets the default endpoint; assign Url after construction and before any call to reach a
        /// different server.
        /// </summary>
        public myEventsSyncService() {
            this.Url = "http://192.168.200.1:8731/myEventsSyncService/";
        }
        
        /// <summary>
        /// Sends the sync group's metadata, the changed rows as a DataSet, and the session; the
        /// attribute sets the SOAP action and wraps the literal XML parameters in one element named
        /// after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/ApplyChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncContext ApplyChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, System.Data.DataSet dataSet, Microsoft.Synchronization.Data.SyncSession syncSession) {
            // The array must follow the parameter order, since Invoke maps its values onto the
            // method's parameters by position.
            object[] results = this.Invoke("ApplyChanges", new object[] {
                        groupMetadata,
                        dataSet,
                        syncSession});
            // A SOAP fault surfaces from Invoke as an exception, so this cast runs only on a
            // reply; a null first element stays null.
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking; the returned IAsyncResult must later go to
        /// EndApplyChanges, and callback runs when the reply arrives.
        /// </summary>
        public System.IAsyncResult BeginApplyChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, System.Data.DataSet dataSet, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplyChanges", new object[] {
                        groupMetadata,
                        dataSet,
                        syncSession}, callback, asyncState);
        }
        
        public Microsoft.Synchronization.Data.SyncContext EndApplyChanges(System.IAsyncResult asyncResult) {
            // Blocks until the reply is in if it has not yet arrived, and rethrows any error
            // raised by the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <summary>
        /// Asks the service for changes in the given sync group for this session; unlike
        /// ApplyChanges, no DataSet is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetChanges", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncContext GetChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, Microsoft.Synchronization.Data.SyncSession syncSession) {
            object[] results = this.Invoke("GetChanges", new object[] {
                        groupMetadata,
                        syncSession});
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndGetChanges, passing back the IAsyncResult returned here.
        /// </summary>
        public System.IAsyncResult BeginGetChanges(Microsoft.Synchronization.Data.SyncGroupMetadata groupMetadata, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetChanges", new object[] {
                        groupMetadata,
                        syncSession}, callback, asyncState);
        }
        
        public Microsoft.Synchronization.Data.SyncContext EndGetChanges(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncContext)(results[0]));
        }
        
        /// <summary>
        /// Requests the schema of the named tables for this session.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetSchema", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncSchema GetSchema(string[] tableNames, Microsoft.Synchronization.Data.SyncSession syncSession) {
            object[] results = this.Invoke("GetSchema", new object[] {
                        tableNames,
                        syncSession});
            // The result is a SyncSchema, not a SyncContext, so this cast differs from the change
            // operations.
            return ((Microsoft.Synchronization.Data.SyncSchema)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndGetSchema, passing back the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginGetSchema(string[] tableNames, Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSchema", new object[] {
                        tableNames,
                        syncSession}, callback, asyncState);
        }
        
        public Microsoft.Synchronization.Data.SyncSchema EndGetSchema(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncSchema)(results[0]));
        }
        
        /// <summary>
        /// Takes only the session and returns the server's description as a SyncServerInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ImyEventsSyncContract/GetServerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Microsoft.Synchronization.Data.SyncServerInfo GetServerInfo(Microsoft.Synchronization.Data.SyncSession syncSession) {
            object[] results = this.Invoke("GetServerInfo", new object[] {
                        syncSession});
            return ((Microsoft.Synchronization.Data.SyncServerInfo)(results[0]));
        }
        
        /// <summary>
        /// Pair with EndGetServerInfo, which casts the reply the same way as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginGetServerInfo(Microsoft.Synchronization.Data.SyncSession syncSession, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetServerInfo", new object[] {
                        syncSession}, callback, asyncState);
        }
        
        public Microsoft.Synchronization.Data.SyncServerInfo EndGetServerInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Microsoft.Synchronization.Data.SyncServerInfo)(results[0]));
        }
    }
}
