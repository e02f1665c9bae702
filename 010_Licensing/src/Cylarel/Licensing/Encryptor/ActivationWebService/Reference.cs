namespace Cylarel.Licensing.Encryptor.ActivationWebService {
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://licensing.norletix.com/webservices/", ItemName="string")]
    public partial class ArrayOfString : System.Collections.Generic.List<string> {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LoginResult", Namespace="http://licensing.norletix.com/webservices/")]
    public partial class LoginResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private bool isLoggedInField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ipAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataServiceUriField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool IsLoggedIn {
            get {
                return this.isLoggedInField;
            }
            set {
                if ((this.isLoggedInField.Equals(value) != true)) {
                    this.isLoggedInField = value;
                    this.RaisePropertyChanged("IsLoggedIn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string IpAddress {
            get {
                return this.ipAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAddressField, value) != true)) {
                    this.ipAddressField = value;
                    this.RaisePropertyChanged("IpAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userNameField, value) != true)) {
                    this.userNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string DataServiceUri {
            get {
                return this.dataServiceUriField;
            }
            set {
                if ((object.ReferenceEquals(this.dataServiceUriField, value) != true)) {
                    this.dataServiceUriField = value;
                    this.RaisePropertyChanged("DataServiceUri");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivateProductRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProduct", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductRequestBody Body;
        
        public ActivateProductRequest() {
        }
        
        public ActivateProductRequest(Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivateProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductResponseBody Body;
        
        public ActivateProductResponse() {
        }
        
        public ActivateProductResponse(Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivateProductGetKeyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKey", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductGetKeyRequestBody Body;
        
        public ActivateProductGetKeyRequest() {
        }
        
        public ActivateProductGetKeyRequest(Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductGetKeyRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ActivateProductGetKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKeyResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductGetKeyResponseBody Body;
        
        public ActivateProductGetKeyResponse() {
        }
        
        public ActivateProductGetKeyResponse(Cylarel.Licensing.Encryptor.ActivationWebService.ActivateProductGetKeyResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePurchaseRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchase", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.CreatePurchaseRequestBody Body;
        
        public CreatePurchaseRequest() {
        }
        
        public CreatePurchaseRequest(Cylarel.Licensing.Encryptor.ActivationWebService.CreatePurchaseRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreatePurchaseResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchaseResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.CreatePurchaseResponseBody Body;
        
        public CreatePurchaseResponse() {
        }
        
        public CreatePurchaseResponse(Cylarel.Licensing.Encryptor.ActivationWebService.CreatePurchaseResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeactivateProductRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProduct", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.DeactivateProductRequestBody Body;
        
        public DeactivateProductRequest() {
        }
        
        public DeactivateProductRequest(Cylarel.Licensing.Encryptor.ActivationWebService.DeactivateProductRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeactivateProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProductResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.DeactivateProductResponseBody Body;
        
        public DeactivateProductResponse() {
        }
        
        public DeactivateProductResponse(Cylarel.Licensing.Encryptor.ActivationWebService.DeactivateProductResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelayedPurchaseCreationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreation", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.DelayedPurchaseCreationRequestBody Body;
        
        public DelayedPurchaseCreationRequest() {
        }
        
        public DelayedPurchaseCreationRequest(Cylarel.Licensing.Encryptor.ActivationWebService.DelayedPurchaseCreationRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DelayedPurchaseCreationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreationResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.DelayedPurchaseCreationResponseBody Body;
        
        public DelayedPurchaseCreationResponse() {
        }
        
        public DelayedPurchaseCreationResponse(Cylarel.Licensing.Encryptor.ActivationWebService.DelayedPurchaseCreationResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateActivationKeyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateActivationKey", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.GenerateActivationKeyRequestBody Body;
        
        public GenerateActivationKeyRequest() {
        }
        
        public GenerateActivationKeyRequest(Cylarel.Licensing.Encryptor.ActivationWebService.GenerateActivationKeyRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateActivationKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateActivationKeyResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.GenerateActivationKeyResponseBody Body;
        
        public GenerateActivationKeyResponse() {
        }
        
        public GenerateActivationKeyResponse(Cylarel.Licensing.Encryptor.ActivationWebService.GenerateActivationKeyResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateUnlockKeyBundleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateUnlockKeyBundleResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyBundleResponseBody Body;
        
        public GenerateUnlockKeyBundleResponse() {
        }
        
        public GenerateUnlockKeyBundleResponse(Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyBundleResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateUnlockKeyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateUnlockKey", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyRequestBody Body;
        
        public GenerateUnlockKeyRequest() {
        }
        
        public GenerateUnlockKeyRequest(Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateUnlockKeyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateUnlockKeyResponse", Namespace="http://licensing.norletix.com/webservices/", Order=0)]
        public Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyResponseBody Body;
        
        public GenerateUnlockKeyResponse() {
        }
        
        public GenerateUnlockKeyResponse(Cylarel.Licensing.Encryptor.ActivationWebService.GenerateUnlockKeyResponseBody Body) {
            this.Body = Body;
        }
    }
}
