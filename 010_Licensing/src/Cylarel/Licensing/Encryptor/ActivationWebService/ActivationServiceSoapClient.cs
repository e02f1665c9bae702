#pragma warning disable 1591

namespace Cylarel.Licensing.Encryptor.ActivationWebService {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    using System.Xml.Linq;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ActivationServiceSoapClient : System.ServiceModel.ClientBase<ActivationServiceSoap>, ActivationServiceSoap {
        
        public ActivationServiceSoapClient() {
        }
        
        public ActivationServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ActivationServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ActivationServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductResponse ActivationServiceSoap.ActivateProduct(ActivateProductRequest request) {
            return base.Channel.ActivateProduct(request);
        }
        
        public bool ActivateProduct(string asProductID) {
            ActivateProductRequest inValue = new ActivateProductRequest();
            inValue.Body = new ActivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            ActivateProductResponse retVal = ((ActivationServiceSoap)(this)).ActivateProduct(inValue);
            return retVal.Body.ActivateProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateProductGetKeyResponse ActivationServiceSoap.ActivateProductGetKey(ActivateProductGetKeyRequest request) {
            return base.Channel.ActivateProductGetKey(request);
        }
        
        public string ActivateProductGetKey(string asProductID, bool abSendEMail) {
            ActivateProductGetKeyRequest inValue = new ActivateProductGetKeyRequest();
            inValue.Body = new ActivateProductGetKeyRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.abSendEMail = abSendEMail;
            ActivateProductGetKeyResponse retVal = ((ActivationServiceSoap)(this)).ActivateProductGetKey(inValue);
            return retVal.Body.ActivateProductGetKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreatePurchaseResponse ActivationServiceSoap.CreatePurchase(CreatePurchaseRequest request) {
            return base.Channel.CreatePurchase(request);
        }
        
        public bool CreatePurchase(System.Xml.Linq.XElement axCustomer, out ArrayOfString aoUnlockKeyList) {
            CreatePurchaseRequest inValue = new CreatePurchaseRequest();
            inValue.Body = new CreatePurchaseRequestBody();
            inValue.Body.axCustomer = axCustomer;
            CreatePurchaseResponse retVal = ((ActivationServiceSoap)(this)).CreatePurchase(inValue);
            aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
            return retVal.Body.CreatePurchaseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeactivateProductResponse ActivationServiceSoap.DeactivateProduct(DeactivateProductRequest request) {
            return base.Channel.DeactivateProduct(request);
        }
        
        public bool DeactivateProduct(string asProductID, string asActivationKey) {
            DeactivateProductRequest inValue = new DeactivateProductRequest();
            inValue.Body = new DeactivateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            DeactivateProductResponse retVal = ((ActivationServiceSoap)(this)).DeactivateProduct(inValue);
            return retVal.Body.DeactivateProductResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DelayedPurchaseCreationResponse ActivationServiceSoap.DelayedPurchaseCreation(DelayedPurchaseCreationRequest request) {
            return base.Channel.DelayedPurchaseCreation(request);
        }
        
        public DelayedCreationResult DelayedPurchaseCreation(string asProductID, System.Xml.Linq.XElement customerInfo) {
            DelayedPurchaseCreationRequest inValue = new DelayedPurchaseCreationRequest();
            inValue.Body = new DelayedPurchaseCreationRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.customerInfo = customerInfo;
            DelayedPurchaseCreationResponse retVal = ((ActivationServiceSoap)(this)).DelayedPurchaseCreation(inValue);
            return retVal.Body.DelayedPurchaseCreationResult;
        }
        
        public System.Nullable<System.DateTime> ExpiryDate() {
            return base.Channel.ExpiryDate();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateActivationKeyResponse ActivationServiceSoap.GenerateActivationKey(GenerateActivationKeyRequest request) {
            return base.Channel.GenerateActivationKey(request);
        }
        
        public string GenerateActivationKey(System.Xml.Linq.XElement customerInfo, string systemInfo) {
            GenerateActivationKeyRequest inValue = new GenerateActivationKeyRequest();
            inValue.Body = new GenerateActivationKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.systemInfo = systemInfo;
            GenerateActivationKeyResponse retVal = ((ActivationServiceSoap)(this)).GenerateActivationKey(inValue);
            return retVal.Body.GenerateActivationKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyResponse ActivationServiceSoap.GenerateUnlockKey(GenerateUnlockKeyRequest request) {
            return base.Channel.GenerateUnlockKey(request);
        }
        
        public string GenerateUnlockKey(System.Xml.Linq.XElement customerInfo) {
            GenerateUnlockKeyRequest inValue = new GenerateUnlockKeyRequest();
            inValue.Body = new GenerateUnlockKeyRequestBody();
            inValue.Body.customerInfo = customerInfo;
            GenerateUnlockKeyResponse retVal = ((ActivationServiceSoap)(this)).GenerateUnlockKey(inValue);
            return retVal.Body.GenerateUnlockKeyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenerateUnlockKeyBundleResponse ActivationServiceSoap.GenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request) {
            return base.Channel.GenerateUnlockKeyBundle(request);
        }
        
        public ArrayOfString GenerateUnlockKeyBundle(System.Xml.Linq.XElement customerInfo, int keyCount) {
            GenerateUnlockKeyBundleRequest inValue = new GenerateUnlockKeyBundleRequest();
            inValue.Body = new GenerateUnlockKeyBundleRequestBody();
            inValue.Body.customerInfo = customerInfo;
            inValue.Body.keyCount = keyCount;
            GenerateUnlockKeyBundleResponse retVal = ((ActivationServiceSoap)(this)).GenerateUnlockKeyBundle(inValue);
            return retVal.Body.GenerateUnlockKeyBundleResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCustomerInfoResponse ActivationServiceSoap.GetCustomerInfo(GetCustomerInfoRequest request) {
            return base.Channel.GetCustomerInfo(request);
        }
        
        public string GetCustomerInfo(string asProductID) {
            GetCustomerInfoRequest inValue = new GetCustomerInfoRequest();
            inValue.Body = new GetCustomerInfoRequestBody();
            inValue.Body.asProductID = asProductID;
            GetCustomerInfoResponse retVal = ((ActivationServiceSoap)(this)).GetCustomerInfo(inValue);
            return retVal.Body.GetCustomerInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSystemInfoResponse ActivationServiceSoap.GetSystemInfo(GetSystemInfoRequest request) {
            return base.Channel.GetSystemInfo(request);
        }
        
        public string GetSystemInfo() {
            GetSystemInfoRequest inValue = new GetSystemInfoRequest();
            inValue.Body = new GetSystemInfoRequestBody();
            GetSystemInfoResponse retVal = ((ActivationServiceSoap)(this)).GetSystemInfo(inValue);
            return retVal.Body.GetSystemInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LicenseExistsResponse ActivationServiceSoap.LicenseExists(LicenseExistsRequest request) {
            return base.Channel.LicenseExists(request);
        }
        
        public bool LicenseExists(string asProductID, out bool abIsActivated) {
            LicenseExistsRequest inValue = new LicenseExistsRequest();
            inValue.Body = new LicenseExistsRequestBody();
            inValue.Body.asProductID = asProductID;
            LicenseExistsResponse retVal = ((ActivationServiceSoap)(this)).LicenseExists(inValue);
            abIsActivated = retVal.Body.abIsActivated;
            return retVal.Body.LicenseExistsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse ActivationServiceSoap.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public bool Login(string asUserName, string asPassword) {
            LoginRequest inValue = new LoginRequest();
            inValue.Body = new LoginRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            LoginResponse retVal = ((ActivationServiceSoap)(this)).Login(inValue);
            return retVal.Body.LoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginToLicenseShopResponse ActivationServiceSoap.LoginToLicenseShop(LoginToLicenseShopRequest request) {
            return base.Channel.LoginToLicenseShop(request);
        }
        
        public LoginResult LoginToLicenseShop(string asUserName, string asPassword) {
            LoginToLicenseShopRequest inValue = new LoginToLicenseShopRequest();
            inValue.Body = new LoginToLicenseShopRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            LoginToLicenseShopResponse retVal = ((ActivationServiceSoap)(this)).LoginToLicenseShop(inValue);
            return retVal.Body.LoginToLicenseShopResult;
        }
        
        public void Logout() {
            base.Channel.Logout();
        }
        
        public void LogoutFromLicenseShop() {
            base.Channel.LogoutFromLicenseShop();
        }
        
        public void ResetLicenseShopLogins() {
            base.Channel.ResetLicenseShopLogins();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SendEMailResponse ActivationServiceSoap.SendEMail(SendEMailRequest request) {
            return base.Channel.SendEMail(request);
        }
        
        public void SendEMail(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList) {
            SendEMailRequest inValue = new SendEMailRequest();
            inValue.Body = new SendEMailRequestBody();
            inValue.Body.mailConfigId = mailConfigId;
            inValue.Body.licenseTypeId = licenseTypeId;
            inValue.Body.customerId = customerId;
            inValue.Body.purchaseList = purchaseList;
            ((ActivationServiceSoap)(this)).SendEMail(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrepareEncryptedLicenseResponse ActivationServiceSoap.PrepareEncryptedLicense(PrepareEncryptedLicenseRequest request) {
            return base.Channel.PrepareEncryptedLicense(request);
        }
        
        public string PrepareEncryptedLicense(System.Xml.Linq.XElement customerInfo) {
            PrepareEncryptedLicenseRequest inValue = new PrepareEncryptedLicenseRequest();
            inValue.Body = new PrepareEncryptedLicenseRequestBody();
            inValue.Body.customerInfo = customerInfo;
            PrepareEncryptedLicenseResponse retVal = ((ActivationServiceSoap)(this)).PrepareEncryptedLicense(inValue);
            return retVal.Body.PrepareEncryptedLicenseResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValidateProductResponse ActivationServiceSoap.ValidateProduct(ValidateProductRequest request) {
            return base.Channel.ValidateProduct(request);
        }
        
        public bool ValidateProduct(string asProductID, string asActivationKey) {
            ValidateProductRequest inValue = new ValidateProductRequest();
            inValue.Body = new ValidateProductRequestBody();
            inValue.Body.asProductID = asProductID;
            inValue.Body.asActivationKey = asActivationKey;
            ValidateProductResponse retVal = ((ActivationServiceSoap)(this)).ValidateProduct(inValue);
            return retVal.Body.ValidateProductResult;
        }
    }
}

#pragma warning restore 1591
