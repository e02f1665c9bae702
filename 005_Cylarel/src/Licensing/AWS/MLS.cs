using System.Runtime.Serialization;
using System.ServiceModel;

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateUnlockKeyMessage {
    
    [MessageBodyMemberAttribute(Name="GenerateUnlockKey", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateUnlockKeyRequestBody Body;
    
    public GenerateUnlockKeyMessage() {
    }
    
    public GenerateUnlockKeyMessage(Cylarel.Licensing.AWS.GenerateUnlockKeyRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateUnlockKeyResponseMessage {
    
    [MessageBodyMemberAttribute(Name="GenerateUnlockKeyResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateUnlockKeyResponseBody Body;
    
    public GenerateUnlockKeyResponseMessage() {
    }
    
    public GenerateUnlockKeyResponseMessage(Cylarel.Licensing.AWS.GenerateUnlockKeyResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateUnlockKeyBundleMessage {
    
    [MessageBodyMemberAttribute(Name="GenerateUnlockKeyBundle", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateUnlockKeyBundleRequestBody Body;
    
    public GenerateUnlockKeyBundleMessage() {
    }
    
    public GenerateUnlockKeyBundleMessage(Cylarel.Licensing.AWS.GenerateUnlockKeyBundleRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateUnlockKeyBundleResponseMessage {
    
    [MessageBodyMemberAttribute(Name="GenerateUnlockKeyBundleResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateUnlockKeyBundleResponseBody Body;
    
    public GenerateUnlockKeyBundleResponseMessage() {
    }
    
    public GenerateUnlockKeyBundleResponseMessage(Cylarel.Licensing.AWS.GenerateUnlockKeyBundleResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetCustomerInfoMessage {
    
    [MessageBodyMemberAttribute(Name="GetCustomerInfo", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetCustomerInfoRequestBody Body;
    
    public GetCustomerInfoMessage() {
    }
    
    public GetCustomerInfoMessage(Cylarel.Licensing.AWS.GetCustomerInfoRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetCustomerInfoResponseMessage {
    
    [MessageBodyMemberAttribute(Name="GetCustomerInfoResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetCustomerInfoResponseBody Body;
    
    public GetCustomerInfoResponseMessage() {
    }
    
    public GetCustomerInfoResponseMessage(Cylarel.Licensing.AWS.GetCustomerInfoResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetLogInfoMessage {
    
    [MessageBodyMemberAttribute(Name="GetLogInfo", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetLogInfoRequestBody Body;
    
    public GetLogInfoMessage() {
    }
    
    public GetLogInfoMessage(Cylarel.Licensing.AWS.GetLogInfoRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetLogInfoResponseMessage {
    
    [MessageBodyMemberAttribute(Name="GetLogInfoResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetLogInfoResponseBody Body;
    
    public GetLogInfoResponseMessage() {
    }
    
    public GetLogInfoResponseMessage(Cylarel.Licensing.AWS.GetLogInfoResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetSystemInfoMessage {
    
    [MessageBodyMemberAttribute(Name="GetSystemInfo", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetSystemInfoRequestBody Body;
    
    public GetSystemInfoMessage() {
    }
    
    public GetSystemInfoMessage(Cylarel.Licensing.AWS.GetSystemInfoRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GetSystemInfoResponseMessage {
    
    [MessageBodyMemberAttribute(Name="GetSystemInfoResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GetSystemInfoResponseBody Body;
    
    public GetSystemInfoResponseMessage() {
    }
    
    public GetSystemInfoResponseMessage(Cylarel.Licensing.AWS.GetSystemInfoResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LicenseExistsMessage {
    
    [MessageBodyMemberAttribute(Name="LicenseExists", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LicenseExistsRequestBody Body;
    
    public LicenseExistsMessage() {
    }
    
    public LicenseExistsMessage(Cylarel.Licensing.AWS.LicenseExistsRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LicenseExistsResponseMessage {
    
    [MessageBodyMemberAttribute(Name="LicenseExistsResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LicenseExistsResponseBody Body;
    
    public LicenseExistsResponseMessage() {
    }
    
    public LicenseExistsResponseMessage(Cylarel.Licensing.AWS.LicenseExistsResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LoginMessage {
    
    [MessageBodyMemberAttribute(Name="Login", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LoginRequestBody Body;
    
    public LoginMessage() {
    }
    
    public LoginMessage(Cylarel.Licensing.AWS.LoginRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LoginResponseMessage {
    
    [MessageBodyMemberAttribute(Name="LoginResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LoginResponseBody Body;
    
    public LoginResponseMessage() {
    }
    
    public LoginResponseMessage(Cylarel.Licensing.AWS.LoginResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LoginToLicenseShopMessage {
    
    [MessageBodyMemberAttribute(Name="LoginToLicenseShop", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LoginToLicenseShopRequestBody Body;
    
    public LoginToLicenseShopMessage() {
    }
    
    public LoginToLicenseShopMessage(Cylarel.Licensing.AWS.LoginToLicenseShopRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class LoginToLicenseShopResponseMessage {
    
    [MessageBodyMemberAttribute(Name="LoginToLicenseShopResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.LoginToLicenseShopResponseBody Body;
    
    public LoginToLicenseShopResponseMessage() {
    }
    
    public LoginToLicenseShopResponseMessage(Cylarel.Licensing.AWS.LoginToLicenseShopResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class RequestSessionlessOperationMessage {
    
    [MessageBodyMemberAttribute(Name="RequestSessionlessOperation", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.RequestSessionlessOperationRequestBody Body;
    
    public RequestSessionlessOperationMessage() {
    }
    
    public RequestSessionlessOperationMessage(Cylarel.Licensing.AWS.RequestSessionlessOperationRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class RequestSessionlessOperationResponseMessage {
    
    [MessageBodyMemberAttribute(Name="RequestSessionlessOperationResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.RequestSessionlessOperationResponseBody Body;
    
    public RequestSessionlessOperationResponseMessage() {
    }
    
    public RequestSessionlessOperationResponseMessage(Cylarel.Licensing.AWS.RequestSessionlessOperationResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class SendEMailMessage {
    
    [MessageBodyMemberAttribute(Name="SendEMail", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.SendEMailRequestBody Body;
    
    public SendEMailMessage() {
    }
    
    public SendEMailMessage(Cylarel.Licensing.AWS.SendEMailRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class SendEMailResponseMessage {
    
    [MessageBodyMemberAttribute(Name="SendEMailResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.SendEMailResponseBody Body;
    
    public SendEMailResponseMessage() {
    }
    
    public SendEMailResponseMessage(Cylarel.Licensing.AWS.SendEMailResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class PrepareEncryptedLicenseMessage {
    
    [MessageBodyMemberAttribute(Name="PrepareEncryptedLicense", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.PrepareEncryptedLicenseRequestBody Body;
    
    public PrepareEncryptedLicenseMessage() {
    }
    
    public PrepareEncryptedLicenseMessage(Cylarel.Licensing.AWS.PrepareEncryptedLicenseRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class PrepareEncryptedLicenseResponseMessage {
    
    [MessageBodyMemberAttribute(Name="PrepareEncryptedLicenseResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.PrepareEncryptedLicenseResponseBody Body;
    
    public PrepareEncryptedLicenseResponseMessage() {
    }
    
    public PrepareEncryptedLicenseResponseMessage(Cylarel.Licensing.AWS.PrepareEncryptedLicenseResponseBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ValidateProductMessage {
    
    [MessageBodyMemberAttribute(Name="ValidateProduct", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ValidateProductRequestBody Body;
    
    public ValidateProductMessage() {
    }
    
    public ValidateProductMessage(Cylarel.Licensing.AWS.ValidateProductRequestBody Body) {
        this.Body = Body;
    }
}

[System.Diagnostics.DebuggerStepThrough()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[MessageContractAttribute(IsWrapped=false)]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ValidateProductResponseMessage {
    
    [MessageBodyMemberAttribute(Name="ValidateProductResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ValidateProductResponseBody Body;
    
    public ValidateProductResponseMessage() {
    }
    
    public ValidateProductResponseMessage(Cylarel.Licensing.AWS.ValidateProductResponseBody Body) {
        this.Body = Body;
    }
}

namespace Cylarel.Licensing.AWS {
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class ActivateProductRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        public ActivateProductRequestBody() {
        }
        
        public ActivateProductRequestBody(string asProductID) {
            this.asProductID = asProductID;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class ActivateProductResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public bool ActivateProductResult;
        
        public ActivateProductResponseBody() {
        }
        
        public ActivateProductResponseBody(bool ActivateProductResult) {
            this.ActivateProductResult = ActivateProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class ActivateProductGetKeyRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        [DataMemberAttribute(Order=1)]
        public bool abSendEMail;
        
        public ActivateProductGetKeyRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class ActivateProductGetKeyResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string ActivateProductGetKeyResult;
        
        public ActivateProductGetKeyResponseBody() {
        }
        
        public ActivateProductGetKeyResponseBody(string ActivateProductGetKeyResult) {
            this.ActivateProductGetKeyResult = ActivateProductGetKeyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class CreatePurchaseRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement customerXml;
        
        [DataMemberAttribute(Order=1)]
        public bool returnFullSaleInfo;
        
        public CreatePurchaseRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class CreatePurchaseResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public bool CreatePurchaseResult;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public Cylarel.Licensing.AWS.ArrayOfString aoUnlockKeyList;
        
        public CreatePurchaseResponseBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class DeactivateProductRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string asActivationKey;
        
        public DeactivateProductRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class DeactivateProductResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public bool DeactivateProductResult;
        
        public DeactivateProductResponseBody() {
        }
        
        public DeactivateProductResponseBody(bool DeactivateProductResult) {
            this.DeactivateProductResult = DeactivateProductResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class DelayedPurchaseCreationRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string asProductID;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public System.Xml.Linq.XElement customerInfo;
        
        public DelayedPurchaseCreationRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class DelayedPurchaseCreationResponseBody {
        
        [DataMemberAttribute(Order=0)]
        public Cylarel.Licensing.AWS.DelayedCreationResult DelayedPurchaseCreationResult;
        
        public DelayedPurchaseCreationResponseBody() {
        }
        
        public DelayedPurchaseCreationResponseBody(Cylarel.Licensing.AWS.DelayedCreationResult DelayedPurchaseCreationResult) {
            this.DelayedPurchaseCreationResult = DelayedPurchaseCreationResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class GenerateActivationKeyRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string systemInfo;
        
        public GenerateActivationKeyRequestBody() {
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class GenerateActivationKeyResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GenerateActivationKeyResult;
        
        public GenerateActivationKeyResponseBody() {
        }
        
        public GenerateActivationKeyResponseBody(string GenerateActivationKeyResult) {
            this.GenerateActivationKeyResult = GenerateActivationKeyResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class GenerateUnlockKeyRequestBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        public GenerateUnlockKeyRequestBody() {
        }
        
        public GenerateUnlockKeyRequestBody(System.Xml.Linq.XElement customerInfo) {
            this.customerInfo = customerInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://services.vendor.example/webservices/")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class GenerateUnlockKeyResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GenerateUnlockKeyResult;
        
        public GenerateUnlockKeyResponseBody() {
        }
        
        public GenerateUnlockKeyResponseBody(string GenerateUnlockKeyResult) {
            this.GenerateUnlockKeyResult = GenerateUnlockKeyResult;
        }
    }
}
