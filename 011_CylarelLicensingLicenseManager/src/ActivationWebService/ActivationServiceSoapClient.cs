namespace Cylarel.Licensing.LicenseManager.ActivationWebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ActivationServiceSoapClient : System.ServiceModel.ClientBase<ActivationServiceSoap>, ActivationServiceSoap {
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginActivateProductDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndActivateProductDelegate;
        
        private System.Threading.SendOrPostCallback OnActivateProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginActivateProductGetKeyDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndActivateProductGetKeyDelegate;
        
        private System.Threading.SendOrPostCallback OnActivateProductGetKeyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginCreatePurchaseDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndCreatePurchaseDelegate;
        
        private System.Threading.SendOrPostCallback OnCreatePurchaseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginDeactivateProductDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndDeactivateProductDelegate;
        
        private System.Threading.SendOrPostCallback OnDeactivateProductCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginDelayedPurchaseCreationDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndDelayedPurchaseCreationDelegate;
        
        private System.Threading.SendOrPostCallback OnDelayedPurchaseCreationCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginExpiryDateDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndExpiryDateDelegate;
        
        private System.Threading.SendOrPostCallback OnExpiryDateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginGenerateActivationKeyDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndGenerateActivationKeyDelegate;
        
        private System.Threading.SendOrPostCallback OnGenerateActivationKeyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginGenerateUnlockKeyDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndGenerateUnlockKeyDelegate;
        
        private System.Threading.SendOrPostCallback OnGenerateUnlockKeyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginGenerateUnlockKeyBundleDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndGenerateUnlockKeyBundleDelegate;
        
        private System.Threading.SendOrPostCallback OnGenerateUnlockKeyBundleCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginGetCustomerInfoDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndGetCustomerInfoDelegate;
        
        private System.Threading.SendOrPostCallback OnGetCustomerInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginGetSystemInfoDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndGetSystemInfoDelegate;
        
        private System.Threading.SendOrPostCallback OnGetSystemInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginLicenseExistsDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndLicenseExistsDelegate;
        
        private System.Threading.SendOrPostCallback OnLicenseExistsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginLoginDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndLoginDelegate;
        
        private System.Threading.SendOrPostCallback OnLoginCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginLoginToLicenseShopDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndLoginToLicenseShopDelegate;
        
        private System.Threading.SendOrPostCallback OnLoginToLicenseShopCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginLogoutDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback OnLogoutCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginLogoutFromLicenseShopDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndLogoutFromLicenseShopDelegate;
        
        private System.Threading.SendOrPostCallback OnLogoutFromLicenseShopCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginResetLicenseShopLoginsDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndResetLicenseShopLoginsDelegate;
        
        private System.Threading.SendOrPostCallback OnResetLicenseShopLoginsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginSendEMailDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndSendEMailDelegate;
        
        private System.Threading.SendOrPostCallback OnSendEMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginPrepareEncryptedLicenseDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndPrepareEncryptedLicenseDelegate;
        
        private System.Threading.SendOrPostCallback OnPrepareEncryptedLicenseCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate OnBeginValidateProductDelegate;
        
        private System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate OnEndValidateProductDelegate;
        
        private System.Threading.SendOrPostCallback OnValidateProductCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<ActivateProductCompletedEventArgs> ActivateProductCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ActivateProductGetKeyCompletedEventArgs> ActivateProductGetKeyCompleted;
        
        /// <remarks/>
        public event System.EventHandler<CreatePurchaseCompletedEventArgs> CreatePurchaseCompleted;
        
        /// <remarks/>
        public event System.EventHandler<DeactivateProductCompletedEventArgs> DeactivateProductCompleted;
        
        /// <remarks/>
        public event System.EventHandler<DelayedPurchaseCreationCompletedEventArgs> DelayedPurchaseCreationCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ExpiryDateCompletedEventArgs> ExpiryDateCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GenerateActivationKeyCompletedEventArgs> GenerateActivationKeyCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GenerateUnlockKeyCompletedEventArgs> GenerateUnlockKeyCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GenerateUnlockKeyBundleCompletedEventArgs> GenerateUnlockKeyBundleCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetCustomerInfoCompletedEventArgs> GetCustomerInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<GetSystemInfoCompletedEventArgs> GetSystemInfoCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LicenseExistsCompletedEventArgs> LicenseExistsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoginCompletedEventArgs> LoginCompleted;
        
        /// <remarks/>
        public event System.EventHandler<LoginToLicenseShopCompletedEventArgs> LoginToLicenseShopCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutFromLicenseShopCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ResetLicenseShopLoginsCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SendEMailCompleted;
        
        /// <remarks/>
        public event System.EventHandler<PrepareEncryptedLicenseCompletedEventArgs> PrepareEncryptedLicenseCompleted;
        
        /// <remarks/>
        public event System.EventHandler<ValidateProductCompletedEventArgs> ValidateProductCompleted;
        
        /// <remarks/>
        public ActivationServiceSoapClient() {
        }
        
        /// <remarks/>
        public ActivationServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public ActivationServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ActivationServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public ActivationServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductResponse ActivationWebService.ActivationServiceSoap.ActivateProduct(ActivateProductRequest request) {
            return base.Channel.ActivateProduct(request);
        }
        
        /// <remarks/>
        public bool ActivateProduct(string asProductID) {
            ActivateProductRequest inValue = new ActivateProductRequest();
            inValue.Body = new ActivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            ActivateProductResponse retVal = ((ActivationServiceSoap)(this)).ActivateProduct(inValue);
            return retVal.Body.ActivateProductResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginActivateProduct(ActivateProductRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginActivateProduct(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginActivateProduct(string asProductID, System.AsyncCallback callback, object asyncState) {
            ActivateProductRequest inValue = new ActivateProductRequest();
            inValue.Body = new ActivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            return ((ActivationServiceSoap)(this)).BeginActivateProduct(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductResponse ActivationWebService.ActivationServiceSoap.EndActivateProduct(System.IAsyncResult result) {
            return base.Channel.EndActivateProduct(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndActivateProduct(System.IAsyncResult result) {
            ActivateProductResponse retVal = ((ActivationServiceSoap)(this)).EndActivateProduct(result);
            return retVal.Body.ActivateProductResult;
        }
        
        private System.IAsyncResult OnBeginActivateProduct(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            return this.BeginActivateProduct(asProductID, callback, asyncState);
        }
        
        private object[] OnEndActivateProduct(System.IAsyncResult result) {
            bool retVal = this.EndActivateProduct(result);
            return new object[] {
                    retVal};
        }
        
        private void OnActivateProductCompleted(object state) {
            if ((this.ActivateProductCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ActivateProductCompleted(this, new ActivateProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string asProductID) {
            this.ActivateProductAsync(asProductID, null);
        }
        
        /// <remarks/>
        public void ActivateProductAsync(string asProductID, object userState) {
            if ((this.OnBeginActivateProductDelegate == null)) {
                this.OnBeginActivateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginActivateProduct);
            }
            if ((this.OnEndActivateProductDelegate == null)) {
                this.OnEndActivateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndActivateProduct);
            }
            if ((this.OnActivateProductCompletedDelegate == null)) {
                this.OnActivateProductCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnActivateProductCompleted);
            }
            base.InvokeAsync(this.OnBeginActivateProductDelegate, new object[] {
                        asProductID}, this.OnEndActivateProductDelegate, this.OnActivateProductCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductGetKeyResponse ActivationWebService.ActivationServiceSoap.ActivateProductGetKey(ActivateProductGetKeyRequest request) {
            return base.Channel.ActivateProductGetKey(request);
        }
        
        /// <remarks/>
        public string ActivateProductGetKey(string asProductID, bool abSendEMail) {
            ActivateProductGetKeyRequest inValue = new ActivateProductGetKeyRequest();
            inValue.Body = new ActivateProductGetKeyRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.abSendEMail = abSendEMail;
            ActivateProductGetKeyResponse retVal = ((ActivationServiceSoap)(this)).ActivateProductGetKey(inValue);
            return retVal.Body.ActivateProductGetKeyResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginActivateProductGetKey(ActivateProductGetKeyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginActivateProductGetKey(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginActivateProductGetKey(string asProductID, bool abSendEMail, System.AsyncCallback callback, object asyncState) {
            ActivateProductGetKeyRequest inValue = new ActivateProductGetKeyRequest();
            inValue.Body = new ActivateProductGetKeyRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.abSendEMail = abSendEMail;
            return ((ActivationServiceSoap)(this)).BeginActivateProductGetKey(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductGetKeyResponse ActivationWebService.ActivationServiceSoap.EndActivateProductGetKey(System.IAsyncResult result) {
            return base.Channel.EndActivateProductGetKey(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndActivateProductGetKey(System.IAsyncResult result) {
            ActivateProductGetKeyResponse retVal = ((ActivationServiceSoap)(this)).EndActivateProductGetKey(result);
            return retVal.Body.ActivateProductGetKeyResult;
        }
        
        private System.IAsyncResult OnBeginActivateProductGetKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            bool abSendEMail = ((bool)(inValues[1]));
            return this.BeginActivateProductGetKey(asProductID, abSendEMail, callback, asyncState);
        }
        
        private object[] OnEndActivateProductGetKey(System.IAsyncResult result) {
            string retVal = this.EndActivateProductGetKey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnActivateProductGetKeyCompleted(object state) {
            if ((this.ActivateProductGetKeyCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ActivateProductGetKeyCompleted(this, new ActivateProductGetKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ActivateProductGetKeyAsync(string asProductID, bool abSendEMail) {
            this.ActivateProductGetKeyAsync(asProductID, abSendEMail, null);
        }
        
        /// <remarks/>
        public void ActivateProductGetKeyAsync(string asProductID, bool abSendEMail, object userState) {
            if ((this.OnBeginActivateProductGetKeyDelegate == null)) {
                this.OnBeginActivateProductGetKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginActivateProductGetKey);
            }
            if ((this.OnEndActivateProductGetKeyDelegate == null)) {
                this.OnEndActivateProductGetKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndActivateProductGetKey);
            }
            if ((this.OnActivateProductGetKeyCompletedDelegate == null)) {
                this.OnActivateProductGetKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnActivateProductGetKeyCompleted);
            }
            base.InvokeAsync(this.OnBeginActivateProductGetKeyDelegate, new object[] {
                        asProductID,
                        abSendEMail}, this.OnEndActivateProductGetKeyDelegate, this.OnActivateProductGetKeyCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePurchaseResponse ActivationWebService.ActivationServiceSoap.CreatePurchase(CreatePurchaseRequest request) {
            return base.Channel.CreatePurchase(request);
        }
        
        /// <remarks/>
        public bool CreatePurchase(System.Xml.Linq.XElement axCustomer, out ArrayOfString aoUnlockKeyList) {
            CreatePurchaseRequest inValue = new CreatePurchaseRequest();
            inValue.Body = new CreatePurchaseRequestBody();
            inValue.Body.axCustomer = axCustomer;
            CreatePurchaseResponse retVal = ((ActivationServiceSoap)(this)).CreatePurchase(inValue);
            aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
            return retVal.Body.CreatePurchaseResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginCreatePurchase(CreatePurchaseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreatePurchase(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreatePurchase(System.Xml.Linq.XElement axCustomer, System.AsyncCallback callback, object asyncState) {
            CreatePurchaseRequest inValue = new CreatePurchaseRequest();
            inValue.Body = new CreatePurchaseRequestBody();
            inValue.Body.axCustomer = axCustomer;
            return ((ActivationServiceSoap)(this)).BeginCreatePurchase(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePurchaseResponse ActivationWebService.ActivationServiceSoap.EndCreatePurchase(System.IAsyncResult result) {
            return base.Channel.EndCreatePurchase(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndCreatePurchase(System.IAsyncResult result, out ArrayOfString aoUnlockKeyList) {
            CreatePurchaseResponse retVal = ((ActivationServiceSoap)(this)).EndCreatePurchase(result);
            aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
            return retVal.Body.CreatePurchaseResult;
        }
        
        private System.IAsyncResult OnBeginCreatePurchase(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement axCustomer = ((System.Xml.Linq.XElement)(inValues[0]));
            return this.BeginCreatePurchase(axCustomer, callback, asyncState);
        }
        
        private object[] OnEndCreatePurchase(System.IAsyncResult result) {
            ArrayOfString aoUnlockKeyList;
            bool retVal = this.EndCreatePurchase(result, out aoUnlockKeyList);
            return new object[] {
                    aoUnlockKeyList,
                    retVal};
        }
        
        private void OnCreatePurchaseCompleted(object state) {
            if ((this.CreatePurchaseCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreatePurchaseCompleted(this, new CreatePurchaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CreatePurchaseAsync(System.Xml.Linq.XElement axCustomer) {
            this.CreatePurchaseAsync(axCustomer, null);
        }
        
        /// <remarks/>
        public void CreatePurchaseAsync(System.Xml.Linq.XElement axCustomer, object userState) {
            if ((this.OnBeginCreatePurchaseDelegate == null)) {
                this.OnBeginCreatePurchaseDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginCreatePurchase);
            }
            if ((this.OnEndCreatePurchaseDelegate == null)) {
                this.OnEndCreatePurchaseDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndCreatePurchase);
            }
            if ((this.OnCreatePurchaseCompletedDelegate == null)) {
                this.OnCreatePurchaseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreatePurchaseCompleted);
            }
            base.InvokeAsync(this.OnBeginCreatePurchaseDelegate, new object[] {
                        axCustomer}, this.OnEndCreatePurchaseDelegate, this.OnCreatePurchaseCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeactivateProductResponse ActivationWebService.ActivationServiceSoap.DeactivateProduct(DeactivateProductRequest request) {
            return base.Channel.DeactivateProduct(request);
        }
        
        /// <remarks/>
        public bool DeactivateProduct(string asProductID, string asActivationKey) {
            DeactivateProductRequest inValue = new DeactivateProductRequest();
            inValue.Body = new DeactivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            DeactivateProductResponse retVal = ((ActivationServiceSoap)(this)).DeactivateProduct(inValue);
            return retVal.Body.DeactivateProductResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginDeactivateProduct(DeactivateProductRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeactivateProduct(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeactivateProduct(string asProductID, string asActivationKey, System.AsyncCallback callback, object asyncState) {
            DeactivateProductRequest inValue = new DeactivateProductRequest();
            inValue.Body = new DeactivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            return ((ActivationServiceSoap)(this)).BeginDeactivateProduct(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeactivateProductResponse ActivationWebService.ActivationServiceSoap.EndDeactivateProduct(System.IAsyncResult result) {
            return base.Channel.EndDeactivateProduct(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndDeactivateProduct(System.IAsyncResult result) {
            DeactivateProductResponse retVal = ((ActivationServiceSoap)(this)).EndDeactivateProduct(result);
            return retVal.Body.DeactivateProductResult;
        }

        private System.IAsyncResult OnBeginDeactivateProduct(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            string asActivationKey = ((string)(inValues[1]));
            return this.BeginDeactivateProduct(asProductID, asActivationKey, callback, asyncState);
        }
        
        private object[] OnEndDeactivateProduct(System.IAsyncResult result) {
            bool retVal = this.EndDeactivateProduct(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeactivateProductCompleted(object state) {
            if ((this.DeactivateProductCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeactivateProductCompleted(this, new DeactivateProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DeactivateProductAsync(string asProductID, string asActivationKey) {
            this.DeactivateProductAsync(asProductID, asActivationKey, null);
        }
        
        /// <remarks/>
        public void DeactivateProductAsync(string asProductID, string asActivationKey, object userState) {
            if ((this.OnBeginDeactivateProductDelegate == null)) {
                this.OnBeginDeactivateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginDeactivateProduct);
            }
            if ((this.OnEndDeactivateProductDelegate == null)) {
                this.OnEndDeactivateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndDeactivateProduct);
            }
            if ((this.OnDeactivateProductCompletedDelegate == null)) {
                this.OnDeactivateProductCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeactivateProductCompleted);
            }
            base.InvokeAsync(this.OnBeginDeactivateProductDelegate, new object[] {
                        asProductID,
                        asActivationKey}, this.OnEndDeactivateProductDelegate, this.OnDeactivateProductCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DelayedPurchaseCreationResponse ActivationWebService.ActivationServiceSoap.DelayedPurchaseCreation(DelayedPurchaseCreationRequest request) {
            return base.Channel.DelayedPurchaseCreation(request);
        }
        
        /// <remarks/>
        public DelayedCreationResult DelayedPurchaseCreation(string asProductID, System.Xml.Linq.XElement customerInfo) {
            DelayedPurchaseCreationRequest inValue = new DelayedPurchaseCreationRequest();
            inValue.Body = new DelayedPurchaseCreationRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.customerInfo = customerInfo;
            DelayedPurchaseCreationResponse retVal = ((ActivationServiceSoap)(this)).DelayedPurchaseCreation(inValue);
            return retVal.Body.DelayedPurchaseCreationResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginDelayedPurchaseCreation(DelayedPurchaseCreationRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDelayedPurchaseCreation(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDelayedPurchaseCreation(string asProductID, System.Xml.Linq.XElement customerInfo, System.AsyncCallback callback, object asyncState) {
            DelayedPurchaseCreationRequest inValue = new DelayedPurchaseCreationRequest();
            inValue.Body = new DelayedPurchaseCreationRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.customerInfo = customerInfo;
            return ((ActivationServiceSoap)(this)).BeginDelayedPurchaseCreation(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DelayedPurchaseCreationResponse ActivationWebService.ActivationServiceSoap.EndDelayedPurchaseCreation(System.IAsyncResult result) {
            return base.Channel.EndDelayedPurchaseCreation(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public DelayedCreationResult EndDelayedPurchaseCreation(System.IAsyncResult result) {
            DelayedPurchaseCreationResponse retVal = ((ActivationServiceSoap)(this)).EndDelayedPurchaseCreation(result);
            return retVal.Body.DelayedPurchaseCreationResult;
        }

        private System.IAsyncResult OnBeginDelayedPurchaseCreation(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            System.Xml.Linq.XElement customerInfo = ((System.Xml.Linq.XElement)(inValues[1]));
            return this.BeginDelayedPurchaseCreation(asProductID, customerInfo, callback, asyncState);
        }
        
        private object[] OnEndDelayedPurchaseCreation(System.IAsyncResult result) {
            DelayedCreationResult retVal = this.EndDelayedPurchaseCreation(result);
            return new object[] {
                    retVal};
        }
        private void OnDelayedPurchaseCreationCompleted(object state) {
            if ((this.DelayedPurchaseCreationCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.DelayedPurchaseCreationCompleted(this, new DelayedPurchaseCreationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void DelayedPurchaseCreationAsync(string asProductID, System.Xml.Linq.XElement customerInfo) {
            this.DelayedPurchaseCreationAsync(asProductID, customerInfo, null);
        }

        public void DelayedPurchaseCreationAsync(string asProductID, System.Xml.Linq.XElement customerInfo, object userState) {
            if ((this.OnBeginDelayedPurchaseCreationDelegate == null)) {
                this.OnBeginDelayedPurchaseCreationDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginDelayedPurchaseCreation);
            }
            if ((this.OnEndDelayedPurchaseCreationDelegate == null)) {
                this.OnEndDelayedPurchaseCreationDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndDelayedPurchaseCreation);
            }
            if ((this.OnDelayedPurchaseCreationCompletedDelegate == null)) {
                this.OnDelayedPurchaseCreationCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDelayedPurchaseCreationCompleted);
            }
            base.InvokeAsync(this.OnBeginDelayedPurchaseCreationDelegate, new object[] {
                        asProductID,
                        customerInfo}, this.OnEndDelayedPurchaseCreationDelegate, this.OnDelayedPurchaseCreationCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public System.Nullable<System.DateTime> ExpiryDate() {
            return base.Channel.ExpiryDate();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExpiryDate(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Nullable<System.DateTime> EndExpiryDate(System.IAsyncResult result) {
            return base.Channel.EndExpiryDate(result);
        }
        
        private System.IAsyncResult OnBeginExpiryDate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginExpiryDate(callback, asyncState);
        }
        
        private object[] OnEndExpiryDate(System.IAsyncResult result) {
            System.Nullable<System.DateTime> retVal = this.EndExpiryDate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExpiryDateCompleted(object state) {
            if ((this.ExpiryDateCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ExpiryDateCompleted(this, new ExpiryDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ExpiryDateAsync() {
            this.ExpiryDateAsync(null);
        }
        
        /// <remarks/>
        public void ExpiryDateAsync(object userState) {
            if ((this.OnBeginExpiryDateDelegate == null)) {
                this.OnBeginExpiryDateDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginExpiryDate);
            }
            if ((this.OnEndExpiryDateDelegate == null)) {
                this.OnEndExpiryDateDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndExpiryDate);
            }
            if ((this.OnExpiryDateCompletedDelegate == null)) {
                this.OnExpiryDateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExpiryDateCompleted);
            }
            base.InvokeAsync(this.OnBeginExpiryDateDelegate, null, this.OnEndExpiryDateDelegate, this.OnExpiryDateCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateActivationKeyResponse ActivationWebService.ActivationServiceSoap.GenerateActivationKey(GenerateActivationKeyRequest request) {
            return base.Channel.GenerateActivationKey(request);
        }
        
        /// <remarks/>
        public string GenerateActivationKey(System.Xml.Linq.XElement customerInfo, string systemInfo) {
            GenerateActivationKeyRequest inValue = new GenerateActivationKeyRequest();
            inValue.Body = new GenerateActivationKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.systemInfo = systemInfo;
            GenerateActivationKeyResponse retVal = ((ActivationServiceSoap)(this)).GenerateActivationKey(inValue);
            return retVal.Body.GenerateActivationKeyResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginGenerateActivationKey(GenerateActivationKeyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateActivationKey(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateActivationKey(System.Xml.Linq.XElement customerInfo, string systemInfo, System.AsyncCallback callback, object asyncState) {
            GenerateActivationKeyRequest inValue = new GenerateActivationKeyRequest();
            inValue.Body = new GenerateActivationKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.systemInfo = systemInfo;
            return ((ActivationServiceSoap)(this)).BeginGenerateActivationKey(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateActivationKeyResponse ActivationWebService.ActivationServiceSoap.EndGenerateActivationKey(System.IAsyncResult result) {
            return base.Channel.EndGenerateActivationKey(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGenerateActivationKey(System.IAsyncResult result) {
            GenerateActivationKeyResponse retVal = ((ActivationServiceSoap)(this)).EndGenerateActivationKey(result);
            return retVal.Body.GenerateActivationKeyResult;
        }
        
        private System.IAsyncResult OnBeginGenerateActivationKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement customerInfo = ((System.Xml.Linq.XElement)(inValues[0]));
            string systemInfo = ((string)(inValues[1]));
            return this.BeginGenerateActivationKey(customerInfo, systemInfo, callback, asyncState);
        }
        
        private object[] OnEndGenerateActivationKey(System.IAsyncResult result) {
            string retVal = this.EndGenerateActivationKey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateActivationKeyCompleted(object state) {
            if ((this.GenerateActivationKeyCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateActivationKeyCompleted(this, new GenerateActivationKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GenerateActivationKeyAsync(System.Xml.Linq.XElement customerInfo, string systemInfo) {
            this.GenerateActivationKeyAsync(customerInfo, systemInfo, null);
        }
        
        /// <remarks/>
        public void GenerateActivationKeyAsync(System.Xml.Linq.XElement customerInfo, string systemInfo, object userState) {
            if ((this.OnBeginGenerateActivationKeyDelegate == null)) {
                this.OnBeginGenerateActivationKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginGenerateActivationKey);
            }
            if ((this.OnEndGenerateActivationKeyDelegate == null)) {
                this.OnEndGenerateActivationKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndGenerateActivationKey);
            }
            if ((this.OnGenerateActivationKeyCompletedDelegate == null)) {
                this.OnGenerateActivationKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateActivationKeyCompleted);
            }
            base.InvokeAsync(this.OnBeginGenerateActivationKeyDelegate, new object[] {
                        customerInfo,
                        systemInfo}, this.OnEndGenerateActivationKeyDelegate, this.OnGenerateActivationKeyCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyResponse ActivationWebService.ActivationServiceSoap.GenerateUnlockKey(GenerateUnlockKeyRequest request) {
            return base.Channel.GenerateUnlockKey(request);
        }
        
        /// <remarks/>
        public string GenerateUnlockKey(System.Xml.Linq.XElement customerInfo) {
            GenerateUnlockKeyRequest inValue = new GenerateUnlockKeyRequest();
            inValue.Body = new GenerateUnlockKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            GenerateUnlockKeyResponse retVal = ((ActivationServiceSoap)(this)).GenerateUnlockKey(inValue);
            return retVal.Body.GenerateUnlockKeyResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginGenerateUnlockKey(GenerateUnlockKeyRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateUnlockKey(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateUnlockKey(System.Xml.Linq.XElement customerInfo, System.AsyncCallback callback, object asyncState) {
            GenerateUnlockKeyRequest inValue = new GenerateUnlockKeyRequest();
            inValue.Body = new GenerateUnlockKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            return ((ActivationServiceSoap)(this)).BeginGenerateUnlockKey(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyResponse ActivationWebService.ActivationServiceSoap.EndGenerateUnlockKey(System.IAsyncResult result) {
            return base.Channel.EndGenerateUnlockKey(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGenerateUnlockKey(System.IAsyncResult result) {
            GenerateUnlockKeyResponse retVal = ((ActivationServiceSoap)(this)).EndGenerateUnlockKey(result);
            return retVal.Body.GenerateUnlockKeyResult;
        }
        
        private System.IAsyncResult OnBeginGenerateUnlockKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement customerInfo = ((System.Xml.Linq.XElement)(inValues[0]));
            return this.BeginGenerateUnlockKey(customerInfo, callback, asyncState);
        }
        
        private object[] OnEndGenerateUnlockKey(System.IAsyncResult result) {
            string retVal = this.EndGenerateUnlockKey(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateUnlockKeyCompleted(object state) {
            if ((this.GenerateUnlockKeyCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateUnlockKeyCompleted(this, new GenerateUnlockKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GenerateUnlockKeyAsync(System.Xml.Linq.XElement customerInfo) {
            this.GenerateUnlockKeyAsync(customerInfo, null);
        }
        
        /// <remarks/>
        public void GenerateUnlockKeyAsync(System.Xml.Linq.XElement customerInfo, object userState) {
            if ((this.OnBeginGenerateUnlockKeyDelegate == null)) {
                this.OnBeginGenerateUnlockKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginGenerateUnlockKey);
            }
            if ((this.OnEndGenerateUnlockKeyDelegate == null)) {
                this.OnEndGenerateUnlockKeyDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndGenerateUnlockKey);
            }
            if ((this.OnGenerateUnlockKeyCompletedDelegate == null)) {
                this.OnGenerateUnlockKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateUnlockKeyCompleted);
            }
            base.InvokeAsync(this.OnBeginGenerateUnlockKeyDelegate, new object[] {
                        customerInfo}, this.OnEndGenerateUnlockKeyDelegate, this.OnGenerateUnlockKeyCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyBundleResponse ActivationWebService.ActivationServiceSoap.GenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request) {
            return base.Channel.GenerateUnlockKeyBundle(request);
        }
        
        /// <remarks/>
        public ArrayOfString GenerateUnlockKeyBundle(System.Xml.Linq.XElement customerInfo, int keyCount) {
            GenerateUnlockKeyBundleRequest inValue = new GenerateUnlockKeyBundleRequest();
            inValue.Body = new GenerateUnlockKeyBundleRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.keyCount = keyCount;
            GenerateUnlockKeyBundleResponse retVal = ((ActivationServiceSoap)(this)).GenerateUnlockKeyBundle(inValue);
            return retVal.Body.GenerateUnlockKeyBundleResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginGenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGenerateUnlockKeyBundle(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGenerateUnlockKeyBundle(System.Xml.Linq.XElement customerInfo, int keyCount, System.AsyncCallback callback, object asyncState) {
            GenerateUnlockKeyBundleRequest inValue = new GenerateUnlockKeyBundleRequest();
            inValue.Body = new GenerateUnlockKeyBundleRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.keyCount = keyCount;
            return ((ActivationServiceSoap)(this)).BeginGenerateUnlockKeyBundle(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyBundleResponse ActivationWebService.ActivationServiceSoap.EndGenerateUnlockKeyBundle(System.IAsyncResult result) {
            return base.Channel.EndGenerateUnlockKeyBundle(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ArrayOfString EndGenerateUnlockKeyBundle(System.IAsyncResult result) {
            GenerateUnlockKeyBundleResponse retVal = ((ActivationServiceSoap)(this)).EndGenerateUnlockKeyBundle(result);
            return retVal.Body.GenerateUnlockKeyBundleResult;
        }
        
        private System.IAsyncResult OnBeginGenerateUnlockKeyBundle(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement customerInfo = ((System.Xml.Linq.XElement)(inValues[0]));
            int keyCount = ((int)(inValues[1]));
            return this.BeginGenerateUnlockKeyBundle(customerInfo, keyCount, callback, asyncState);
        }
        
        private object[] OnEndGenerateUnlockKeyBundle(System.IAsyncResult result) {
            ArrayOfString retVal = this.EndGenerateUnlockKeyBundle(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGenerateUnlockKeyBundleCompleted(object state) {
            if ((this.GenerateUnlockKeyBundleCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GenerateUnlockKeyBundleCompleted(this, new GenerateUnlockKeyBundleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GenerateUnlockKeyBundleAsync(System.Xml.Linq.XElement customerInfo, int keyCount) {
            this.GenerateUnlockKeyBundleAsync(customerInfo, keyCount, null);
        }
        
        /// <remarks/>
        public void GenerateUnlockKeyBundleAsync(System.Xml.Linq.XElement customerInfo, int keyCount, object userState) {
            if ((this.OnBeginGenerateUnlockKeyBundleDelegate == null)) {
                this.OnBeginGenerateUnlockKeyBundleDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginGenerateUnlockKeyBundle);
            }
            if ((this.OnEndGenerateUnlockKeyBundleDelegate == null)) {
                this.OnEndGenerateUnlockKeyBundleDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndGenerateUnlockKeyBundle);
            }
            if ((this.OnGenerateUnlockKeyBundleCompletedDelegate == null)) {
                this.OnGenerateUnlockKeyBundleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGenerateUnlockKeyBundleCompleted);
            }
            base.InvokeAsync(this.OnBeginGenerateUnlockKeyBundleDelegate, new object[] {
                        customerInfo,
                        keyCount}, this.OnEndGenerateUnlockKeyBundleDelegate, this.OnGenerateUnlockKeyBundleCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerInfoResponse ActivationWebService.ActivationServiceSoap.GetCustomerInfo(GetCustomerInfoRequest request) {
            return base.Channel.GetCustomerInfo(request);
        }
        
        /// <remarks/>
        public string GetCustomerInfo(string asProductID) {
            GetCustomerInfoRequest inValue = new GetCustomerInfoRequest();
            inValue.Body = new GetCustomerInfoRequestBody();
            inValue.Body.asProductID = asProductID;
            GetCustomerInfoResponse retVal = ((ActivationServiceSoap)(this)).GetCustomerInfo(inValue);
            return retVal.Body.GetCustomerInfoResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginGetCustomerInfo(GetCustomerInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCustomerInfo(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomerInfo(string asProductID, System.AsyncCallback callback, object asyncState) {
            GetCustomerInfoRequest inValue = new GetCustomerInfoRequest();
            inValue.Body = new GetCustomerInfoRequestBody();
            inValue.Body.asProductID = asProductID;
            return ((ActivationServiceSoap)(this)).BeginGetCustomerInfo(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerInfoResponse ActivationWebService.ActivationServiceSoap.EndGetCustomerInfo(System.IAsyncResult result) {
            return base.Channel.EndGetCustomerInfo(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetCustomerInfo(System.IAsyncResult result) {
            GetCustomerInfoResponse retVal = ((ActivationServiceSoap)(this)).EndGetCustomerInfo(result);
            return retVal.Body.GetCustomerInfoResult;
        }
        
        private System.IAsyncResult OnBeginGetCustomerInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            return this.BeginGetCustomerInfo(asProductID, callback, asyncState);
        }
        
        private object[] OnEndGetCustomerInfo(System.IAsyncResult result) {
            string retVal = this.EndGetCustomerInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCustomerInfoCompleted(object state) {
            if ((this.GetCustomerInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCustomerInfoCompleted(this, new GetCustomerInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetCustomerInfoAsync(string asProductID) {
            this.GetCustomerInfoAsync(asProductID, null);
        }
        
        /// <remarks/>
        public void GetCustomerInfoAsync(string asProductID, object userState) {
            if ((this.OnBeginGetCustomerInfoDelegate == null)) {
                this.OnBeginGetCustomerInfoDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginGetCustomerInfo);
            }
            if ((this.OnEndGetCustomerInfoDelegate == null)) {
                this.OnEndGetCustomerInfoDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndGetCustomerInfo);
            }
            if ((this.OnGetCustomerInfoCompletedDelegate == null)) {
                this.OnGetCustomerInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomerInfoCompleted);
            }
            base.InvokeAsync(this.OnBeginGetCustomerInfoDelegate, new object[] {
                        asProductID}, this.OnEndGetCustomerInfoDelegate, this.OnGetCustomerInfoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemInfoResponse ActivationWebService.ActivationServiceSoap.GetSystemInfo(GetSystemInfoRequest request) {
            return base.Channel.GetSystemInfo(request);
        }
        
        /// <remarks/>
        public string GetSystemInfo() {
            GetSystemInfoRequest inValue = new GetSystemInfoRequest();
            inValue.Body = new GetSystemInfoRequestBody();
            GetSystemInfoResponse retVal = ((ActivationServiceSoap)(this)).GetSystemInfo(inValue);
            return retVal.Body.GetSystemInfoResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginGetSystemInfo(GetSystemInfoRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemInfo(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemInfo(System.AsyncCallback callback, object asyncState) {
            GetSystemInfoRequest inValue = new GetSystemInfoRequest();
            inValue.Body = new GetSystemInfoRequestBody();
            return ((ActivationServiceSoap)(this)).BeginGetSystemInfo(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemInfoResponse ActivationWebService.ActivationServiceSoap.EndGetSystemInfo(System.IAsyncResult result) {
            return base.Channel.EndGetSystemInfo(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetSystemInfo(System.IAsyncResult result) {
            GetSystemInfoResponse retVal = ((ActivationServiceSoap)(this)).EndGetSystemInfo(result);
            return retVal.Body.GetSystemInfoResult;
        }
        
        private System.IAsyncResult OnBeginGetSystemInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSystemInfo(callback, asyncState);
        }
        
        private object[] OnEndGetSystemInfo(System.IAsyncResult result) {
            string retVal = this.EndGetSystemInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSystemInfoCompleted(object state) {
            if ((this.GetSystemInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemInfoCompleted(this, new GetSystemInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void GetSystemInfoAsync() {
            this.GetSystemInfoAsync(null);
        }
        
        /// <remarks/>
        public void GetSystemInfoAsync(object userState) {
            if ((this.OnBeginGetSystemInfoDelegate == null)) {
                this.OnBeginGetSystemInfoDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginGetSystemInfo);
            }
            if ((this.OnEndGetSystemInfoDelegate == null)) {
                this.OnEndGetSystemInfoDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndGetSystemInfo);
            }
            if ((this.OnGetSystemInfoCompletedDelegate == null)) {
                this.OnGetSystemInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemInfoCompleted);
            }
            base.InvokeAsync(this.OnBeginGetSystemInfoDelegate, null, this.OnEndGetSystemInfoDelegate, this.OnGetSystemInfoCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseExistsResponse ActivationWebService.ActivationServiceSoap.LicenseExists(LicenseExistsRequest request) {
            return base.Channel.LicenseExists(request);
        }
        
        /// <remarks/>
        public bool LicenseExists(string asProductID, out bool abIsActivated) {
            LicenseExistsRequest inValue = new LicenseExistsRequest();
            inValue.Body = new LicenseExistsRequestBody();
            inValue.Body.asProductID = asProductID;
            LicenseExistsResponse retVal = ((ActivationServiceSoap)(this)).LicenseExists(inValue);
            abIsActivated = retVal.Body.abIsActivated;
            return retVal.Body.LicenseExistsResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginLicenseExists(LicenseExistsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLicenseExists(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLicenseExists(string asProductID, System.AsyncCallback callback, object asyncState) {
            LicenseExistsRequest inValue = new LicenseExistsRequest();
            inValue.Body = new LicenseExistsRequestBody();
            inValue.Body.asProductID = asProductID;
            return ((ActivationServiceSoap)(this)).BeginLicenseExists(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseExistsResponse ActivationWebService.ActivationServiceSoap.EndLicenseExists(System.IAsyncResult result) {
            return base.Channel.EndLicenseExists(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndLicenseExists(System.IAsyncResult result, out bool abIsActivated) {
            LicenseExistsResponse retVal = ((ActivationServiceSoap)(this)).EndLicenseExists(result);
            abIsActivated = retVal.Body.abIsActivated;
            return retVal.Body.LicenseExistsResult;
        }
        
        private System.IAsyncResult OnBeginLicenseExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            return this.BeginLicenseExists(asProductID, callback, asyncState);
        }
        
        private object[] OnEndLicenseExists(System.IAsyncResult result) {
            bool abIsActivated;
            bool retVal = this.EndLicenseExists(result, out abIsActivated);
            return new object[] {
                    abIsActivated,
                    retVal};
        }
        
        private void OnLicenseExistsCompleted(object state) {
            if ((this.LicenseExistsCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LicenseExistsCompleted(this, new LicenseExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LicenseExistsAsync(string asProductID) {
            this.LicenseExistsAsync(asProductID, null);
        }
        
        /// <remarks/>
        public void LicenseExistsAsync(string asProductID, object userState) {
            if ((this.OnBeginLicenseExistsDelegate == null)) {
                this.OnBeginLicenseExistsDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginLicenseExists);
            }
            if ((this.OnEndLicenseExistsDelegate == null)) {
                this.OnEndLicenseExistsDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndLicenseExists);
            }
            if ((this.OnLicenseExistsCompletedDelegate == null)) {
                this.OnLicenseExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLicenseExistsCompleted);
            }
            base.InvokeAsync(this.OnBeginLicenseExistsDelegate, new object[] {
                        asProductID}, this.OnEndLicenseExistsDelegate, this.OnLicenseExistsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse ActivationWebService.ActivationServiceSoap.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        /// <remarks/>
        public bool Login(string asUserName, string asPassword) {
            LoginRequest inValue = new LoginRequest();
            inValue.Body = new LoginRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            LoginResponse retVal = ((ActivationServiceSoap)(this)).Login(inValue);
            return retVal.Body.LoginResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginLogin(LoginRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogin(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogin(string asUserName, string asPassword, System.AsyncCallback callback, object asyncState) {
            LoginRequest inValue = new LoginRequest();
            inValue.Body = new LoginRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            return ((ActivationServiceSoap)(this)).BeginLogin(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse ActivationWebService.ActivationServiceSoap.EndLogin(System.IAsyncResult result) {
            return base.Channel.EndLogin(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndLogin(System.IAsyncResult result) {
            LoginResponse retVal = ((ActivationServiceSoap)(this)).EndLogin(result);
            return retVal.Body.LoginResult;
        }
        
        private System.IAsyncResult OnBeginLogin(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asUserName = ((string)(inValues[0]));
            string asPassword = ((string)(inValues[1]));
            return this.BeginLogin(asUserName, asPassword, callback, asyncState);
        }
        
        private object[] OnEndLogin(System.IAsyncResult result) {
            bool retVal = this.EndLogin(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginCompleted(object state) {
            if ((this.LoginCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginAsync(string asUserName, string asPassword) {
            this.LoginAsync(asUserName, asPassword, null);
        }
        
        /// <remarks/>
        public void LoginAsync(string asUserName, string asPassword, object userState) {
            if ((this.OnBeginLoginDelegate == null)) {
                this.OnBeginLoginDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginLogin);
            }
            if ((this.OnEndLoginDelegate == null)) {
                this.OnEndLoginDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndLogin);
            }
            if ((this.OnLoginCompletedDelegate == null)) {
                this.OnLoginCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginCompleted);
            }
            base.InvokeAsync(this.OnBeginLoginDelegate, new object[] {
                        asUserName,
                        asPassword}, this.OnEndLoginDelegate, this.OnLoginCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginToLicenseShopResponse ActivationWebService.ActivationServiceSoap.LoginToLicenseShop(LoginToLicenseShopRequest request) {
            return base.Channel.LoginToLicenseShop(request);
        }
        
        /// <remarks/>
        public Cylarel.Licensing.LicenseManager.ActivationWebService.LoginResult LoginToLicenseShop(string asUserName, string asPassword) {
            LoginToLicenseShopRequest inValue = new LoginToLicenseShopRequest();
            inValue.Body = new LoginToLicenseShopRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            LoginToLicenseShopResponse retVal = ((ActivationServiceSoap)(this)).LoginToLicenseShop(inValue);
            return retVal.Body.LoginToLicenseShopResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginLoginToLicenseShop(LoginToLicenseShopRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLoginToLicenseShop(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLoginToLicenseShop(string asUserName, string asPassword, System.AsyncCallback callback, object asyncState) {
            LoginToLicenseShopRequest inValue = new LoginToLicenseShopRequest();
            inValue.Body = new LoginToLicenseShopRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            return ((ActivationServiceSoap)(this)).BeginLoginToLicenseShop(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginToLicenseShopResponse ActivationWebService.ActivationServiceSoap.EndLoginToLicenseShop(System.IAsyncResult result) {
            return base.Channel.EndLoginToLicenseShop(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Cylarel.Licensing.LicenseManager.ActivationWebService.LoginResult EndLoginToLicenseShop(System.IAsyncResult result) {
            LoginToLicenseShopResponse retVal = ((ActivationServiceSoap)(this)).EndLoginToLicenseShop(result);
            return retVal.Body.LoginToLicenseShopResult;
        }
        
        private System.IAsyncResult OnBeginLoginToLicenseShop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asUserName = ((string)(inValues[0]));
            string asPassword = ((string)(inValues[1]));
            return this.BeginLoginToLicenseShop(asUserName, asPassword, callback, asyncState);
        }
        
        private object[] OnEndLoginToLicenseShop(System.IAsyncResult result) {
            Cylarel.Licensing.LicenseManager.ActivationWebService.LoginResult retVal = this.EndLoginToLicenseShop(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLoginToLicenseShopCompleted(object state) {
            if ((this.LoginToLicenseShopCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LoginToLicenseShopCompleted(this, new LoginToLicenseShopCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LoginToLicenseShopAsync(string asUserName, string asPassword) {
            this.LoginToLicenseShopAsync(asUserName, asPassword, null);
        }
        
        /// <remarks/>
        public void LoginToLicenseShopAsync(string asUserName, string asPassword, object userState) {
            if ((this.OnBeginLoginToLicenseShopDelegate == null)) {
                this.OnBeginLoginToLicenseShopDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginLoginToLicenseShop);
            }
            if ((this.OnEndLoginToLicenseShopDelegate == null)) {
                this.OnEndLoginToLicenseShopDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndLoginToLicenseShop);
            }
            if ((this.OnLoginToLicenseShopCompletedDelegate == null)) {
                this.OnLoginToLicenseShopCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLoginToLicenseShopCompleted);
            }
            base.InvokeAsync(this.OnBeginLoginToLicenseShopDelegate, new object[] {
                        asUserName,
                        asPassword}, this.OnEndLoginToLicenseShopDelegate, this.OnLoginToLicenseShopCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void Logout() {
            base.Channel.Logout();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginLogout(callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            this.EndLogout(result);
            return null;
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogoutAsync() {
            this.LogoutAsync(null);
        }
        
        /// <remarks/>
        public void LogoutAsync(object userState) {
            if ((this.OnBeginLogoutDelegate == null)) {
                this.OnBeginLogoutDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.OnEndLogoutDelegate == null)) {
                this.OnEndLogoutDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.OnLogoutCompletedDelegate == null)) {
                this.OnLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.OnBeginLogoutDelegate, null, this.OnEndLogoutDelegate, this.OnLogoutCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void LogoutFromLicenseShop() {
            base.Channel.LogoutFromLicenseShop();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginLogoutFromLicenseShop(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogoutFromLicenseShop(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndLogoutFromLicenseShop(System.IAsyncResult result) {
            base.Channel.EndLogoutFromLicenseShop(result);
        }
        
        private System.IAsyncResult OnBeginLogoutFromLicenseShop(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginLogoutFromLicenseShop(callback, asyncState);
        }
        
        private object[] OnEndLogoutFromLicenseShop(System.IAsyncResult result) {
            this.EndLogoutFromLicenseShop(result);
            return null;
        }
        
        private void OnLogoutFromLicenseShopCompleted(object state) {
            if ((this.LogoutFromLicenseShopCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.LogoutFromLicenseShopCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void LogoutFromLicenseShopAsync() {
            this.LogoutFromLicenseShopAsync(null);
        }
        
        /// <remarks/>
        public void LogoutFromLicenseShopAsync(object userState) {
            if ((this.OnBeginLogoutFromLicenseShopDelegate == null)) {
                this.OnBeginLogoutFromLicenseShopDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginLogoutFromLicenseShop);
            }
            if ((this.OnEndLogoutFromLicenseShopDelegate == null)) {
                this.OnEndLogoutFromLicenseShopDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndLogoutFromLicenseShop);
            }
            if ((this.OnLogoutFromLicenseShopCompletedDelegate == null)) {
                this.OnLogoutFromLicenseShopCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutFromLicenseShopCompleted);
            }
            base.InvokeAsync(this.OnBeginLogoutFromLicenseShopDelegate, null, this.OnEndLogoutFromLicenseShopDelegate, this.OnLogoutFromLicenseShopCompletedDelegate, userState);
        }
        
        /// <remarks/>
        public void ResetLicenseShopLogins() {
            base.Channel.ResetLicenseShopLogins();
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginResetLicenseShopLogins(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResetLicenseShopLogins(callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndResetLicenseShopLogins(System.IAsyncResult result) {
            base.Channel.EndResetLicenseShopLogins(result);
        }
        
        private System.IAsyncResult OnBeginResetLicenseShopLogins(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginResetLicenseShopLogins(callback, asyncState);
        }
        
        private object[] OnEndResetLicenseShopLogins(System.IAsyncResult result) {
            this.EndResetLicenseShopLogins(result);
            return null;
        }
        
        private void OnResetLicenseShopLoginsCompleted(object state) {
            if ((this.ResetLicenseShopLoginsCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ResetLicenseShopLoginsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ResetLicenseShopLoginsAsync() {
            this.ResetLicenseShopLoginsAsync(null);
        }
        
        /// <remarks/>
        public void ResetLicenseShopLoginsAsync(object userState) {
            if ((this.OnBeginResetLicenseShopLoginsDelegate == null)) {
                this.OnBeginResetLicenseShopLoginsDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginResetLicenseShopLogins);
            }
            if ((this.OnEndResetLicenseShopLoginsDelegate == null)) {
                this.OnEndResetLicenseShopLoginsDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndResetLicenseShopLogins);
            }
            if ((this.OnResetLicenseShopLoginsCompletedDelegate == null)) {
                this.OnResetLicenseShopLoginsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResetLicenseShopLoginsCompleted);
            }
            base.InvokeAsync(this.OnBeginResetLicenseShopLoginsDelegate, null, this.OnEndResetLicenseShopLoginsDelegate, this.OnResetLicenseShopLoginsCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendEMailResponse ActivationWebService.ActivationServiceSoap.SendEMail(SendEMailRequest request) {
            return base.Channel.SendEMail(request);
        }
        
        /// <remarks/>
        public void SendEMail(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList) {
            SendEMailRequest inValue = new SendEMailRequest();
            inValue.Body = new SendEMailRequestBody();
            inValue.Body.mailConfigId = mailConfigId;
            inValue.Body.licenseTypeId = licenseTypeId;
            inValue.Body.customerId = customerId;
            inValue.Body.purchaseList = purchaseList;
            ((ActivationServiceSoap)(this)).SendEMail(inValue);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginSendEMail(SendEMailRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSendEMail(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSendEMail(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList, System.AsyncCallback callback, object asyncState) {
            SendEMailRequest inValue = new SendEMailRequest();
            inValue.Body = new SendEMailRequestBody();
            inValue.Body.mailConfigId = mailConfigId;
            inValue.Body.licenseTypeId = licenseTypeId;
            inValue.Body.customerId = customerId;
            inValue.Body.purchaseList = purchaseList;
            return ((ActivationServiceSoap)(this)).BeginSendEMail(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendEMailResponse ActivationWebService.ActivationServiceSoap.EndSendEMail(System.IAsyncResult result) {
            return base.Channel.EndSendEMail(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSendEMail(System.IAsyncResult result) {
            ((ActivationServiceSoap)(this)).EndSendEMail(result);
        }
        
        private System.IAsyncResult OnBeginSendEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int mailConfigId = ((int)(inValues[0]));
            int licenseTypeId = ((int)(inValues[1]));
            int customerId = ((int)(inValues[2]));
            System.Xml.Linq.XElement purchaseList = ((System.Xml.Linq.XElement)(inValues[3]));
            return this.BeginSendEMail(mailConfigId, licenseTypeId, customerId, purchaseList, callback, asyncState);
        }
        
        private object[] OnEndSendEMail(System.IAsyncResult result) {
            this.EndSendEMail(result);
            return null;
        }
        
        private void OnSendEMailCompleted(object state) {
            if ((this.SendEMailCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SendEMailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void SendEMailAsync(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList) {
            this.SendEMailAsync(mailConfigId, licenseTypeId, customerId, purchaseList, null);
        }
        
        /// <remarks/>
        public void SendEMailAsync(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList, object userState) {
            if ((this.OnBeginSendEMailDelegate == null)) {
                this.OnBeginSendEMailDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginSendEMail);
            }
            if ((this.OnEndSendEMailDelegate == null)) {
                this.OnEndSendEMailDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndSendEMail);
            }
            if ((this.OnSendEMailCompletedDelegate == null)) {
                this.OnSendEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSendEMailCompleted);
            }
            base.InvokeAsync(this.OnBeginSendEMailDelegate, new object[] {
                        mailConfigId,
                        licenseTypeId,
                        customerId,
                        purchaseList}, this.OnEndSendEMailDelegate, this.OnSendEMailCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareEncryptedLicenseResponse ActivationWebService.ActivationServiceSoap.PrepareEncryptedLicense(PrepareEncryptedLicenseRequest request) {
            return base.Channel.PrepareEncryptedLicense(request);
        }
        
        /// <remarks/>
        public string PrepareEncryptedLicense(System.Xml.Linq.XElement customerInfo) {
            PrepareEncryptedLicenseRequest inValue = new PrepareEncryptedLicenseRequest();
            inValue.Body = new PrepareEncryptedLicenseRequestBody();
            inValue.Body.customerInfo = customerInfo;
            PrepareEncryptedLicenseResponse retVal = ((ActivationServiceSoap)(this)).PrepareEncryptedLicense(inValue);
            return retVal.Body.PrepareEncryptedLicenseResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginPrepareEncryptedLicense(PrepareEncryptedLicenseRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPrepareEncryptedLicense(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPrepareEncryptedLicense(System.Xml.Linq.XElement customerInfo, System.AsyncCallback callback, object asyncState) {
            PrepareEncryptedLicenseRequest inValue = new PrepareEncryptedLicenseRequest();
            inValue.Body = new PrepareEncryptedLicenseRequestBody();
            inValue.Body.customerInfo = customerInfo;
            return ((ActivationServiceSoap)(this)).BeginPrepareEncryptedLicense(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareEncryptedLicenseResponse ActivationWebService.ActivationServiceSoap.EndPrepareEncryptedLicense(System.IAsyncResult result) {
            return base.Channel.EndPrepareEncryptedLicense(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndPrepareEncryptedLicense(System.IAsyncResult result) {
            PrepareEncryptedLicenseResponse retVal = ((ActivationServiceSoap)(this)).EndPrepareEncryptedLicense(result);
            return retVal.Body.PrepareEncryptedLicenseResult;
        }
        
        private System.IAsyncResult OnBeginPrepareEncryptedLicense(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Xml.Linq.XElement customerInfo = ((System.Xml.Linq.XElement)(inValues[0]));
            return this.BeginPrepareEncryptedLicense(customerInfo, callback, asyncState);
        }
        
        private object[] OnEndPrepareEncryptedLicense(System.IAsyncResult result) {
            string retVal = this.EndPrepareEncryptedLicense(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPrepareEncryptedLicenseCompleted(object state) {
            if ((this.PrepareEncryptedLicenseCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.PrepareEncryptedLicenseCompleted(this, new PrepareEncryptedLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void PrepareEncryptedLicenseAsync(System.Xml.Linq.XElement customerInfo) {
            this.PrepareEncryptedLicenseAsync(customerInfo, null);
        }
        
        /// <remarks/>
        public void PrepareEncryptedLicenseAsync(System.Xml.Linq.XElement customerInfo, object userState) {
            if ((this.OnBeginPrepareEncryptedLicenseDelegate == null)) {
                this.OnBeginPrepareEncryptedLicenseDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginPrepareEncryptedLicense);
            }
            if ((this.OnEndPrepareEncryptedLicenseDelegate == null)) {
                this.OnEndPrepareEncryptedLicenseDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndPrepareEncryptedLicense);
            }
            if ((this.OnPrepareEncryptedLicenseCompletedDelegate == null)) {
                this.OnPrepareEncryptedLicenseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPrepareEncryptedLicenseCompleted);
            }
            base.InvokeAsync(this.OnBeginPrepareEncryptedLicenseDelegate, new object[] {
                        customerInfo}, this.OnEndPrepareEncryptedLicenseDelegate, this.OnPrepareEncryptedLicenseCompletedDelegate, userState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateProductResponse ActivationWebService.ActivationServiceSoap.ValidateProduct(ValidateProductRequest request) {
            return base.Channel.ValidateProduct(request);
        }
        
        /// <remarks/>
        public bool ValidateProduct(string asProductID, string asActivationKey) {
            ValidateProductRequest inValue = new ValidateProductRequest();
            inValue.Body = new ValidateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            ValidateProductResponse retVal = ((ActivationServiceSoap)(this)).ValidateProduct(inValue);
            return retVal.Body.ValidateProductResult;
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ActivationWebService.ActivationServiceSoap.BeginValidateProduct(ValidateProductRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateProduct(request, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginValidateProduct(string asProductID, string asActivationKey, System.AsyncCallback callback, object asyncState) {
            ValidateProductRequest inValue = new ValidateProductRequest();
            inValue.Body = new ValidateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            return ((ActivationServiceSoap)(this)).BeginValidateProduct(inValue, callback, asyncState);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateProductResponse ActivationWebService.ActivationServiceSoap.EndValidateProduct(System.IAsyncResult result) {
            return base.Channel.EndValidateProduct(result);
        }
        
        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndValidateProduct(System.IAsyncResult result) {
            ValidateProductResponse retVal = ((ActivationServiceSoap)(this)).EndValidateProduct(result);
            return retVal.Body.ValidateProductResult;
        }
        
        private System.IAsyncResult OnBeginValidateProduct(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string asProductID = ((string)(inValues[0]));
            string asActivationKey = ((string)(inValues[1]));
            return this.BeginValidateProduct(asProductID, asActivationKey, callback, asyncState);
        }
        
        private object[] OnEndValidateProduct(System.IAsyncResult result) {
            bool retVal = this.EndValidateProduct(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateProductCompleted(object state) {
            if ((this.ValidateProductCompleted != null)) {
                System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ActivationServiceSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateProductCompleted(this, new ValidateProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void ValidateProductAsync(string asProductID, string asActivationKey) {
            this.ValidateProductAsync(asProductID, asActivationKey, null);
        }
        
        /// <remarks/>
        public void ValidateProductAsync(string asProductID, string asActivationKey, object userState) {
            if ((this.OnBeginValidateProductDelegate == null)) {
                this.OnBeginValidateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.BeginOperationDelegate(this.OnBeginValidateProduct);
            }
            if ((this.OnEndValidateProductDelegate == null)) {
                this.OnEndValidateProductDelegate = new System.ServiceModel.ClientBase<ActivationServiceSoap>.EndOperationDelegate(this.OnEndValidateProduct);
            }
            if ((this.OnValidateProductCompletedDelegate == null)) {
                this.OnValidateProductCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateProductCompleted);
            }
            base.InvokeAsync(this.OnBeginValidateProductDelegate, new object[] {
                        asProductID,
                        asActivationKey}, this.OnEndValidateProductDelegate, this.OnValidateProductCompletedDelegate, userState);
        }
    }
}
