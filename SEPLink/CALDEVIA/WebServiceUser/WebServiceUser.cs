/*
 * Acts as a SOAP client proxy over HTTP for a remote service that exchanges data keyed by a user
 * and company pair. Every remote operation is exposed in two forms: a blocking method that calls
 * Invoke with the operation name and an argument array, and a Begin/End pair that runs the same
 * call asynchronously through BeginInvoke and EndInvoke. Each End method must receive the
 * IAsyncResult returned by its matching Begin method. Only the query-waiting operation returns a
 * value; the others return nothing to the caller.
 */
namespace CALDEVIA.WebServiceUser {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    /// <summary>
    /// The binding attribute fixes the SOAP binding name and XML namespace, which must match what
    /// the service publishes or its operations will not be recognized.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceUserSoap", Namespace="http://tempuri.org/")]
    public class WebServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public WebServiceUser() {
            // The default endpoint points at the local machine; assign Url after construction to
            // reach the service on another host.
            this.Url = "http://localhost/SEPLinkWebService/WebServiceUser.asmx";
        }
        
        /// <summary>
        /// Document/literal with wrapped parameters means the arguments are serialized as child
        /// elements of an element named after the operation, so parameter names and order must stay
        /// in step with the service contract.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UsersResponse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UsersResponse(string User, string Company, string response, bool ThrowExceptionToExpert) {
            // Invoke blocks until the reply arrives, and a SOAP fault returned by the service is
            // raised here as an exception.
            this.Invoke("UsersResponse", new object[] {
                        User,
                        Company,
                        response,
                        ThrowExceptionToExpert});
        }
        
        /// <summary>
        /// Returns at once; the callback, if given, runs when the call completes, and the result
        /// must then be passed to EndUsersResponse.
        /// </summary>
        public System.IAsyncResult BeginUsersResponse(string User, string Company, string response, bool ThrowExceptionToExpert, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UsersResponse", new object[] {
                        User,
                        Company,
                        response,
                        ThrowExceptionToExpert}, callback, asyncState);
        }
        
        public void EndUsersResponse(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any error from the remote
            // call.
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UsersAsyncDataReceived", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UsersAsyncDataReceived(string User, string Company, string AsyncData) {
            this.Invoke("UsersAsyncDataReceived", new object[] {
                        User,
                        Company,
                        AsyncData});
        }
        
        public System.IAsyncResult BeginUsersAsyncDataReceived(string User, string Company, string AsyncData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UsersAsyncDataReceived", new object[] {
                        User,
                        Company,
                        AsyncData}, callback, asyncState);
        }
        
        public void EndUsersAsyncDataReceived(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WaitForQuery", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string WaitForQuery(string User, string Company) {
            // The reply is unpacked into an object array whose first element carries the
            // operation's return value.
            object[] results = this.Invoke("WaitForQuery", new object[] {
                        User,
                        Company});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginWaitForQuery(string User, string Company, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("WaitForQuery", new object[] {
                        User,
                        Company}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginWaitForQuery and yields the same string the blocking
        /// WaitForQuery would return.
        /// </summary>
        public string EndWaitForQuery(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Connect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Connect(string User, string Company) {
            // Has the same blocking behaviour as the other synchronous calls, so a slow or
            // unreachable service stalls the calling thread.
            this.Invoke("Connect", new object[] {
                        User,
                        Company});
        }
        
        public System.IAsyncResult BeginConnect(string User, string Company, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Connect", new object[] {
                        User,
                        Company}, callback, asyncState);
        }
        
        public void EndConnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Disconnect", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Disconnect(string User, string Company) {
            // Shares the argument layout of Connect, user first and then company, matching the
            // order in the contract.
            this.Invoke("Disconnect", new object[] {
                        User,
                        Company});
        }
        
        public System.IAsyncResult BeginDisconnect(string User, string Company, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Disconnect", new object[] {
                        User,
                        Company}, callback, asyncState);
        }
        
        public void EndDisconnect(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
