using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Cylarel.Licensing.AWS;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
internal class ActivationServiceClient : ClientBase<ActivationServiceSoap>, ActivationServiceSoap {
    
    private BeginOperationDelegate onBeginActivateProductDelegate;
    private EndOperationDelegate onEndActivateProductDelegate;
    private SendOrPostCallback onActivateProductCompletedDelegate;
    private BeginOperationDelegate onBeginActivateProductGetKeyDelegate;
    private EndOperationDelegate onEndActivateProductGetKeyDelegate;
    private SendOrPostCallback onActivateProductGetKeyCompletedDelegate;
    private BeginOperationDelegate onBeginCreatePurchaseDelegate;
    private EndOperationDelegate onEndCreatePurchaseDelegate;
    private SendOrPostCallback onCreatePurchaseCompletedDelegate;
    private BeginOperationDelegate onBeginDeactivateProductDelegate;
    private EndOperationDelegate onEndDeactivateProductDelegate;
    private SendOrPostCallback onDeactivateProductCompletedDelegate;
    private BeginOperationDelegate onBeginDelayedPurchaseCreationDelegate;
    private EndOperationDelegate onEndDelayedPurchaseCreationDelegate;
    private SendOrPostCallback onDelayedPurchaseCreationCompletedDelegate;
    private BeginOperationDelegate onBeginExpiryDateDelegate;
    private EndOperationDelegate onEndExpiryDateDelegate;
    private SendOrPostCallback onExpiryDateCompletedDelegate;
    private BeginOperationDelegate onBeginGenerateActivationKeyDelegate;
    private EndOperationDelegate onEndGenerateActivationKeyDelegate;
    private SendOrPostCallback onGenerateActivationKeyCompletedDelegate;
    private BeginOperationDelegate onBeginGenerateUnlockKeyDelegate;
    private EndOperationDelegate onEndGenerateUnlockKeyDelegate;
    private SendOrPostCallback onGenerateUnlockKeyCompletedDelegate;
    private BeginOperationDelegate onBeginGenerateUnlockKeyBundleDelegate;
    private EndOperationDelegate onEndGenerateUnlockKeyBundleDelegate;
    private SendOrPostCallback onGenerateUnlockKeyBundleCompletedDelegate;
    private BeginOperationDelegate onBeginGetCustomerInfoDelegate;
    private EndOperationDelegate onEndGetCustomerInfoDelegate;
    private SendOrPostCallback onGetCustomerInfoCompletedDelegate;
    private BeginOperationDelegate onBeginGetLogInfoDelegate;
    private EndOperationDelegate onEndGetLogInfoDelegate;
    private SendOrPostCallback onGetLogInfoCompletedDelegate;
    private BeginOperationDelegate onBeginGetSystemInfoDelegate;
    private EndOperationDelegate onEndGetSystemInfoDelegate;
    private SendOrPostCallback onGetSystemInfoCompletedDelegate;
    private BeginOperationDelegate onBeginLicenseExistsDelegate;
    private EndOperationDelegate onEndLicenseExistsDelegate;
    private SendOrPostCallback onLicenseExistsCompletedDelegate;
    private BeginOperationDelegate onBeginLoginDelegate;
    private EndOperationDelegate onEndLoginDelegate;
    private SendOrPostCallback onLoginCompletedDelegate;
    private BeginOperationDelegate onBeginLoginToLicenseShopDelegate;
    private EndOperationDelegate onEndLoginToLicenseShopDelegate;
    private SendOrPostCallback onLoginToLicenseShopCompletedDelegate;
    private BeginOperationDelegate onBeginLogoutDelegate;
    private EndOperationDelegate onEndLogoutDelegate;
    private SendOrPostCallback onLogoutCompletedDelegate;
    private BeginOperationDelegate onBeginLogoutFromLicenseShopDelegate;
    private EndOperationDelegate onEndLogoutFromLicenseShopDelegate;
    private SendOrPostCallback onLogoutFromLicenseShopCompletedDelegate;
    private BeginOperationDelegate onBeginRequestSessionlessOperationDelegate;
    private EndOperationDelegate onEndRequestSessionlessOperationDelegate;
    private SendOrPostCallback onRequestSessionlessOperationCompletedDelegate;
    private BeginOperationDelegate onBeginResetLicenseShopLoginsDelegate;
    private EndOperationDelegate onEndResetLicenseShopLoginsDelegate;
    private SendOrPostCallback onResetLicenseShopLoginsCompletedDelegate;
    private BeginOperationDelegate onBeginSendEMailDelegate;
    private EndOperationDelegate onEndSendEMailDelegate;
    private SendOrPostCallback onSendEMailCompletedDelegate;
    private BeginOperationDelegate onBeginPrepareEncryptedLicenseDelegate;
    private EndOperationDelegate onEndPrepareEncryptedLicenseDelegate;
    private SendOrPostCallback onPrepareEncryptedLicenseCompletedDelegate;
    private BeginOperationDelegate onBeginValidateProductDelegate;
    private EndOperationDelegate onEndValidateProductDelegate;
    private SendOrPostCallback onValidateProductCompletedDelegate;
    
    public ActivationServiceClient() {
    }
    
    public ActivationServiceClient(string endpointConfigurationName) : base(endpointConfigurationName) {
    }
    
    public ActivationServiceClient(string endpointConfigurationName, string remoteAddress) : base(endpointConfigurationName, remoteAddress) {
    }
    
    public ActivationServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress) : base(endpointConfigurationName, remoteAddress) {
    }
    
    public ActivationServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
    }
    
    public event EventHandler<BooleanResultCompletedEventArgs> ActivateProductCompleted;
    
    public event EventHandler<ActivateProductGetKeyCompletedEventArgs> ActivateProductGetKeyCompleted;
    
    public event EventHandler<UnlockKeyListCompletedEventArgs> CreatePurchaseCompleted;
    
    public event EventHandler<DeactivateProductCompletedEventArgs> DeactivateProductCompleted;
    
    public event EventHandler<DelayedCreationCompletedEventArgs> DelayedPurchaseCreationCompleted;
    
    public event EventHandler<NullableDateCompletedEventArgs> ExpiryDateCompleted;
    
    public event EventHandler<GenerateActivationKeyCompletedEventArgs> GenerateActivationKeyCompleted;
    
    public event EventHandler<GenerateUnlockKeyCompletedEventArgs> GenerateUnlockKeyCompleted;
    
    public event EventHandler<StringArrayCompletedEventArgs> GenerateUnlockKeyBundleCompleted;
    
    public event EventHandler<StringCompletedEventArgs> GetCustomerInfoCompleted;
    
    public event EventHandler<GetLogInfoCompletedEventArgs> GetLogInfoCompleted;
    
    public event EventHandler<GetSystemInfoCompletedEventArgs> GetSystemInfoCompleted;
    
    public event EventHandler<ActivationCompletedEventArgs> LicenseExistsCompleted;
    
    public event EventHandler<FlagCompletedEventArgs> LoginCompleted;
    
    public event EventHandler<LoginCompletedEventArgs> LoginToLicenseShopCompleted;
    
    public event EventHandler<AsyncCompletedEventArgs> LogoutCompleted;
    
    public event EventHandler<AsyncCompletedEventArgs> LogoutFromLicenseShopCompleted;
    
    public event EventHandler<TextCompletedEventArgs> RequestSessionlessOperationCompleted;
    
    public event EventHandler<AsyncCompletedEventArgs> ResetLicenseShopLoginsCompleted;
    
    public event EventHandler<AsyncCompletedEventArgs> SendEMailCompleted;
    
    public event EventHandler<PrepareEncryptedLicenseCompletedEventArgs> PrepareEncryptedLicenseCompleted;
    
    public event EventHandler<ConfirmationCompletedEventArgs> ValidateProductCompleted;
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ActivateProductResponseMessage ActivationServiceSoap.ActivateProduct(ActivateProductRequestMessage request) {
        return base.Channel.ActivateProduct(request);
    }
    
    public bool ActivateProduct(string asProductID) {
        ActivateProductRequestMessage inValue = new ActivateProductRequestMessage();
        inValue.Body = new ActivateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        return ((ActivationServiceSoap)(this)).ActivateProduct(inValue).Body.ActivateProductResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginActivateProduct(ActivateProductRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginActivateProduct(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginActivateProduct(string asProductID, AsyncCallback callback, object asyncState) {
        ActivateProductRequestMessage inValue = new ActivateProductRequestMessage();
        inValue.Body = new ActivateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        return ((ActivationServiceSoap)(this)).BeginActivateProduct(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ActivateProductResponseMessage ActivationServiceSoap.EndActivateProduct(IAsyncResult result) {
        return base.Channel.EndActivateProduct(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndActivateProduct(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndActivateProduct(result).Body.ActivateProductResult;
    }
    
    private IAsyncResult OnBeginActivateProduct(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        return this.BeginActivateProduct(asProductID, callback, asyncState);
    }
    
    private object[] OnEndActivateProduct(IAsyncResult result) {
        bool retVal = this.EndActivateProduct(result);
        return new object[] { retVal };
    }
    
    private void OnActivateProductCompleted(object state) {
        if ((this.ActivateProductCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ActivateProductCompleted(this, new BooleanResultCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ActivateProductAsync(string asProductID) {
        this.ActivateProductAsync(asProductID, null);
    }
    
    public void ActivateProductAsync(string asProductID, object userState) {
        if ((this.onBeginActivateProductDelegate == null)) {
            this.onBeginActivateProductDelegate = new BeginOperationDelegate(this.OnBeginActivateProduct);
        }
        if ((this.onEndActivateProductDelegate == null)) {
            this.onEndActivateProductDelegate = new EndOperationDelegate(this.OnEndActivateProduct);
        }
        if ((this.onActivateProductCompletedDelegate == null)) {
            this.onActivateProductCompletedDelegate = new SendOrPostCallback(this.OnActivateProductCompleted);
        }
        base.InvokeAsync(this.onBeginActivateProductDelegate, new object[] { asProductID }, this.onEndActivateProductDelegate, this.onActivateProductCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ActivateProductGetKeyResponseMessage ActivationServiceSoap.ActivateProductGetKey(ActivateProductGetKeyRequestMessage request) {
        return base.Channel.ActivateProductGetKey(request);
    }
    
    public string ActivateProductGetKey(string asProductID, bool abSendEMail) {
        ActivateProductGetKeyRequestMessage inValue = new ActivateProductGetKeyRequestMessage();
        inValue.Body = new ActivateProductGetKeyRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.abSendEMail = abSendEMail;
        return ((ActivationServiceSoap)(this)).ActivateProductGetKey(inValue).Body.ActivateProductGetKeyResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginActivateProductGetKey(ActivateProductGetKeyRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginActivateProductGetKey(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginActivateProductGetKey(string asProductID, bool abSendEMail, AsyncCallback callback, object asyncState) {
        ActivateProductGetKeyRequestMessage inValue = new ActivateProductGetKeyRequestMessage();
        inValue.Body = new ActivateProductGetKeyRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.abSendEMail = abSendEMail;
        return ((ActivationServiceSoap)(this)).BeginActivateProductGetKey(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ActivateProductGetKeyResponseMessage ActivationServiceSoap.EndActivateProductGetKey(IAsyncResult result) {
        return base.Channel.EndActivateProductGetKey(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndActivateProductGetKey(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndActivateProductGetKey(result).Body.ActivateProductGetKeyResult;
    }
    
    private IAsyncResult OnBeginActivateProductGetKey(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        bool abSendEMail = ((bool)(inValues[1]));
        return this.BeginActivateProductGetKey(asProductID, abSendEMail, callback, asyncState);
    }
    
    private object[] OnEndActivateProductGetKey(IAsyncResult result) {
        string retVal = this.EndActivateProductGetKey(result);
        return new object[] { retVal };
    }
    
    private void OnActivateProductGetKeyCompleted(object state) {
        if ((this.ActivateProductGetKeyCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ActivateProductGetKeyCompleted(this, new ActivateProductGetKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ActivateProductGetKeyAsync(string asProductID, bool abSendEMail) {
        this.ActivateProductGetKeyAsync(asProductID, abSendEMail, null);
    }
    
    public void ActivateProductGetKeyAsync(string asProductID, bool abSendEMail, object userState) {
        if ((this.onBeginActivateProductGetKeyDelegate == null)) {
            this.onBeginActivateProductGetKeyDelegate = new BeginOperationDelegate(this.OnBeginActivateProductGetKey);
        }
        if ((this.onEndActivateProductGetKeyDelegate == null)) {
            this.onEndActivateProductGetKeyDelegate = new EndOperationDelegate(this.OnEndActivateProductGetKey);
        }
        if ((this.onActivateProductGetKeyCompletedDelegate == null)) {
            this.onActivateProductGetKeyCompletedDelegate = new SendOrPostCallback(this.OnActivateProductGetKeyCompleted);
        }
        base.InvokeAsync(this.onBeginActivateProductGetKeyDelegate, new object[] { asProductID, abSendEMail }, this.onEndActivateProductGetKeyDelegate, this.onActivateProductGetKeyCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    CreatePurchaseResponseMessage ActivationServiceSoap.CreatePurchase(CreatePurchaseRequestMessage request) {
        return base.Channel.CreatePurchase(request);
    }
    
    public bool CreatePurchase(XElement customerXml, bool returnFullSaleInfo, out ArrayOfString aoUnlockKeyList) {
        CreatePurchaseRequestMessage inValue = new CreatePurchaseRequestMessage();
        inValue.Body = new CreatePurchaseRequestBody();
        inValue.Body.customerXml = customerXml;
        inValue.Body.returnFullSaleInfo = returnFullSaleInfo;
        CreatePurchaseResponseMessage retVal = ((ActivationServiceSoap)(this)).CreatePurchase(inValue);
        aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
        return retVal.Body.CreatePurchaseResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginCreatePurchase(CreatePurchaseRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginCreatePurchase(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginCreatePurchase(XElement customerXml, bool returnFullSaleInfo, AsyncCallback callback, object asyncState) {
        CreatePurchaseRequestMessage inValue = new CreatePurchaseRequestMessage();
        inValue.Body = new CreatePurchaseRequestBody();
        inValue.Body.customerXml = customerXml;
        inValue.Body.returnFullSaleInfo = returnFullSaleInfo;
        return ((ActivationServiceSoap)(this)).BeginCreatePurchase(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    CreatePurchaseResponseMessage ActivationServiceSoap.EndCreatePurchase(IAsyncResult result) {
        return base.Channel.EndCreatePurchase(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndCreatePurchase(IAsyncResult result, out ArrayOfString aoUnlockKeyList) {
        CreatePurchaseResponseMessage retVal = ((ActivationServiceSoap)(this)).EndCreatePurchase(result);
        aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
        return retVal.Body.CreatePurchaseResult;
    }
    
    private IAsyncResult OnBeginCreatePurchase(object[] inValues, AsyncCallback callback, object asyncState) {
        XElement customerXml = ((XElement)(inValues[0]));
        bool returnFullSaleInfo = ((bool)(inValues[1]));
        return this.BeginCreatePurchase(customerXml, returnFullSaleInfo, callback, asyncState);
    }
    
    private object[] OnEndCreatePurchase(IAsyncResult result) {
        ArrayOfString aoUnlockKeyList = this.GetDefaultValueForInitialization<ArrayOfString>();
        bool retVal = this.EndCreatePurchase(result, out aoUnlockKeyList);
        return new object[] { aoUnlockKeyList, retVal };
    }
    
    private void OnCreatePurchaseCompleted(object state) {
        if ((this.CreatePurchaseCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.CreatePurchaseCompleted(this, new UnlockKeyListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void CreatePurchaseAsync(XElement customerXml, bool returnFullSaleInfo) {
        this.CreatePurchaseAsync(customerXml, returnFullSaleInfo, null);
    }
    
    public void CreatePurchaseAsync(XElement customerXml, bool returnFullSaleInfo, object userState) {
        if ((this.onBeginCreatePurchaseDelegate == null)) {
            this.onBeginCreatePurchaseDelegate = new BeginOperationDelegate(this.OnBeginCreatePurchase);
        }
        if ((this.onEndCreatePurchaseDelegate == null)) {
            this.onEndCreatePurchaseDelegate = new EndOperationDelegate(this.OnEndCreatePurchase);
        }
        if ((this.onCreatePurchaseCompletedDelegate == null)) {
            this.onCreatePurchaseCompletedDelegate = new SendOrPostCallback(this.OnCreatePurchaseCompleted);
        }
        base.InvokeAsync(this.onBeginCreatePurchaseDelegate, new object[] { customerXml, returnFullSaleInfo }, this.onEndCreatePurchaseDelegate, this.onCreatePurchaseCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    DeactivateProductResponseMessage ActivationServiceSoap.DeactivateProduct(DeactivateProductRequestMessage request) {
        return base.Channel.DeactivateProduct(request);
    }
    
    public bool DeactivateProduct(string asProductID, string asActivationKey) {
        DeactivateProductRequestMessage inValue = new DeactivateProductRequestMessage();
        inValue.Body = new DeactivateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.asActivationKey = asActivationKey;
        return ((ActivationServiceSoap)(this)).DeactivateProduct(inValue).Body.DeactivateProductResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginDeactivateProduct(DeactivateProductRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginDeactivateProduct(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginDeactivateProduct(string asProductID, string asActivationKey, AsyncCallback callback, object asyncState) {
        DeactivateProductRequestMessage inValue = new DeactivateProductRequestMessage();
        inValue.Body = new DeactivateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.asActivationKey = asActivationKey;
        return ((ActivationServiceSoap)(this)).BeginDeactivateProduct(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    DeactivateProductResponseMessage ActivationServiceSoap.EndDeactivateProduct(IAsyncResult result) {
        return base.Channel.EndDeactivateProduct(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndDeactivateProduct(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndDeactivateProduct(result).Body.DeactivateProductResult;
    }
    
    private IAsyncResult OnBeginDeactivateProduct(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        string asActivationKey = ((string)(inValues[1]));
        return this.BeginDeactivateProduct(asProductID, asActivationKey, callback, asyncState);
    }
    
    private object[] OnEndDeactivateProduct(IAsyncResult result) {
        bool retVal = this.EndDeactivateProduct(result);
        return new object[] { retVal };
    }
    
    private void OnDeactivateProductCompleted(object state) {
        if ((this.DeactivateProductCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.DeactivateProductCompleted(this, new DeactivateProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void DeactivateProductAsync(string asProductID, string asActivationKey) {
        this.DeactivateProductAsync(asProductID, asActivationKey, null);
    }
    
    public void DeactivateProductAsync(string asProductID, string asActivationKey, object userState) {
        if ((this.onBeginDeactivateProductDelegate == null)) {
            this.onBeginDeactivateProductDelegate = new BeginOperationDelegate(this.OnBeginDeactivateProduct);
        }
        if ((this.onEndDeactivateProductDelegate == null)) {
            this.onEndDeactivateProductDelegate = new EndOperationDelegate(this.OnEndDeactivateProduct);
        }
        if ((this.onDeactivateProductCompletedDelegate == null)) {
            this.onDeactivateProductCompletedDelegate = new SendOrPostCallback(this.OnDeactivateProductCompleted);
        }
        base.InvokeAsync(this.onBeginDeactivateProductDelegate, new object[] { asProductID, asActivationKey }, this.onEndDeactivateProductDelegate, this.onDeactivateProductCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    DelayedPurchaseCreationResponseMessage ActivationServiceSoap.DelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request) {
        return base.Channel.DelayedPurchaseCreation(request);
    }
    
    public DelayedCreationResult DelayedPurchaseCreation(string asProductID, XElement customerInfo) {
        DelayedPurchaseCreationRequestMessage inValue = new DelayedPurchaseCreationRequestMessage();
        inValue.Body = new DelayedPurchaseCreationRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).DelayedPurchaseCreation(inValue).Body.DelayedPurchaseCreationResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginDelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginDelayedPurchaseCreation(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginDelayedPurchaseCreation(string asProductID, XElement customerInfo, AsyncCallback callback, object asyncState) {
        DelayedPurchaseCreationRequestMessage inValue = new DelayedPurchaseCreationRequestMessage();
        inValue.Body = new DelayedPurchaseCreationRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).BeginDelayedPurchaseCreation(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    DelayedPurchaseCreationResponseMessage ActivationServiceSoap.EndDelayedPurchaseCreation(IAsyncResult result) {
        return base.Channel.EndDelayedPurchaseCreation(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DelayedCreationResult EndDelayedPurchaseCreation(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndDelayedPurchaseCreation(result).Body.DelayedPurchaseCreationResult;
    }
    
    private IAsyncResult OnBeginDelayedPurchaseCreation(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        XElement customerInfo = ((XElement)(inValues[1]));
        return this.BeginDelayedPurchaseCreation(asProductID, customerInfo, callback, asyncState);
    }
    
    private object[] OnEndDelayedPurchaseCreation(IAsyncResult result) {
        DelayedCreationResult retVal = this.EndDelayedPurchaseCreation(result);
        return new object[] { retVal };
    }
    
    private void OnDelayedPurchaseCreationCompleted(object state) {
        if ((this.DelayedPurchaseCreationCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.DelayedPurchaseCreationCompleted(this, new DelayedCreationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void DelayedPurchaseCreationAsync(string asProductID, XElement customerInfo) {
        this.DelayedPurchaseCreationAsync(asProductID, customerInfo, null);
    }
    
    public void DelayedPurchaseCreationAsync(string asProductID, XElement customerInfo, object userState) {
        if ((this.onBeginDelayedPurchaseCreationDelegate == null)) {
            this.onBeginDelayedPurchaseCreationDelegate = new BeginOperationDelegate(this.OnBeginDelayedPurchaseCreation);
        }
        if ((this.onEndDelayedPurchaseCreationDelegate == null)) {
            this.onEndDelayedPurchaseCreationDelegate = new EndOperationDelegate(this.OnEndDelayedPurchaseCreation);
        }
        if ((this.onDelayedPurchaseCreationCompletedDelegate == null)) {
            this.onDelayedPurchaseCreationCompletedDelegate = new SendOrPostCallback(this.OnDelayedPurchaseCreationCompleted);
        }
        base.InvokeAsync(this.onBeginDelayedPurchaseCreationDelegate, new object[] { asProductID, customerInfo }, this.onEndDelayedPurchaseCreationDelegate, this.onDelayedPurchaseCreationCompletedDelegate, userState);
    }
    
    public DateTime? ExpiryDate() {
        return base.Channel.ExpiryDate();
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginExpiryDate(AsyncCallback callback, object asyncState) {
        return base.Channel.BeginExpiryDate(callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public DateTime? EndExpiryDate(IAsyncResult result) {
        return base.Channel.EndExpiryDate(result);
    }
    
    private IAsyncResult OnBeginExpiryDate(object[] inValues, AsyncCallback callback, object asyncState) {
        return this.BeginExpiryDate(callback, asyncState);
    }
    
    private object[] OnEndExpiryDate(IAsyncResult result) {
        DateTime? retVal = this.EndExpiryDate(result);
        return new object[] { retVal };
    }
    
    private void OnExpiryDateCompleted(object state) {
        if ((this.ExpiryDateCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ExpiryDateCompleted(this, new NullableDateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ExpiryDateAsync() {
        this.ExpiryDateAsync(null);
    }
    
    public void ExpiryDateAsync(object userState) {
        if ((this.onBeginExpiryDateDelegate == null)) {
            this.onBeginExpiryDateDelegate = new BeginOperationDelegate(this.OnBeginExpiryDate);
        }
        if ((this.onEndExpiryDateDelegate == null)) {
            this.onEndExpiryDateDelegate = new EndOperationDelegate(this.OnEndExpiryDate);
        }
        if ((this.onExpiryDateCompletedDelegate == null)) {
            this.onExpiryDateCompletedDelegate = new SendOrPostCallback(this.OnExpiryDateCompleted);
        }
        base.InvokeAsync(this.onBeginExpiryDateDelegate, null, this.onEndExpiryDateDelegate, this.onExpiryDateCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateActivationKeyResponseMessage ActivationServiceSoap.GenerateActivationKey(GenerateActivationKeyRequestMessage request) {
        return base.Channel.GenerateActivationKey(request);
    }
    
    public string GenerateActivationKey(XElement customerInfo, string systemInfo) {
        GenerateActivationKeyRequestMessage inValue = new GenerateActivationKeyRequestMessage();
        inValue.Body = new GenerateActivationKeyRequestBody();
        inValue.Body.customerInfo = customerInfo;
        inValue.Body.systemInfo = systemInfo;
        return ((ActivationServiceSoap)(this)).GenerateActivationKey(inValue).Body.GenerateActivationKeyResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGenerateActivationKey(GenerateActivationKeyRequestMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGenerateActivationKey(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGenerateActivationKey(XElement customerInfo, string systemInfo, AsyncCallback callback, object asyncState) {
        GenerateActivationKeyRequestMessage inValue = new GenerateActivationKeyRequestMessage();
        inValue.Body = new GenerateActivationKeyRequestBody();
        inValue.Body.customerInfo = customerInfo;
        inValue.Body.systemInfo = systemInfo;
        return ((ActivationServiceSoap)(this)).BeginGenerateActivationKey(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateActivationKeyResponseMessage ActivationServiceSoap.EndGenerateActivationKey(IAsyncResult result) {
        return base.Channel.EndGenerateActivationKey(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndGenerateActivationKey(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGenerateActivationKey(result).Body.GenerateActivationKeyResult;
    }
    
    private IAsyncResult OnBeginGenerateActivationKey(object[] inValues, AsyncCallback callback, object asyncState) {
        XElement customerInfo = ((XElement)(inValues[0]));
        string systemInfo = ((string)(inValues[1]));
        return this.BeginGenerateActivationKey(customerInfo, systemInfo, callback, asyncState);
    }
    
    private object[] OnEndGenerateActivationKey(IAsyncResult result) {
        string retVal = this.EndGenerateActivationKey(result);
        return new object[] { retVal };
    }
    
    private void OnGenerateActivationKeyCompleted(object state) {
        if ((this.GenerateActivationKeyCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GenerateActivationKeyCompleted(this, new GenerateActivationKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GenerateActivationKeyAsync(XElement customerInfo, string systemInfo) {
        this.GenerateActivationKeyAsync(customerInfo, systemInfo, null);
    }
    
    public void GenerateActivationKeyAsync(XElement customerInfo, string systemInfo, object userState) {
        if ((this.onBeginGenerateActivationKeyDelegate == null)) {
            this.onBeginGenerateActivationKeyDelegate = new BeginOperationDelegate(this.OnBeginGenerateActivationKey);
        }
        if ((this.onEndGenerateActivationKeyDelegate == null)) {
            this.onEndGenerateActivationKeyDelegate = new EndOperationDelegate(this.OnEndGenerateActivationKey);
        }
        if ((this.onGenerateActivationKeyCompletedDelegate == null)) {
            this.onGenerateActivationKeyCompletedDelegate = new SendOrPostCallback(this.OnGenerateActivationKeyCompleted);
        }
        base.InvokeAsync(this.onBeginGenerateActivationKeyDelegate, new object[] { customerInfo, systemInfo }, this.onEndGenerateActivationKeyDelegate, this.onGenerateActivationKeyCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateUnlockKeyResponseMessage ActivationServiceSoap.GenerateUnlockKey(GenerateUnlockKeyMessage request) {
        return base.Channel.GenerateUnlockKey(request);
    }
    
    public string GenerateUnlockKey(XElement customerInfo) {
        GenerateUnlockKeyMessage inValue = new GenerateUnlockKeyMessage();
        inValue.Body = new GenerateUnlockKeyRequestBody();
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).GenerateUnlockKey(inValue).Body.GenerateUnlockKeyResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGenerateUnlockKey(GenerateUnlockKeyMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGenerateUnlockKey(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGenerateUnlockKey(XElement customerInfo, AsyncCallback callback, object asyncState) {
        GenerateUnlockKeyMessage inValue = new GenerateUnlockKeyMessage();
        inValue.Body = new GenerateUnlockKeyRequestBody();
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).BeginGenerateUnlockKey(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateUnlockKeyResponseMessage ActivationServiceSoap.EndGenerateUnlockKey(IAsyncResult result) {
        return base.Channel.EndGenerateUnlockKey(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndGenerateUnlockKey(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGenerateUnlockKey(result).Body.GenerateUnlockKeyResult;
    }
    
    private IAsyncResult OnBeginGenerateUnlockKey(object[] inValues, AsyncCallback callback, object asyncState) {
        XElement customerInfo = ((XElement)(inValues[0]));
        return this.BeginGenerateUnlockKey(customerInfo, callback, asyncState);
    }
    
    private object[] OnEndGenerateUnlockKey(IAsyncResult result) {
        string retVal = this.EndGenerateUnlockKey(result);
        return new object[] { retVal };
    }
    
    private void OnGenerateUnlockKeyCompleted(object state) {
        if ((this.GenerateUnlockKeyCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GenerateUnlockKeyCompleted(this, new GenerateUnlockKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GenerateUnlockKeyAsync(XElement customerInfo) {
        this.GenerateUnlockKeyAsync(customerInfo, null);
    }
    
    public void GenerateUnlockKeyAsync(XElement customerInfo, object userState) {
        if ((this.onBeginGenerateUnlockKeyDelegate == null)) {
            this.onBeginGenerateUnlockKeyDelegate = new BeginOperationDelegate(this.OnBeginGenerateUnlockKey);
        }
        if ((this.onEndGenerateUnlockKeyDelegate == null)) {
            this.onEndGenerateUnlockKeyDelegate = new EndOperationDelegate(this.OnEndGenerateUnlockKey);
        }
        if ((this.onGenerateUnlockKeyCompletedDelegate == null)) {
            this.onGenerateUnlockKeyCompletedDelegate = new SendOrPostCallback(this.OnGenerateUnlockKeyCompleted);
        }
        base.InvokeAsync(this.onBeginGenerateUnlockKeyDelegate, new object[] { customerInfo }, this.onEndGenerateUnlockKeyDelegate, this.onGenerateUnlockKeyCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateUnlockKeyBundleResponseMessage ActivationServiceSoap.GenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request) {
        return base.Channel.GenerateUnlockKeyBundle(request);
    }
    
    public ArrayOfString GenerateUnlockKeyBundle(XElement customerInfo, int keyCount) {
        GenerateUnlockKeyBundleMessage inValue = new GenerateUnlockKeyBundleMessage();
        inValue.Body = new GenerateUnlockKeyBundleRequestBody();
        inValue.Body.customerInfo = customerInfo;
        inValue.Body.keyCount = keyCount;
        return ((ActivationServiceSoap)(this)).GenerateUnlockKeyBundle(inValue).Body.GenerateUnlockKeyBundleResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGenerateUnlockKeyBundle(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGenerateUnlockKeyBundle(XElement customerInfo, int keyCount, AsyncCallback callback, object asyncState) {
        GenerateUnlockKeyBundleMessage inValue = new GenerateUnlockKeyBundleMessage();
        inValue.Body = new GenerateUnlockKeyBundleRequestBody();
        inValue.Body.customerInfo = customerInfo;
        inValue.Body.keyCount = keyCount;
        return ((ActivationServiceSoap)(this)).BeginGenerateUnlockKeyBundle(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GenerateUnlockKeyBundleResponseMessage ActivationServiceSoap.EndGenerateUnlockKeyBundle(IAsyncResult result) {
        return base.Channel.EndGenerateUnlockKeyBundle(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ArrayOfString EndGenerateUnlockKeyBundle(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGenerateUnlockKeyBundle(result).Body.GenerateUnlockKeyBundleResult;
    }
    
    private IAsyncResult OnBeginGenerateUnlockKeyBundle(object[] inValues, AsyncCallback callback, object asyncState) {
        XElement customerInfo = ((XElement)(inValues[0]));
        int keyCount = ((int)(inValues[1]));
        return this.BeginGenerateUnlockKeyBundle(customerInfo, keyCount, callback, asyncState);
    }
    
    private object[] OnEndGenerateUnlockKeyBundle(IAsyncResult result) {
        ArrayOfString retVal = this.EndGenerateUnlockKeyBundle(result);
        return new object[] { retVal };
    }
    
    private void OnGenerateUnlockKeyBundleCompleted(object state) {
        if ((this.GenerateUnlockKeyBundleCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GenerateUnlockKeyBundleCompleted(this, new StringArrayCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GenerateUnlockKeyBundleAsync(XElement customerInfo, int keyCount) {
        this.GenerateUnlockKeyBundleAsync(customerInfo, keyCount, null);
    }
    
    public void GenerateUnlockKeyBundleAsync(XElement customerInfo, int keyCount, object userState) {
        if ((this.onBeginGenerateUnlockKeyBundleDelegate == null)) {
            this.onBeginGenerateUnlockKeyBundleDelegate = new BeginOperationDelegate(this.OnBeginGenerateUnlockKeyBundle);
        }
        if ((this.onEndGenerateUnlockKeyBundleDelegate == null)) {
            this.onEndGenerateUnlockKeyBundleDelegate = new EndOperationDelegate(this.OnEndGenerateUnlockKeyBundle);
        }
        if ((this.onGenerateUnlockKeyBundleCompletedDelegate == null)) {
            this.onGenerateUnlockKeyBundleCompletedDelegate = new SendOrPostCallback(this.OnGenerateUnlockKeyBundleCompleted);
        }
        base.InvokeAsync(this.onBeginGenerateUnlockKeyBundleDelegate, new object[] { customerInfo, keyCount }, this.onEndGenerateUnlockKeyBundleDelegate, this.onGenerateUnlockKeyBundleCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetCustomerInfoResponseMessage ActivationServiceSoap.GetCustomerInfo(GetCustomerInfoMessage request) {
        return base.Channel.GetCustomerInfo(request);
    }
    
    public string GetCustomerInfo(string asProductID) {
        GetCustomerInfoMessage inValue = new GetCustomerInfoMessage();
        inValue.Body = new GetCustomerInfoRequestBody();
        inValue.Body.asProductID = asProductID;
        return ((ActivationServiceSoap)(this)).GetCustomerInfo(inValue).Body.GetCustomerInfoResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGetCustomerInfo(GetCustomerInfoMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetCustomerInfo(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGetCustomerInfo(string asProductID, AsyncCallback callback, object asyncState) {
        GetCustomerInfoMessage inValue = new GetCustomerInfoMessage();
        inValue.Body = new GetCustomerInfoRequestBody();
        inValue.Body.asProductID = asProductID;
        return ((ActivationServiceSoap)(this)).BeginGetCustomerInfo(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetCustomerInfoResponseMessage ActivationServiceSoap.EndGetCustomerInfo(IAsyncResult result) {
        return base.Channel.EndGetCustomerInfo(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndGetCustomerInfo(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGetCustomerInfo(result).Body.GetCustomerInfoResult;
    }
    
    private IAsyncResult OnBeginGetCustomerInfo(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        return this.BeginGetCustomerInfo(asProductID, callback, asyncState);
    }
    
    private object[] OnEndGetCustomerInfo(IAsyncResult result) {
        string retVal = this.EndGetCustomerInfo(result);
        return new object[] { retVal };
    }
    
    private void OnGetCustomerInfoCompleted(object state) {
        if ((this.GetCustomerInfoCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetCustomerInfoCompleted(this, new StringCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetCustomerInfoAsync(string asProductID) {
        this.GetCustomerInfoAsync(asProductID, null);
    }
    
    public void GetCustomerInfoAsync(string asProductID, object userState) {
        if ((this.onBeginGetCustomerInfoDelegate == null)) {
            this.onBeginGetCustomerInfoDelegate = new BeginOperationDelegate(this.OnBeginGetCustomerInfo);
        }
        if ((this.onEndGetCustomerInfoDelegate == null)) {
            this.onEndGetCustomerInfoDelegate = new EndOperationDelegate(this.OnEndGetCustomerInfo);
        }
        if ((this.onGetCustomerInfoCompletedDelegate == null)) {
            this.onGetCustomerInfoCompletedDelegate = new SendOrPostCallback(this.OnGetCustomerInfoCompleted);
        }
        base.InvokeAsync(this.onBeginGetCustomerInfoDelegate, new object[] { asProductID }, this.onEndGetCustomerInfoDelegate, this.onGetCustomerInfoCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetLogInfoResponseMessage ActivationServiceSoap.GetLogInfo(GetLogInfoMessage request) {
        return base.Channel.GetLogInfo(request);
    }
    
    public string GetLogInfo(LogFileFormat logFormat, DateTime startDate, DateTime endData) {
        GetLogInfoMessage inValue = new GetLogInfoMessage();
        inValue.Body = new GetLogInfoRequestBody();
        inValue.Body.logFormat = logFormat;
        inValue.Body.startDate = startDate;
        inValue.Body.endData = endData;
        return ((ActivationServiceSoap)(this)).GetLogInfo(inValue).Body.GetLogInfoResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGetLogInfo(GetLogInfoMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetLogInfo(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGetLogInfo(LogFileFormat logFormat, DateTime startDate, DateTime endData, AsyncCallback callback, object asyncState) {
        GetLogInfoMessage inValue = new GetLogInfoMessage();
        inValue.Body = new GetLogInfoRequestBody();
        inValue.Body.logFormat = logFormat;
        inValue.Body.startDate = startDate;
        inValue.Body.endData = endData;
        return ((ActivationServiceSoap)(this)).BeginGetLogInfo(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetLogInfoResponseMessage ActivationServiceSoap.EndGetLogInfo(IAsyncResult result) {
        return base.Channel.EndGetLogInfo(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndGetLogInfo(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGetLogInfo(result).Body.GetLogInfoResult;
    }
    
    private IAsyncResult OnBeginGetLogInfo(object[] inValues, AsyncCallback callback, object asyncState) {
        LogFileFormat logFormat = ((LogFileFormat)(inValues[0]));
        DateTime startDate = ((DateTime)(inValues[1]));
        DateTime endData = ((DateTime)(inValues[2]));
        return this.BeginGetLogInfo(logFormat, startDate, endData, callback, asyncState);
    }
    
    private object[] OnEndGetLogInfo(IAsyncResult result) {
        string retVal = this.EndGetLogInfo(result);
        return new object[] { retVal };
    }
    
    private void OnGetLogInfoCompleted(object state) {
        if ((this.GetLogInfoCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetLogInfoCompleted(this, new GetLogInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetLogInfoAsync(LogFileFormat logFormat, DateTime startDate, DateTime endData) {
        this.GetLogInfoAsync(logFormat, startDate, endData, null);
    }
    
    public void GetLogInfoAsync(LogFileFormat logFormat, DateTime startDate, DateTime endData, object userState) {
        if ((this.onBeginGetLogInfoDelegate == null)) {
            this.onBeginGetLogInfoDelegate = new BeginOperationDelegate(this.OnBeginGetLogInfo);
        }
        if ((this.onEndGetLogInfoDelegate == null)) {
            this.onEndGetLogInfoDelegate = new EndOperationDelegate(this.OnEndGetLogInfo);
        }
        if ((this.onGetLogInfoCompletedDelegate == null)) {
            this.onGetLogInfoCompletedDelegate = new SendOrPostCallback(this.OnGetLogInfoCompleted);
        }
        base.InvokeAsync(this.onBeginGetLogInfoDelegate, new object[] { logFormat, startDate, endData }, this.onEndGetLogInfoDelegate, this.onGetLogInfoCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetSystemInfoResponseMessage ActivationServiceSoap.GetSystemInfo(GetSystemInfoMessage request) {
        return base.Channel.GetSystemInfo(request);
    }
    
    public string GetSystemInfo() {
        GetSystemInfoMessage inValue = new GetSystemInfoMessage();
        inValue.Body = new GetSystemInfoRequestBody();
        return ((ActivationServiceSoap)(this)).GetSystemInfo(inValue).Body.GetSystemInfoResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginGetSystemInfo(GetSystemInfoMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetSystemInfo(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginGetSystemInfo(AsyncCallback callback, object asyncState) {
        GetSystemInfoMessage inValue = new GetSystemInfoMessage();
        inValue.Body = new GetSystemInfoRequestBody();
        return ((ActivationServiceSoap)(this)).BeginGetSystemInfo(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    GetSystemInfoResponseMessage ActivationServiceSoap.EndGetSystemInfo(IAsyncResult result) {
        return base.Channel.EndGetSystemInfo(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndGetSystemInfo(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndGetSystemInfo(result).Body.GetSystemInfoResult;
    }
    
    private IAsyncResult OnBeginGetSystemInfo(object[] inValues, AsyncCallback callback, object asyncState) {
        return this.BeginGetSystemInfo(callback, asyncState);
    }
    
    private object[] OnEndGetSystemInfo(IAsyncResult result) {
        string retVal = this.EndGetSystemInfo(result);
        return new object[] { retVal };
    }
    
    private void OnGetSystemInfoCompleted(object state) {
        if ((this.GetSystemInfoCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetSystemInfoCompleted(this, new GetSystemInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void GetSystemInfoAsync() {
        this.GetSystemInfoAsync(null);
    }
    
    public void GetSystemInfoAsync(object userState) {
        if ((this.onBeginGetSystemInfoDelegate == null)) {
            this.onBeginGetSystemInfoDelegate = new BeginOperationDelegate(this.OnBeginGetSystemInfo);
        }
        if ((this.onEndGetSystemInfoDelegate == null)) {
            this.onEndGetSystemInfoDelegate = new EndOperationDelegate(this.OnEndGetSystemInfo);
        }
        if ((this.onGetSystemInfoCompletedDelegate == null)) {
            this.onGetSystemInfoCompletedDelegate = new SendOrPostCallback(this.OnGetSystemInfoCompleted);
        }
        base.InvokeAsync(this.onBeginGetSystemInfoDelegate, null, this.onEndGetSystemInfoDelegate, this.onGetSystemInfoCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LicenseExistsResponseMessage ActivationServiceSoap.LicenseExists(LicenseExistsMessage request) {
        return base.Channel.LicenseExists(request);
    }
    
    public bool LicenseExists(string asProductID, out bool abIsActivated) {
        LicenseExistsMessage inValue = new LicenseExistsMessage();
        inValue.Body = new LicenseExistsRequestBody();
        inValue.Body.asProductID = asProductID;
        LicenseExistsResponseMessage retVal = ((ActivationServiceSoap)(this)).LicenseExists(inValue);
        abIsActivated = retVal.Body.abIsActivated;
        return retVal.Body.LicenseExistsResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginLicenseExists(LicenseExistsMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginLicenseExists(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginLicenseExists(string asProductID, AsyncCallback callback, object asyncState) {
        LicenseExistsMessage inValue = new LicenseExistsMessage();
        inValue.Body = new LicenseExistsRequestBody();
        inValue.Body.asProductID = asProductID;
        return ((ActivationServiceSoap)(this)).BeginLicenseExists(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LicenseExistsResponseMessage ActivationServiceSoap.EndLicenseExists(IAsyncResult result) {
        return base.Channel.EndLicenseExists(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndLicenseExists(IAsyncResult result, out bool abIsActivated) {
        LicenseExistsResponseMessage retVal = ((ActivationServiceSoap)(this)).EndLicenseExists(result);
        abIsActivated = retVal.Body.abIsActivated;
        return retVal.Body.LicenseExistsResult;
    }
    
    private IAsyncResult OnBeginLicenseExists(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        return this.BeginLicenseExists(asProductID, callback, asyncState);
    }
    
    private object[] OnEndLicenseExists(IAsyncResult result) {
        bool abIsActivated = this.GetDefaultValueForInitialization<bool>();
        bool retVal = this.EndLicenseExists(result, out abIsActivated);
        return new object[] { abIsActivated, retVal };
    }
    
    private void OnLicenseExistsCompleted(object state) {
        if ((this.LicenseExistsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.LicenseExistsCompleted(this, new ActivationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void LicenseExistsAsync(string asProductID) {
        this.LicenseExistsAsync(asProductID, null);
    }
    
    public void LicenseExistsAsync(string asProductID, object userState) {
        if ((this.onBeginLicenseExistsDelegate == null)) {
            this.onBeginLicenseExistsDelegate = new BeginOperationDelegate(this.OnBeginLicenseExists);
        }
        if ((this.onEndLicenseExistsDelegate == null)) {
            this.onEndLicenseExistsDelegate = new EndOperationDelegate(this.OnEndLicenseExists);
        }
        if ((this.onLicenseExistsCompletedDelegate == null)) {
            this.onLicenseExistsCompletedDelegate = new SendOrPostCallback(this.OnLicenseExistsCompleted);
        }
        base.InvokeAsync(this.onBeginLicenseExistsDelegate, new object[] { asProductID }, this.onEndLicenseExistsDelegate, this.onLicenseExistsCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LoginResponseMessage ActivationServiceSoap.Login(LoginMessage request) {
        return base.Channel.Login(request);
    }
    
    public bool Login(string asUserName, string asPassword) {
        LoginMessage inValue = new LoginMessage();
        inValue.Body = new LoginRequestBody();
        inValue.Body.asUserName = asUserName;
        inValue.Body.asPassword = asPassword;
        return ((ActivationServiceSoap)(this)).Login(inValue).Body.LoginResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginLogin(LoginMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginLogin(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginLogin(string asUserName, string asPassword, AsyncCallback callback, object asyncState) {
        LoginMessage inValue = new LoginMessage();
        inValue.Body = new LoginRequestBody();
        inValue.Body.asUserName = asUserName;
        inValue.Body.asPassword = asPassword;
        return ((ActivationServiceSoap)(this)).BeginLogin(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LoginResponseMessage ActivationServiceSoap.EndLogin(IAsyncResult result) {
        return base.Channel.EndLogin(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndLogin(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndLogin(result).Body.LoginResult;
    }
    
    private IAsyncResult OnBeginLogin(object[] inValues, AsyncCallback callback, object asyncState) {
        string asUserName = ((string)(inValues[0]));
        string asPassword = ((string)(inValues[1]));
        return this.BeginLogin(asUserName, asPassword, callback, asyncState);
    }
    
    private object[] OnEndLogin(IAsyncResult result) {
        bool retVal = this.EndLogin(result);
        return new object[] { retVal };
    }
    
    private void OnLoginCompleted(object state) {
        if ((this.LoginCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.LoginCompleted(this, new FlagCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void LoginAsync(string asUserName, string asPassword) {
        this.LoginAsync(asUserName, asPassword, null);
    }
    
    public void LoginAsync(string asUserName, string asPassword, object userState) {
        if ((this.onBeginLoginDelegate == null)) {
            this.onBeginLoginDelegate = new BeginOperationDelegate(this.OnBeginLogin);
        }
        if ((this.onEndLoginDelegate == null)) {
            this.onEndLoginDelegate = new EndOperationDelegate(this.OnEndLogin);
        }
        if ((this.onLoginCompletedDelegate == null)) {
            this.onLoginCompletedDelegate = new SendOrPostCallback(this.OnLoginCompleted);
        }
        base.InvokeAsync(this.onBeginLoginDelegate, new object[] { asUserName, asPassword }, this.onEndLoginDelegate, this.onLoginCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LoginToLicenseShopResponseMessage ActivationServiceSoap.LoginToLicenseShop(LoginToLicenseShopMessage request) {
        return base.Channel.LoginToLicenseShop(request);
    }
    
    public LoginResult LoginToLicenseShop(string asUserName, string asPassword) {
        LoginToLicenseShopMessage inValue = new LoginToLicenseShopMessage();
        inValue.Body = new LoginToLicenseShopRequestBody();
        inValue.Body.asUserName = asUserName;
        inValue.Body.asPassword = asPassword;
        return ((ActivationServiceSoap)(this)).LoginToLicenseShop(inValue).Body.LoginToLicenseShopResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginLoginToLicenseShop(LoginToLicenseShopMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginLoginToLicenseShop(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginLoginToLicenseShop(string asUserName, string asPassword, AsyncCallback callback, object asyncState) {
        LoginToLicenseShopMessage inValue = new LoginToLicenseShopMessage();
        inValue.Body = new LoginToLicenseShopRequestBody();
        inValue.Body.asUserName = asUserName;
        inValue.Body.asPassword = asPassword;
        return ((ActivationServiceSoap)(this)).BeginLoginToLicenseShop(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    LoginToLicenseShopResponseMessage ActivationServiceSoap.EndLoginToLicenseShop(IAsyncResult result) {
        return base.Channel.EndLoginToLicenseShop(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public LoginResult EndLoginToLicenseShop(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndLoginToLicenseShop(result).Body.LoginToLicenseShopResult;
    }
    
    private IAsyncResult OnBeginLoginToLicenseShop(object[] inValues, AsyncCallback callback, object asyncState) {
        string asUserName = ((string)(inValues[0]));
        string asPassword = ((string)(inValues[1]));
        return this.BeginLoginToLicenseShop(asUserName, asPassword, callback, asyncState);
    }
    
    private object[] OnEndLoginToLicenseShop(IAsyncResult result) {
        LoginResult retVal = this.EndLoginToLicenseShop(result);
        return new object[] { retVal };
    }
    
    private void OnLoginToLicenseShopCompleted(object state) {
        if ((this.LoginToLicenseShopCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.LoginToLicenseShopCompleted(this, new LoginCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void LoginToLicenseShopAsync(string asUserName, string asPassword) {
        this.LoginToLicenseShopAsync(asUserName, asPassword, null);
    }
    
    public void LoginToLicenseShopAsync(string asUserName, string asPassword, object userState) {
        if ((this.onBeginLoginToLicenseShopDelegate == null)) {
            this.onBeginLoginToLicenseShopDelegate = new BeginOperationDelegate(this.OnBeginLoginToLicenseShop);
        }
        if ((this.onEndLoginToLicenseShopDelegate == null)) {
            this.onEndLoginToLicenseShopDelegate = new EndOperationDelegate(this.OnEndLoginToLicenseShop);
        }
        if ((this.onLoginToLicenseShopCompletedDelegate == null)) {
            this.onLoginToLicenseShopCompletedDelegate = new SendOrPostCallback(this.OnLoginToLicenseShopCompleted);
        }
        base.InvokeAsync(this.onBeginLoginToLicenseShopDelegate, new object[] { asUserName, asPassword }, this.onEndLoginToLicenseShopDelegate, this.onLoginToLicenseShopCompletedDelegate, userState);
    }
    
    public void Logout() {
        base.Channel.Logout();
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginLogout(AsyncCallback callback, object asyncState) {
        return base.Channel.BeginLogout(callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void EndLogout(IAsyncResult result) {
        base.Channel.EndLogout(result);
    }
    
    private IAsyncResult OnBeginLogout(object[] inValues, AsyncCallback callback, object asyncState) {
        return this.BeginLogout(callback, asyncState);
    }
    
    private object[] OnEndLogout(IAsyncResult result) {
        this.EndLogout(result);
        return null;
    }
    
    private void OnLogoutCompleted(object state) {
        if ((this.LogoutCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.LogoutCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void LogoutAsync() {
        this.LogoutAsync(null);
    }
    
    public void LogoutAsync(object userState) {
        if ((this.onBeginLogoutDelegate == null)) {
            this.onBeginLogoutDelegate = new BeginOperationDelegate(this.OnBeginLogout);
        }
        if ((this.onEndLogoutDelegate == null)) {
            this.onEndLogoutDelegate = new EndOperationDelegate(this.OnEndLogout);
        }
        if ((this.onLogoutCompletedDelegate == null)) {
            this.onLogoutCompletedDelegate = new SendOrPostCallback(this.OnLogoutCompleted);
        }
        base.InvokeAsync(this.onBeginLogoutDelegate, null, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
    }
    
    public void LogoutFromLicenseShop() {
        base.Channel.LogoutFromLicenseShop();
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginLogoutFromLicenseShop(AsyncCallback callback, object asyncState) {
        return base.Channel.BeginLogoutFromLicenseShop(callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void EndLogoutFromLicenseShop(IAsyncResult result) {
        base.Channel.EndLogoutFromLicenseShop(result);
    }
    
    private IAsyncResult OnBeginLogoutFromLicenseShop(object[] inValues, AsyncCallback callback, object asyncState) {
        return this.BeginLogoutFromLicenseShop(callback, asyncState);
    }
    
    private object[] OnEndLogoutFromLicenseShop(IAsyncResult result) {
        this.EndLogoutFromLicenseShop(result);
        return null;
    }
    
    private void OnLogoutFromLicenseShopCompleted(object state) {
        if ((this.LogoutFromLicenseShopCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.LogoutFromLicenseShopCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void LogoutFromLicenseShopAsync() {
        this.LogoutFromLicenseShopAsync(null);
    }
    
    public void LogoutFromLicenseShopAsync(object userState) {
        if ((this.onBeginLogoutFromLicenseShopDelegate == null)) {
            this.onBeginLogoutFromLicenseShopDelegate = new BeginOperationDelegate(this.OnBeginLogoutFromLicenseShop);
        }
        if ((this.onEndLogoutFromLicenseShopDelegate == null)) {
            this.onEndLogoutFromLicenseShopDelegate = new EndOperationDelegate(this.OnEndLogoutFromLicenseShop);
        }
        if ((this.onLogoutFromLicenseShopCompletedDelegate == null)) {
            this.onLogoutFromLicenseShopCompletedDelegate = new SendOrPostCallback(this.OnLogoutFromLicenseShopCompleted);
        }
        base.InvokeAsync(this.onBeginLogoutFromLicenseShopDelegate, null, this.onEndLogoutFromLicenseShopDelegate, this.onLogoutFromLicenseShopCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    RequestSessionlessOperationResponseMessage ActivationServiceSoap.RequestSessionlessOperation(RequestSessionlessOperationMessage request) {
        return base.Channel.RequestSessionlessOperation(request);
    }
    
    public string RequestSessionlessOperation(string requestString) {
        RequestSessionlessOperationMessage inValue = new RequestSessionlessOperationMessage();
        inValue.Body = new RequestSessionlessOperationRequestBody();
        inValue.Body.requestString = requestString;
        return ((ActivationServiceSoap)(this)).RequestSessionlessOperation(inValue).Body.RequestSessionlessOperationResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginRequestSessionlessOperation(RequestSessionlessOperationMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginRequestSessionlessOperation(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginRequestSessionlessOperation(string requestString, AsyncCallback callback, object asyncState) {
        RequestSessionlessOperationMessage inValue = new RequestSessionlessOperationMessage();
        inValue.Body = new RequestSessionlessOperationRequestBody();
        inValue.Body.requestString = requestString;
        return ((ActivationServiceSoap)(this)).BeginRequestSessionlessOperation(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    RequestSessionlessOperationResponseMessage ActivationServiceSoap.EndRequestSessionlessOperation(IAsyncResult result) {
        return base.Channel.EndRequestSessionlessOperation(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndRequestSessionlessOperation(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndRequestSessionlessOperation(result).Body.RequestSessionlessOperationResult;
    }
    
    private IAsyncResult OnBeginRequestSessionlessOperation(object[] inValues, AsyncCallback callback, object asyncState) {
        string requestString = ((string)(inValues[0]));
        return this.BeginRequestSessionlessOperation(requestString, callback, asyncState);
    }
    
    private object[] OnEndRequestSessionlessOperation(IAsyncResult result) {
        string retVal = this.EndRequestSessionlessOperation(result);
        return new object[] { retVal };
    }
    
    private void OnRequestSessionlessOperationCompleted(object state) {
        if ((this.RequestSessionlessOperationCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.RequestSessionlessOperationCompleted(this, new TextCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void RequestSessionlessOperationAsync(string requestString) {
        this.RequestSessionlessOperationAsync(requestString, null);
    }
    
    public void RequestSessionlessOperationAsync(string requestString, object userState) {
        if ((this.onBeginRequestSessionlessOperationDelegate == null)) {
            this.onBeginRequestSessionlessOperationDelegate = new BeginOperationDelegate(this.OnBeginRequestSessionlessOperation);
        }
        if ((this.onEndRequestSessionlessOperationDelegate == null)) {
            this.onEndRequestSessionlessOperationDelegate = new EndOperationDelegate(this.OnEndRequestSessionlessOperation);
        }
        if ((this.onRequestSessionlessOperationCompletedDelegate == null)) {
            this.onRequestSessionlessOperationCompletedDelegate = new SendOrPostCallback(this.OnRequestSessionlessOperationCompleted);
        }
        base.InvokeAsync(this.onBeginRequestSessionlessOperationDelegate, new object[] { requestString }, this.onEndRequestSessionlessOperationDelegate, this.onRequestSessionlessOperationCompletedDelegate, userState);
    }
    
    public void ResetLicenseShopLogins() {
        base.Channel.ResetLicenseShopLogins();
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginResetLicenseShopLogins(AsyncCallback callback, object asyncState) {
        return base.Channel.BeginResetLicenseShopLogins(callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void EndResetLicenseShopLogins(IAsyncResult result) {
        base.Channel.EndResetLicenseShopLogins(result);
    }
    
    private IAsyncResult OnBeginResetLicenseShopLogins(object[] inValues, AsyncCallback callback, object asyncState) {
        return this.BeginResetLicenseShopLogins(callback, asyncState);
    }
    
    private object[] OnEndResetLicenseShopLogins(IAsyncResult result) {
        this.EndResetLicenseShopLogins(result);
        return null;
    }
    
    private void OnResetLicenseShopLoginsCompleted(object state) {
        if ((this.ResetLicenseShopLoginsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ResetLicenseShopLoginsCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ResetLicenseShopLoginsAsync() {
        this.ResetLicenseShopLoginsAsync(null);
    }
    
    public void ResetLicenseShopLoginsAsync(object userState) {
        if ((this.onBeginResetLicenseShopLoginsDelegate == null)) {
            this.onBeginResetLicenseShopLoginsDelegate = new BeginOperationDelegate(this.OnBeginResetLicenseShopLogins);
        }
        if ((this.onEndResetLicenseShopLoginsDelegate == null)) {
            this.onEndResetLicenseShopLoginsDelegate = new EndOperationDelegate(this.OnEndResetLicenseShopLogins);
        }
        if ((this.onResetLicenseShopLoginsCompletedDelegate == null)) {
            this.onResetLicenseShopLoginsCompletedDelegate = new SendOrPostCallback(this.OnResetLicenseShopLoginsCompleted);
        }
        base.InvokeAsync(this.onBeginResetLicenseShopLoginsDelegate, null, this.onEndResetLicenseShopLoginsDelegate, this.onResetLicenseShopLoginsCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    SendEMailResponseMessage ActivationServiceSoap.SendEMail(SendEMailMessage request) {
        return base.Channel.SendEMail(request);
    }
    
    public void SendEMail(int mailConfigId, int licenseTypeId, int customerId, XElement purchaseList) {
        SendEMailMessage inValue = new SendEMailMessage();
        inValue.Body = new SendEMailRequestBody();
        inValue.Body.mailConfigId = mailConfigId;
        inValue.Body.licenseTypeId = licenseTypeId;
        inValue.Body.customerId = customerId;
        inValue.Body.purchaseList = purchaseList;
        ((ActivationServiceSoap)(this)).SendEMail(inValue);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginSendEMail(SendEMailMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginSendEMail(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginSendEMail(int mailConfigId, int licenseTypeId, int customerId, XElement purchaseList, AsyncCallback callback, object asyncState) {
        SendEMailMessage inValue = new SendEMailMessage();
        inValue.Body = new SendEMailRequestBody();
        inValue.Body.mailConfigId = mailConfigId;
        inValue.Body.licenseTypeId = licenseTypeId;
        inValue.Body.customerId = customerId;
        inValue.Body.purchaseList = purchaseList;
        return ((ActivationServiceSoap)(this)).BeginSendEMail(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    SendEMailResponseMessage ActivationServiceSoap.EndSendEMail(IAsyncResult result) {
        return base.Channel.EndSendEMail(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void EndSendEMail(IAsyncResult result) {
        ((ActivationServiceSoap)(this)).EndSendEMail(result);
    }
    
    private IAsyncResult OnBeginSendEMail(object[] inValues, AsyncCallback callback, object asyncState) {
        int mailConfigId = ((int)(inValues[0]));
        int licenseTypeId = ((int)(inValues[1]));
        int customerId = ((int)(inValues[2]));
        XElement purchaseList = ((XElement)(inValues[3]));
        return this.BeginSendEMail(mailConfigId, licenseTypeId, customerId, purchaseList, callback, asyncState);
    }
    
    private object[] OnEndSendEMail(IAsyncResult result) {
        this.EndSendEMail(result);
        return null;
    }
    
    private void OnSendEMailCompleted(object state) {
        if ((this.SendEMailCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.SendEMailCompleted(this, new AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void SendEMailAsync(int mailConfigId, int licenseTypeId, int customerId, XElement purchaseList) {
        this.SendEMailAsync(mailConfigId, licenseTypeId, customerId, purchaseList, null);
    }
    
    public void SendEMailAsync(int mailConfigId, int licenseTypeId, int customerId, XElement purchaseList, object userState) {
        if ((this.onBeginSendEMailDelegate == null)) {
            this.onBeginSendEMailDelegate = new BeginOperationDelegate(this.OnBeginSendEMail);
        }
        if ((this.onEndSendEMailDelegate == null)) {
            this.onEndSendEMailDelegate = new EndOperationDelegate(this.OnEndSendEMail);
        }
        if ((this.onSendEMailCompletedDelegate == null)) {
            this.onSendEMailCompletedDelegate = new SendOrPostCallback(this.OnSendEMailCompleted);
        }
        base.InvokeAsync(this.onBeginSendEMailDelegate, new object[] { mailConfigId, licenseTypeId, customerId, purchaseList }, this.onEndSendEMailDelegate, this.onSendEMailCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    PrepareEncryptedLicenseResponseMessage ActivationServiceSoap.PrepareEncryptedLicense(PrepareEncryptedLicenseMessage request) {
        return base.Channel.PrepareEncryptedLicense(request);
    }
    
    public string PrepareEncryptedLicense(XElement customerInfo) {
        PrepareEncryptedLicenseMessage inValue = new PrepareEncryptedLicenseMessage();
        inValue.Body = new PrepareEncryptedLicenseRequestBody();
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).PrepareEncryptedLicense(inValue).Body.PrepareEncryptedLicenseResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginPrepareEncryptedLicense(PrepareEncryptedLicenseMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginPrepareEncryptedLicense(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginPrepareEncryptedLicense(XElement customerInfo, AsyncCallback callback, object asyncState) {
        PrepareEncryptedLicenseMessage inValue = new PrepareEncryptedLicenseMessage();
        inValue.Body = new PrepareEncryptedLicenseRequestBody();
        inValue.Body.customerInfo = customerInfo;
        return ((ActivationServiceSoap)(this)).BeginPrepareEncryptedLicense(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    PrepareEncryptedLicenseResponseMessage ActivationServiceSoap.EndPrepareEncryptedLicense(IAsyncResult result) {
        return base.Channel.EndPrepareEncryptedLicense(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public string EndPrepareEncryptedLicense(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndPrepareEncryptedLicense(result).Body.PrepareEncryptedLicenseResult;
    }
    
    private IAsyncResult OnBeginPrepareEncryptedLicense(object[] inValues, AsyncCallback callback, object asyncState) {
        XElement customerInfo = ((XElement)(inValues[0]));
        return this.BeginPrepareEncryptedLicense(customerInfo, callback, asyncState);
    }
    
    private object[] OnEndPrepareEncryptedLicense(IAsyncResult result) {
        string retVal = this.EndPrepareEncryptedLicense(result);
        return new object[] { retVal };
    }
    
    private void OnPrepareEncryptedLicenseCompleted(object state) {
        if ((this.PrepareEncryptedLicenseCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.PrepareEncryptedLicenseCompleted(this, new PrepareEncryptedLicenseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void PrepareEncryptedLicenseAsync(XElement customerInfo) {
        this.PrepareEncryptedLicenseAsync(customerInfo, null);
    }
    
    public void PrepareEncryptedLicenseAsync(XElement customerInfo, object userState) {
        if ((this.onBeginPrepareEncryptedLicenseDelegate == null)) {
            this.onBeginPrepareEncryptedLicenseDelegate = new BeginOperationDelegate(this.OnBeginPrepareEncryptedLicense);
        }
        if ((this.onEndPrepareEncryptedLicenseDelegate == null)) {
            this.onEndPrepareEncryptedLicenseDelegate = new EndOperationDelegate(this.OnEndPrepareEncryptedLicense);
        }
        if ((this.onPrepareEncryptedLicenseCompletedDelegate == null)) {
            this.onPrepareEncryptedLicenseCompletedDelegate = new SendOrPostCallback(this.OnPrepareEncryptedLicenseCompleted);
        }
        base.InvokeAsync(this.onBeginPrepareEncryptedLicenseDelegate, new object[] { customerInfo }, this.onEndPrepareEncryptedLicenseDelegate, this.onPrepareEncryptedLicenseCompletedDelegate, userState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ValidateProductResponseMessage ActivationServiceSoap.ValidateProduct(ValidateProductMessage request) {
        return base.Channel.ValidateProduct(request);
    }
    
    public bool ValidateProduct(string asProductID, string asActivationKey) {
        ValidateProductMessage inValue = new ValidateProductMessage();
        inValue.Body = new ValidateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.asActivationKey = asActivationKey;
        return ((ActivationServiceSoap)(this)).ValidateProduct(inValue).Body.ValidateProductResult;
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    IAsyncResult ActivationServiceSoap.BeginValidateProduct(ValidateProductMessage request, AsyncCallback callback, object asyncState) {
        return base.Channel.BeginValidateProduct(request, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public IAsyncResult BeginValidateProduct(string asProductID, string asActivationKey, AsyncCallback callback, object asyncState) {
        ValidateProductMessage inValue = new ValidateProductMessage();
        inValue.Body = new ValidateProductRequestBody();
        inValue.Body.asProductID = asProductID;
        inValue.Body.asActivationKey = asActivationKey;
        return ((ActivationServiceSoap)(this)).BeginValidateProduct(inValue, callback, asyncState);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    ValidateProductResponseMessage ActivationServiceSoap.EndValidateProduct(IAsyncResult result) {
        return base.Channel.EndValidateProduct(result);
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool EndValidateProduct(IAsyncResult result) {
        return ((ActivationServiceSoap)(this)).EndValidateProduct(result).Body.ValidateProductResult;
    }
    
    private IAsyncResult OnBeginValidateProduct(object[] inValues, AsyncCallback callback, object asyncState) {
        string asProductID = ((string)(inValues[0]));
        string asActivationKey = ((string)(inValues[1]));
        return this.BeginValidateProduct(asProductID, asActivationKey, callback, asyncState);
    }
    
    private object[] OnEndValidateProduct(IAsyncResult result) {
        bool retVal = this.EndValidateProduct(result);
        return new object[] { retVal };
    }
    
    private void OnValidateProductCompleted(object state) {
        if ((this.ValidateProductCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.ValidateProductCompleted(this, new ConfirmationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }
    
    public void ValidateProductAsync(string asProductID, string asActivationKey) {
        this.ValidateProductAsync(asProductID, asActivationKey, null);
    }
    
    public void ValidateProductAsync(string asProductID, string asActivationKey, object userState) {
        if ((this.onBeginValidateProductDelegate == null)) {
            this.onBeginValidateProductDelegate = new BeginOperationDelegate(this.OnBeginValidateProduct);
        }
        if ((this.onEndValidateProductDelegate == null)) {
            this.onEndValidateProductDelegate = new EndOperationDelegate(this.OnEndValidateProduct);
        }
        if ((this.onValidateProductCompletedDelegate == null)) {
            this.onValidateProductCompletedDelegate = new SendOrPostCallback(this.OnValidateProductCompleted);
        }
        base.InvokeAsync(this.onBeginValidateProductDelegate, new object[] { asProductID, asActivationKey }, this.onEndValidateProductDelegate, this.onValidateProductCompletedDelegate, userState);
    }
}
