/*
 * Exposes the activation service's SOAP administration operations as blocking method calls, plus
 * result holders for completed asynchronous calls. Each method passes its arguments, in
 * declaration order, to the base class's Invoke under the operation's name. Invoke serializes them
 * into a document/literal request to Url, waits for the reply and returns the deserialized values
 * as an object array whose first entry is the operation's return value. Products, versions,
 * licence types, e-mails, purchases and customers travel as raw XmlElement fragments, so their
 * shape comes from the service's schema and not from any type here. Each completed-event-args
 * class keeps such an array and gives its first entry through Result, only after checking that the
 * call neither failed nor was cancelled.
 */
namespace Cylarel.Licensing.LicenseManager.com.weltatix.www {
    
    
    /// <summary>
    /// Client of the activation service's administration web service (ASMX, SOAP document/literal). The
    /// service URL is the setting Cylarel_Licensing_ActivationService; the administration form keeps the
    /// login session in its CookieContainer.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Web.Services.WebServiceBindingAttribute(Name="ActivationServiceSoap", Namespace="http://licensing.norletix.com/webservices/")]
    public partial class ActivationService : global::System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The address is read once, when the instance is made: a settings change afterwards does
        /// not reach instances that already exist, while setting Url on an instance still redirects
        /// that instance alone.
        /// </summary>
        public ActivationService() {
            // The setting's value is copied as it stands; nothing here checks that it is a
            // well-formed address before the first call uses it.
            this.Url = global::Cylarel.Licensing.LicenseManager.Properties.Settings.Default.Cylarel_Licensing_ActivationService;
        }
        
        /// <summary>
        /// This attribute sets the wire format that every operation below shares. The first string
        /// becomes the SOAPAction header, the body is one element named after the operation in the
        /// request namespace, and with wrapped parameters each argument becomes a child element
        /// named after its C# parameter. Renaming a method or a parameter therefore changes what
        /// the server receives.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/ActivateProduct", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActivateProduct(string productID) {
            // Invoke finds the operation by this name among the class's own methods, so the string
            // must match the method name exactly. It blocks until the reply comes, and a SOAP
            // fault or a transport failure surfaces as an exception (SoapException or
            // WebException) instead of a return value.
            object[] results = this.Invoke("ActivateProduct", new object[] {productID});
            // The reply's single value sits at index 0. Unboxing it to bool throws if it holds any
            // other type, because no conversion is attempted.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Same wire rules as ActivateProduct; the two strings go out as child elements named
        /// userName and password, in that order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/Login", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserInfo Login(string userName, string password) {
            object[] results = this.Invoke("Login", new object[] {userName, password});
            // A reference cast passes null through, so if the reply holds no UserInfo the caller
            // gets null and no exception, and it must test for that before use.
            return ((UserInfo)(results[0]));
        }
        
        /// <summary>
        /// Logout carries no arguments. The request names no session itself, so any session state
        /// must come from what the connection sends besides its body, such as the cookies the class
        /// summary mentions.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/Logout", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout() {
            // An empty argument array still sends a body element named Logout; the result array is
            // discarded.
            this.Invoke("Logout", new object[0]);
        }
        
        /// <summary>
        /// Like every void operation here, CreateUser reports success only by returning. Any
        /// refusal from the service, such as a name that is already taken, reaches the caller as an
        /// exception from Invoke.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/CreateUser", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateUser(string userName, string password) {
            this.Invoke("CreateUser", new object[] {userName, password});
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/DeleteUser", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteUser(string userName) {
            // Only the user name is sent, so the service decides from that name alone which
            // account to remove.
            this.Invoke("DeleteUser", new object[] {userName});
        }
        
        /// <summary>
        /// The old password is sent alongside the new one, as child elements userName, oldPassword
        /// and newPassword in that order; changing the parameter order also changes the element
        /// order.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/ChangePassword", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ChangePassword(string userName, string oldPassword, string newPassword) {
            this.Invoke("ChangePassword", new object[] {userName, oldPassword, newPassword});
        }
        
        /// <summary>
        /// Returns the whole reply fragment as one XmlElement; callers walk its children
        /// themselves.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetProductList", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetProductList() {
            object[] results = this.Invoke("GetProductList", new object[0]);
            // As with Login, a missing element comes back as null and not as an exception, so an
            // empty reply and a failed cast look different to the caller.
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// The argument is a whole XmlElement, not an ID: the element's content is serialized into
        /// the product parameter, so whatever the caller's element holds goes to the server.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetVersionList", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetVersionList(System.Xml.XmlElement product) {
            object[] results = this.Invoke("GetVersionList", new object[] {product});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Same pattern one level down: the version's element is sent, and the licence types come
        /// back as one XML fragment.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetLicenseTypeList", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetLicenseTypeList(System.Xml.XmlElement version) {
            object[] results = this.Invoke("GetLicenseTypeList", new object[] {version});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// No arguments; the reply is one XML fragment that holds the e-mail entries.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetEMailList", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetEMailList() {
            object[] results = this.Invoke("GetEMailList", new object[0]);
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// Unlike the list operations above, this one returns plain strings, and the cast yields a
        /// string array that is null when the reply holds nothing.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetUserList", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetUserList() {
            object[] results = this.Invoke("GetUserList", new object[0]);
            return ((string[])(results[0]));
        }
        
        /// <summary>
        /// This is the only lookup that takes a number: purchaseID is written as an integer
        /// element, and the purchase comes back as one XML fragment.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/GetPurchase", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Xml.XmlElement GetPurchase(int purchaseID) {
            object[] results = this.Invoke("GetPurchase", new object[] {purchaseID});
            return ((System.Xml.XmlElement)(results[0]));
        }
        
        /// <summary>
        /// The update operations send the full element and return nothing. The element's content,
        /// not any separate key, is all the service receives to find and change the record.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdateProduct", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateProduct(System.Xml.XmlElement product) {
            this.Invoke("UpdateProduct", new object[] {product});
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdateVersion", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVersion(System.Xml.XmlElement version) {
            this.Invoke("UpdateVersion", new object[] {version});
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdateLicenseType", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateLicenseType(System.Xml.XmlElement licenseType) {
            this.Invoke("UpdateLicenseType", new object[] {licenseType});
        }
        
        /// <summary>
        /// Same shape as the other updates, for an e-mail entry.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdateEMail", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateEMail(System.Xml.XmlElement eMail) {
            this.Invoke("UpdateEMail", new object[] {eMail});
        }
        
        /// <summary>
        /// Same shape as the other updates, for a purchase element.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdatePurchase", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePurchase(System.Xml.XmlElement purchase) {
            this.Invoke("UpdatePurchase", new object[] {purchase});
        }
        
        /// <summary>
        /// Same shape as the other updates, for a customer element.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/UpdateCustomer", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateCustomer(System.Xml.XmlElement customer) {
            this.Invoke("UpdateCustomer", new object[] {customer});
        }
        
        /// <summary>
        /// Deletes, like updates, take the whole element and not a key, so the complete element
        /// with its children travels in the request.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/DeleteProduct", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteProduct(System.Xml.XmlElement product) {
            this.Invoke("DeleteProduct", new object[] {product});
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/DeleteVersion", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteVersion(System.Xml.XmlElement version) {
            this.Invoke("DeleteVersion", new object[] {version});
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/DeleteLicenseType", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteLicenseType(System.Xml.XmlElement licenseType) {
            this.Invoke("DeleteLicenseType", new object[] {licenseType});
        }
        
        /// <summary>
        /// The last delete; it has the same shape and wire rules as the other delete operations.
        /// </summary>
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://licensing.norletix.com/webservices/DeleteEMail", RequestNamespace="http://licensing.norletix.com/webservices/", ResponseNamespace="http://licensing.norletix.com/webservices/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteEMail(System.Xml.XmlElement eMail) {
            this.Invoke("DeleteEMail", new object[] {eMail});
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ActivateProductCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the deserialized reply values; index 0 is the operation's return value. The array
        /// is kept as it was passed in.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates these objects. Error,
        /// cancellation and user state go to the base class, and results is not checked for null.
        /// </summary>
        internal ActivateProductCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                // RaiseExceptionIfNecessary throws InvalidOperationException when the call was
                // cancelled, or a TargetInvocationException wrapping Error when it failed. Result
                // is therefore read only for calls that completed, and a null results array from a
                // failed call is never indexed.
                this.RaiseExceptionIfNecessary();
                // Unboxing throws if index 0 holds anything but a bool, so a missing value fails
                // here and is not read as false.
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ValidateProductCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout as the ActivateProduct args: the results array and a bool Result.
        /// </summary>
        private object[] results;
        
        internal ValidateProductCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public bool Result {
            get {
                // Same guard: reading Result of a cancelled or failed validation throws and does
                // not return false.
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetProductListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the reply of a product-list call; Result gives its XmlElement.
        /// </summary>
        private object[] results;
        
        internal GetProductListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                // The guard comes first, so a failed call never reaches the index into a possibly
                // null array.
                this.RaiseExceptionIfNecessary();
                // A reference cast, so a missing fragment gives null and no exception.
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetVersionListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout as the product-list args, for the version list.
        /// </summary>
        private object[] results;
        
        internal GetVersionListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetLicenseTypeListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout, for the licence-type list.
        /// </summary>
        private object[] results;
        
        internal GetLicenseTypeListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEMailListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout, for the e-mail list.
        /// </summary>
        private object[] results;
        
        internal GetEMailListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetUserListCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout, but Result is a string array of user names.
        /// </summary>
        private object[] results;
        
        internal GetUserListCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                // The array is returned as held; the caller receives the same instance on every
                // read, not a copy.
                return ((string[])(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPurchaseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout, for a single purchase fragment.
        /// </summary>
        private object[] results;
        
        internal GetPurchaseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Xml.XmlElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Xml.XmlElement)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same layout, for a Login reply; Result gives the UserInfo.
        /// </summary>
        private object[] results;
        
        internal LoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public UserInfo Result {
            get {
                // After this check a completed Login can still give a null Result, because the
                // reference cast below passes null through.
                this.RaiseExceptionIfNecessary();
                return ((UserInfo)(this.results[0]));
            }
        }
    }
}
