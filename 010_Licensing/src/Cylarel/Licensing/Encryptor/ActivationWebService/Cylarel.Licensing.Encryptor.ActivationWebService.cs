namespace Cylarel.Licensing.Encryptor.ActivationWebService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class GetSystemInfoResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetSystemInfoResult;
        
        public GetSystemInfoResponseBody() {
        }
        
        public GetSystemInfoResponseBody(string GetSystemInfoResult) {
            this.GetSystemInfoResult = GetSystemInfoResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LicenseExistsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        public LicenseExistsRequestBody() {
        }
        
        public LicenseExistsRequestBody(string asProductID) {
            this.asProductID = asProductID;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LicenseExistsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool LicenseExistsResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool abIsActivated;
        
        public LicenseExistsResponseBody() {
        }
        
        public LicenseExistsResponseBody(bool LicenseExistsResult, bool abIsActivated) {
            this.LicenseExistsResult = LicenseExistsResult;
            this.abIsActivated = abIsActivated;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string asPassword;
        
        public LoginRequestBody() {
        }
        
        public LoginRequestBody(string asUserName, string asPassword) {
            this.asUserName = asUserName;
            this.asPassword = asPassword;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool LoginResult;
        
        public LoginResponseBody() {
        }
        
        public LoginResponseBody(bool LoginResult) {
            this.LoginResult = LoginResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginToLicenseShopRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string asPassword;
        
        public LoginToLicenseShopRequestBody() {
        }
        
        public LoginToLicenseShopRequestBody(string asUserName, string asPassword) {
            this.asUserName = asUserName;
            this.asPassword = asPassword;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class LoginToLicenseShopResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public LoginResult LoginToLicenseShopResult;
        
        public LoginToLicenseShopResponseBody() {
        }
        
        public LoginToLicenseShopResponseBody(LoginResult LoginToLicenseShopResult) {
            this.LoginToLicenseShopResult = LoginToLicenseShopResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SendEMailRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int mailConfigId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int licenseTypeId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int customerId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public System.Xml.Linq.XElement purchaseList;
        
        public SendEMailRequestBody() {
        }
        
        public SendEMailRequestBody(int mailConfigId, int licenseTypeId, int customerId, System.Xml.Linq.XElement purchaseList) {
            this.mailConfigId = mailConfigId;
            this.licenseTypeId = licenseTypeId;
            this.customerId = customerId;
            this.purchaseList = purchaseList;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class SendEMailResponseBody {
        
        public SendEMailResponseBody() {
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class PrepareEncryptedLicenseRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        public PrepareEncryptedLicenseRequestBody() {
        }
        
        public PrepareEncryptedLicenseRequestBody(System.Xml.Linq.XElement customerInfo) {
            this.customerInfo = customerInfo;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class PrepareEncryptedLicenseResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string PrepareEncryptedLicenseResult;
        
        public PrepareEncryptedLicenseResponseBody() {
        }
        
        public PrepareEncryptedLicenseResponseBody(string PrepareEncryptedLicenseResult) {
            this.PrepareEncryptedLicenseResult = PrepareEncryptedLicenseResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class ValidateProductRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string asActivationKey;
        
        public ValidateProductRequestBody() {
        }
        
        public ValidateProductRequestBody(string asProductID, string asActivationKey) {
            this.asProductID = asProductID;
            this.asActivationKey = asActivationKey;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.service.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public partial class ValidateProductResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool ValidateProductResult;
        
        public ValidateProductResponseBody() {
        }
        
        public ValidateProductResponseBody(bool ValidateProductResult) {
            this.ValidateProductResult = ValidateProductResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.service.example/webservices/", ConfigurationName="ActivationWebService.ActivationServiceSoap")]
    public interface ActivationServiceSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (ActivateProductRequest) of message ActivateProductRequest does not match the default value (ActivateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/ActivateProduct", ReplyAction="*")]
        ActivateProductResponse ActivateProduct(ActivateProductRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ActivateProductGetKeyRequest) of message ActivateProductGetKeyRequest does not match the default value (ActivateProductGetKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/ActivateProductGetKey", ReplyAction="*")]
        ActivateProductGetKeyResponse ActivateProductGetKey(ActivateProductGetKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreatePurchaseRequest) of message CreatePurchaseRequest does not match the default value (CreatePurchase)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/CreatePurchase", ReplyAction="*")]
        CreatePurchaseResponse CreatePurchase(CreatePurchaseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeactivateProductRequest) of message DeactivateProductRequest does not match the default value (DeactivateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/DeactivateProduct", ReplyAction="*")]
        DeactivateProductResponse DeactivateProduct(DeactivateProductRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DelayedPurchaseCreationRequest) of message DelayedPurchaseCreationRequest does not match the default value (DelayedPurchaseCreation)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/DelayedPurchaseCreation", ReplyAction="*")]
        DelayedPurchaseCreationResponse DelayedPurchaseCreation(DelayedPurchaseCreationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/ExpiryDate", ReplyAction="*")]
        System.Nullable<System.DateTime> ExpiryDate();
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateActivationKeyRequest) of message GenerateActivationKeyRequest does not match the default value (GenerateActivationKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/GenerateActivationKey", ReplyAction="*")]
        GenerateActivationKeyResponse GenerateActivationKey(GenerateActivationKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateUnlockKeyRequest) of message GenerateUnlockKeyRequest does not match the default value (GenerateUnlockKey)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/GenerateUnlockKey", ReplyAction="*")]
        GenerateUnlockKeyResponse GenerateUnlockKey(GenerateUnlockKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateUnlockKeyBundleRequest) of message GenerateUnlockKeyBundleRequest does not match the default value (GenerateUnlockKeyBundle)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/GenerateUnlockKeyBundle", ReplyAction="*")]
        GenerateUnlockKeyBundleResponse GenerateUnlockKeyBundle(GenerateUnlockKeyBundleRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetCustomerInfoRequest) of message GetCustomerInfoRequest does not match the default value (GetCustomerInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/GetCustomerInfo", ReplyAction="*")]
        GetCustomerInfoResponse GetCustomerInfo(GetCustomerInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetSystemInfoRequest) of message GetSystemInfoRequest does not match the default value (GetSystemInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/GetSystemInfo", ReplyAction="*")]
        GetSystemInfoResponse GetSystemInfo(GetSystemInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LicenseExistsRequest) of message LicenseExistsRequest does not match the default value (LicenseExists)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/LicenseExists", ReplyAction="*")]
        LicenseExistsResponse LicenseExists(LicenseExistsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest does not match the default value (Login)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/Login", ReplyAction="*")]
        LoginResponse Login(LoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginToLicenseShopRequest) of message LoginToLicenseShopRequest does not match the default value (LoginToLicenseShop)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/LoginToLicenseShop", ReplyAction="*")]
        LoginToLicenseShopResponse LoginToLicenseShop(LoginToLicenseShopRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/Logout", ReplyAction="*")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/LogoutFromLicenseShop", ReplyAction="*")]
        void LogoutFromLicenseShop();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/ResetLicenseShopLogins", ReplyAction="*")]
        void ResetLicenseShopLogins();
        
        // CODEGEN: Generating message contract since the wrapper name (SendEMailRequest) of message SendEMailRequest does not match the default value (SendEMail)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/SendEMail", ReplyAction="*")]
        SendEMailResponse SendEMail(SendEMailRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PrepareEncryptedLicenseRequest) of message PrepareEncryptedLicenseRequest does not match the default value (PrepareEncryptedLicense)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/PrepareEncryptedLicense", ReplyAction="*")]
        PrepareEncryptedLicenseResponse PrepareEncryptedLicense(PrepareEncryptedLicenseRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ValidateProductRequest) of message ValidateProductRequest does not match the default value (ValidateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://licensing.service.example/webservices/ValidateProduct", ReplyAction="*")]
        ValidateProductResponse ValidateProduct(ValidateProductRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DelayedCreationResult", Namespace="http://licensing.service.example/webservices/")]
    public enum DelayedCreationResult {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistActivated,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistNotActivated,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fail,
    }
}
