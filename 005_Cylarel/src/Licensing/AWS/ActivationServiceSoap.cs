#pragma warning disable 1591

namespace Cylarel.Licensing.AWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ArrayOfString : object {
        
        private string[] stringField;
        
        [System.Xml.Serialization.XmlElementAttribute("string", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string[] @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateProduct", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ActivateProductRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ActivateProductRequestBody Body;
        
        public ActivateProductRequestMessage() {
        }
        
        public ActivateProductRequestMessage(ActivateProductRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ActivateProductRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        public ActivateProductRequestBody() {
        }
        
        public ActivateProductRequestBody(string asProductID) {
            this.asProductID = asProductID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateProductResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ActivateProductResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ActivateProductResponseBody Body;
        
        public ActivateProductResponseMessage() {
        }
        
        public ActivateProductResponseMessage(ActivateProductResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ActivateProductResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("ActivateProductResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool ActivateProductResult;
        
        public ActivateProductResponseBody() {
        }
        
        public ActivateProductResponseBody(bool ActivateProductResult) {
            this.ActivateProductResult = ActivateProductResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateProductGetKey", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ActivateProductGetKeyRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ActivateProductGetKeyRequestBody Body;
        
        public ActivateProductGetKeyRequestMessage() {
        }
        
        public ActivateProductGetKeyRequestMessage(ActivateProductGetKeyRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ActivateProductGetKeyRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        [System.Xml.Serialization.XmlElementAttribute("abSendEMail", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public bool abSendEMail;
        
        public ActivateProductGetKeyRequestBody() {
        }
        
        public ActivateProductGetKeyRequestBody(string asProductID, bool abSendEMail) {
            this.asProductID = asProductID;
            this.abSendEMail = abSendEMail;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ActivateProductGetKeyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ActivateProductGetKeyResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ActivateProductGetKeyResponseBody Body;
        
        public ActivateProductGetKeyResponseMessage() {
        }
        
        public ActivateProductGetKeyResponseMessage(ActivateProductGetKeyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ActivateProductGetKeyResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("ActivateProductGetKeyResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string ActivateProductGetKeyResult;
        
        public ActivateProductGetKeyResponseBody() {
        }
        
        public ActivateProductGetKeyResponseBody(string ActivateProductGetKeyResult) {
            this.ActivateProductGetKeyResult = ActivateProductGetKeyResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePurchase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePurchaseRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreatePurchaseRequestBody Body;
        
        public CreatePurchaseRequestMessage() {
        }
        
        public CreatePurchaseRequestMessage(CreatePurchaseRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class CreatePurchaseRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Xml.Linq.XElement customerXml;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public bool returnFullSaleInfo;
        
        public CreatePurchaseRequestBody() {
        }
        
        public CreatePurchaseRequestBody(System.Xml.Linq.XElement customerXml, bool returnFullSaleInfo) {
            this.customerXml = customerXml;
            this.returnFullSaleInfo = returnFullSaleInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreatePurchaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreatePurchaseResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public CreatePurchaseResponseBody Body;
        
        public CreatePurchaseResponseMessage() {
        }
        
        public CreatePurchaseResponseMessage(CreatePurchaseResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class CreatePurchaseResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("CreatePurchaseResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool CreatePurchaseResult;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public ArrayOfString aoUnlockKeyList;
        
        public CreatePurchaseResponseBody() {
        }
        
        public CreatePurchaseResponseBody(bool CreatePurchaseResult, ArrayOfString aoUnlockKeyList) {
            this.CreatePurchaseResult = CreatePurchaseResult;
            this.aoUnlockKeyList = aoUnlockKeyList;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeactivateProduct", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeactivateProductRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeactivateProductRequestBody Body;
        
        public DeactivateProductRequestMessage() {
        }
        
        public DeactivateProductRequestMessage(DeactivateProductRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class DeactivateProductRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        [System.Xml.Serialization.XmlElementAttribute("asActivationKey", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string asActivationKey;
        
        public DeactivateProductRequestBody() {
        }
        
        public DeactivateProductRequestBody(string asProductID, string asActivationKey) {
            this.asProductID = asProductID;
            this.asActivationKey = asActivationKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeactivateProductResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DeactivateProductResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DeactivateProductResponseBody Body;
        
        public DeactivateProductResponseMessage() {
        }
        
        public DeactivateProductResponseMessage(DeactivateProductResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class DeactivateProductResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("DeactivateProductResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool DeactivateProductResult;
        
        public DeactivateProductResponseBody() {
        }
        
        public DeactivateProductResponseBody(bool DeactivateProductResult) {
            this.DeactivateProductResult = DeactivateProductResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DelayedPurchaseCreation", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DelayedPurchaseCreationRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DelayedPurchaseCreationRequestBody Body;
        
        public DelayedPurchaseCreationRequestMessage() {
        }
        
        public DelayedPurchaseCreationRequestMessage(DelayedPurchaseCreationRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class DelayedPurchaseCreationRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public System.Xml.Linq.XElement customerInfo;
        
        public DelayedPurchaseCreationRequestBody() {
        }
        
        public DelayedPurchaseCreationRequestBody(string asProductID, System.Xml.Linq.XElement customerInfo) {
            this.asProductID = asProductID;
            this.customerInfo = customerInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="DelayedPurchaseCreationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class DelayedPurchaseCreationResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DelayedPurchaseCreationResponseBody Body;
        
        public DelayedPurchaseCreationResponseMessage() {
        }
        
        public DelayedPurchaseCreationResponseMessage(DelayedPurchaseCreationResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class DelayedPurchaseCreationResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("DelayedPurchaseCreationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public DelayedCreationResult DelayedPurchaseCreationResult;
        
        public DelayedPurchaseCreationResponseBody() {
        }
        
        public DelayedPurchaseCreationResponseBody(DelayedCreationResult DelayedPurchaseCreationResult) {
            this.DelayedPurchaseCreationResult = DelayedPurchaseCreationResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateActivationKey", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateActivationKeyRequestMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateActivationKeyRequestBody Body;
        
        public GenerateActivationKeyRequestMessage() {
        }
        
        public GenerateActivationKeyRequestMessage(GenerateActivationKeyRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateActivationKeyRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string systemInfo;
        
        public GenerateActivationKeyRequestBody() {
        }
        
        public GenerateActivationKeyRequestBody(System.Xml.Linq.XElement customerInfo, string systemInfo) {
            this.customerInfo = customerInfo;
            this.systemInfo = systemInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateActivationKeyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateActivationKeyResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateActivationKeyResponseBody Body;
        
        public GenerateActivationKeyResponseMessage() {
        }
        
        public GenerateActivationKeyResponseMessage(GenerateActivationKeyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateActivationKeyResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("GenerateActivationKeyResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GenerateActivationKeyResult;
        
        public GenerateActivationKeyResponseBody() {
        }
        
        public GenerateActivationKeyResponseBody(string GenerateActivationKeyResult) {
            this.GenerateActivationKeyResult = GenerateActivationKeyResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateUnlockKey", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateUnlockKeyMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateUnlockKeyRequestBody Body;
        
        public GenerateUnlockKeyMessage() {
        }
        
        public GenerateUnlockKeyMessage(GenerateUnlockKeyRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateUnlockKeyRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        public GenerateUnlockKeyRequestBody() {
        }
        
        public GenerateUnlockKeyRequestBody(System.Xml.Linq.XElement customerInfo) {
            this.customerInfo = customerInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateUnlockKeyResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateUnlockKeyResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateUnlockKeyResponseBody Body;
        
        public GenerateUnlockKeyResponseMessage() {
        }
        
        public GenerateUnlockKeyResponseMessage(GenerateUnlockKeyResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateUnlockKeyResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("GenerateUnlockKeyResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GenerateUnlockKeyResult;
        
        public GenerateUnlockKeyResponseBody() {
        }
        
        public GenerateUnlockKeyResponseBody(string GenerateUnlockKeyResult) {
            this.GenerateUnlockKeyResult = GenerateUnlockKeyResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateUnlockKeyBundle", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateUnlockKeyBundleMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateUnlockKeyBundleRequestBody Body;
        
        public GenerateUnlockKeyBundleMessage() {
        }
        
        public GenerateUnlockKeyBundleMessage(GenerateUnlockKeyBundleRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateUnlockKeyBundleRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int keyCount;
        
        public GenerateUnlockKeyBundleRequestBody() {
        }
        
        public GenerateUnlockKeyBundleRequestBody(System.Xml.Linq.XElement customerInfo, int keyCount) {
            this.customerInfo = customerInfo;
            this.keyCount = keyCount;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GenerateUnlockKeyBundleResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GenerateUnlockKeyBundleResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GenerateUnlockKeyBundleResponseBody Body;
        
        public GenerateUnlockKeyBundleResponseMessage() {
        }
        
        public GenerateUnlockKeyBundleResponseMessage(GenerateUnlockKeyBundleResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GenerateUnlockKeyBundleResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public ArrayOfString GenerateUnlockKeyBundleResult;
        
        public GenerateUnlockKeyBundleResponseBody() {
        }
        
        public GenerateUnlockKeyBundleResponseBody(ArrayOfString GenerateUnlockKeyBundleResult) {
            this.GenerateUnlockKeyBundleResult = GenerateUnlockKeyBundleResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerInfoMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetCustomerInfoRequestBody Body;
        
        public GetCustomerInfoMessage() {
        }
        
        public GetCustomerInfoMessage(GetCustomerInfoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetCustomerInfoRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        public GetCustomerInfoRequestBody() {
        }
        
        public GetCustomerInfoRequestBody(string asProductID) {
            this.asProductID = asProductID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCustomerInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetCustomerInfoResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetCustomerInfoResponseBody Body;
        
        public GetCustomerInfoResponseMessage() {
        }
        
        public GetCustomerInfoResponseMessage(GetCustomerInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetCustomerInfoResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("GetCustomerInfoResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GetCustomerInfoResult;
        
        public GetCustomerInfoResponseBody() {
        }
        
        public GetCustomerInfoResponseBody(string GetCustomerInfoResult) {
            this.GetCustomerInfoResult = GetCustomerInfoResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLogInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLogInfoMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetLogInfoRequestBody Body;
        
        public GetLogInfoMessage() {
        }
        
        public GetLogInfoMessage(GetLogInfoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetLogInfoRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LogFileFormat logFormat;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public System.DateTime startDate;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public System.DateTime endData;
        
        public GetLogInfoRequestBody() {
        }
        
        public GetLogInfoRequestBody(LogFileFormat logFormat, System.DateTime startDate, System.DateTime endData) {
            this.logFormat = logFormat;
            this.startDate = startDate;
            this.endData = endData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLogInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetLogInfoResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetLogInfoResponseBody Body;
        
        public GetLogInfoResponseMessage() {
        }
        
        public GetLogInfoResponseMessage(GetLogInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetLogInfoResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("GetLogInfoResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GetLogInfoResult;
        
        public GetLogInfoResponseBody() {
        }
        
        public GetLogInfoResponseBody(string GetLogInfoResult) {
            this.GetLogInfoResult = GetLogInfoResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSystemInfo", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSystemInfoMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetSystemInfoRequestBody Body;
        
        public GetSystemInfoMessage() {
        }
        
        public GetSystemInfoMessage(GetSystemInfoRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetSystemInfoRequestBody {
        
        public GetSystemInfoRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetSystemInfoResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class GetSystemInfoResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public GetSystemInfoResponseBody Body;
        
        public GetSystemInfoResponseMessage() {
        }
        
        public GetSystemInfoResponseMessage(GetSystemInfoResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class GetSystemInfoResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("GetSystemInfoResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string GetSystemInfoResult;
        
        public GetSystemInfoResponseBody() {
        }
        
        public GetSystemInfoResponseBody(string GetSystemInfoResult) {
            this.GetSystemInfoResult = GetSystemInfoResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LicenseExists", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LicenseExistsMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LicenseExistsRequestBody Body;
        
        public LicenseExistsMessage() {
        }
        
        public LicenseExistsMessage(LicenseExistsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LicenseExistsRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        public LicenseExistsRequestBody() {
        }
        
        public LicenseExistsRequestBody(string asProductID) {
            this.asProductID = asProductID;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LicenseExistsResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LicenseExistsResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LicenseExistsResponseBody Body;
        
        public LicenseExistsResponseMessage() {
        }
        
        public LicenseExistsResponseMessage(LicenseExistsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LicenseExistsResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("LicenseExistsResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool LicenseExistsResult;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public bool abIsActivated;
        
        public LicenseExistsResponseBody() {
        }
        
        public LicenseExistsResponseBody(bool LicenseExistsResult, bool abIsActivated) {
            this.LicenseExistsResult = LicenseExistsResult;
            this.abIsActivated = abIsActivated;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Login", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LoginMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LoginRequestBody Body;
        
        public LoginMessage() {
        }
        
        public LoginMessage(LoginRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LoginRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asUserName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asUserName;
        
        [System.Xml.Serialization.XmlElementAttribute("asPassword", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string asPassword;
        
        public LoginRequestBody() {
        }
        
        public LoginRequestBody(string asUserName, string asPassword) {
            this.asUserName = asUserName;
            this.asPassword = asPassword;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LoginResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LoginResponseBody Body;
        
        public LoginResponseMessage() {
        }
        
        public LoginResponseMessage(LoginResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LoginResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("LoginResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool LoginResult;
        
        public LoginResponseBody() {
        }
        
        public LoginResponseBody(bool LoginResult) {
            this.LoginResult = LoginResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginToLicenseShop", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LoginToLicenseShopMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LoginToLicenseShopRequestBody Body;
        
        public LoginToLicenseShopMessage() {
        }
        
        public LoginToLicenseShopMessage(LoginToLicenseShopRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LoginToLicenseShopRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asUserName", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asUserName;
        
        [System.Xml.Serialization.XmlElementAttribute("asPassword", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string asPassword;
        
        public LoginToLicenseShopRequestBody() {
        }
        
        public LoginToLicenseShopRequestBody(string asUserName, string asPassword) {
            this.asUserName = asUserName;
            this.asPassword = asPassword;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="LoginToLicenseShopResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class LoginToLicenseShopResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public LoginToLicenseShopResponseBody Body;
        
        public LoginToLicenseShopResponseMessage() {
        }
        
        public LoginToLicenseShopResponseMessage(LoginToLicenseShopResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class LoginToLicenseShopResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("LoginToLicenseShopResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public LoginResult LoginToLicenseShopResult;
        
        public LoginToLicenseShopResponseBody() {
        }
        
        public LoginToLicenseShopResponseBody(LoginResult LoginToLicenseShopResult) {
            this.LoginToLicenseShopResult = LoginToLicenseShopResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestSessionlessOperation", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RequestSessionlessOperationMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RequestSessionlessOperationRequestBody Body;
        
        public RequestSessionlessOperationMessage() {
        }
        
        public RequestSessionlessOperationMessage(RequestSessionlessOperationRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class RequestSessionlessOperationRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asRequestString", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string requestString;
        
        public RequestSessionlessOperationRequestBody() {
        }
        
        public RequestSessionlessOperationRequestBody(string requestString) {
            this.requestString = requestString;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RequestSessionlessOperationResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class RequestSessionlessOperationResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public RequestSessionlessOperationResponseBody Body;
        
        public RequestSessionlessOperationResponseMessage() {
        }
        
        public RequestSessionlessOperationResponseMessage(RequestSessionlessOperationResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class RequestSessionlessOperationResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("RequestSessionlessOperationResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string RequestSessionlessOperationResult;
        
        public RequestSessionlessOperationResponseBody() {
        }
        
        public RequestSessionlessOperationResponseBody(string RequestSessionlessOperationResult) {
            this.RequestSessionlessOperationResult = RequestSessionlessOperationResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEMail", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEMailMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public SendEMailRequestBody Body;
        
        public SendEMailMessage() {
        }
        
        public SendEMailMessage(SendEMailRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class SendEMailRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int mailConfigId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int licenseTypeId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public int customerId;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SendEMailResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class SendEMailResponseMessage {
        
        public SendEMailResponseMessage() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrepareEncryptedLicense", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PrepareEncryptedLicenseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PrepareEncryptedLicenseRequestBody Body;
        
        public PrepareEncryptedLicenseMessage() {
        }
        
        public PrepareEncryptedLicenseMessage(PrepareEncryptedLicenseRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class PrepareEncryptedLicenseRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.Xml.Linq.XElement customerInfo;
        
        public PrepareEncryptedLicenseRequestBody() {
        }
        
        public PrepareEncryptedLicenseRequestBody(System.Xml.Linq.XElement customerInfo) {
            this.customerInfo = customerInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrepareEncryptedLicenseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class PrepareEncryptedLicenseResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public PrepareEncryptedLicenseResponseBody Body;
        
        public PrepareEncryptedLicenseResponseMessage() {
        }
        
        public PrepareEncryptedLicenseResponseMessage(PrepareEncryptedLicenseResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class PrepareEncryptedLicenseResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("PrepareEncryptedLicenseResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string PrepareEncryptedLicenseResult;
        
        public PrepareEncryptedLicenseResponseBody() {
        }
        
        public PrepareEncryptedLicenseResponseBody(string PrepareEncryptedLicenseResult) {
            this.PrepareEncryptedLicenseResult = PrepareEncryptedLicenseResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateProduct", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ValidateProductMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValidateProductRequestBody Body;
        
        public ValidateProductMessage() {
        }
        
        public ValidateProductMessage(ValidateProductRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ValidateProductRequestBody {
        
        [System.Xml.Serialization.XmlElementAttribute("asProductID", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string asProductID;
        
        [System.Xml.Serialization.XmlElementAttribute("asActivationKey", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string asActivationKey;
        
        public ValidateProductRequestBody() {
        }
        
        public ValidateProductRequestBody(string asProductID, string asActivationKey) {
            this.asProductID = asProductID;
            this.asActivationKey = asActivationKey;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ValidateProductResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class ValidateProductResponseMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ValidateProductResponseBody Body;
        
        public ValidateProductResponseMessage() {
        }
        
        public ValidateProductResponseMessage(ValidateProductResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public partial class ValidateProductResponseBody {
        
        [System.Xml.Serialization.XmlElementAttribute("ValidateProductResult", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool ValidateProductResult;
        
        public ValidateProductResponseBody() {
        }
        
        public ValidateProductResponseBody(bool ValidateProductResult) {
            this.ValidateProductResult = ValidateProductResult;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.1062.8 (NetFX 4.0)")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum LogFileFormat {
        
        Xml,
        
        Text,
        
        Html,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Cylarel.Licensing.AWS.ActivationServiceSoap")]
    public interface ActivationServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateProduct", ReplyAction="http://tempuri.org/ActivateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateProductResponseMessage ActivateProduct(ActivateProductRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ActivateProduct", ReplyAction="http://tempuri.org/ActivateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginActivateProduct(ActivateProductRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductResponseMessage EndActivateProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ActivateProductGetKey", ReplyAction="http://tempuri.org/ActivateProductGetKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ActivateProductGetKeyResponseMessage ActivateProductGetKey(ActivateProductGetKeyRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ActivateProductGetKey", ReplyAction="http://tempuri.org/ActivateProductGetKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginActivateProductGetKey(ActivateProductGetKeyRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        ActivateProductGetKeyResponseMessage EndActivateProductGetKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreatePurchase", ReplyAction="http://tempuri.org/CreatePurchaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreatePurchaseResponseMessage CreatePurchase(CreatePurchaseRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/CreatePurchase", ReplyAction="http://tempuri.org/CreatePurchaseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginCreatePurchase(CreatePurchaseRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        CreatePurchaseResponseMessage EndCreatePurchase(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeactivateProduct", ReplyAction="http://tempuri.org/DeactivateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DeactivateProductResponseMessage DeactivateProduct(DeactivateProductRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DeactivateProduct", ReplyAction="http://tempuri.org/DeactivateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginDeactivateProduct(DeactivateProductRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        DeactivateProductResponseMessage EndDeactivateProduct(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DelayedPurchaseCreation", ReplyAction="http://tempuri.org/DelayedPurchaseCreationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DelayedPurchaseCreationResponseMessage DelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/DelayedPurchaseCreation", ReplyAction="http://tempuri.org/DelayedPurchaseCreationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginDelayedPurchaseCreation(DelayedPurchaseCreationRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        DelayedPurchaseCreationResponseMessage EndDelayedPurchaseCreation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExpiryDate", ReplyAction="http://tempuri.org/ExpiryDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Nullable<System.DateTime> ExpiryDate();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ExpiryDate", ReplyAction="http://tempuri.org/ExpiryDateResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginExpiryDate(System.AsyncCallback callback, object asyncState);
        
        System.Nullable<System.DateTime> EndExpiryDate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateActivationKey", ReplyAction="http://tempuri.org/GenerateActivationKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateActivationKeyResponseMessage GenerateActivationKey(GenerateActivationKeyRequestMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GenerateActivationKey", ReplyAction="http://tempuri.org/GenerateActivationKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGenerateActivationKey(GenerateActivationKeyRequestMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateActivationKeyResponseMessage EndGenerateActivationKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateUnlockKey", ReplyAction="http://tempuri.org/GenerateUnlockKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateUnlockKeyResponseMessage GenerateUnlockKey(GenerateUnlockKeyMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GenerateUnlockKey", ReplyAction="http://tempuri.org/GenerateUnlockKeyResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGenerateUnlockKey(GenerateUnlockKeyMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyResponseMessage EndGenerateUnlockKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateUnlockKeyBundle", ReplyAction="http://tempuri.org/GenerateUnlockKeyBundleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateUnlockKeyBundleResponseMessage GenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GenerateUnlockKeyBundle", ReplyAction="http://tempuri.org/GenerateUnlockKeyBundleResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGenerateUnlockKeyBundle(GenerateUnlockKeyBundleMessage request, System.AsyncCallback callback, object asyncState);
        
        GenerateUnlockKeyBundleResponseMessage EndGenerateUnlockKeyBundle(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetCustomerInfo", ReplyAction="http://tempuri.org/GetCustomerInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetCustomerInfoResponseMessage GetCustomerInfo(GetCustomerInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetCustomerInfo", ReplyAction="http://tempuri.org/GetCustomerInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetCustomerInfo(GetCustomerInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetCustomerInfoResponseMessage EndGetCustomerInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLogInfo", ReplyAction="http://tempuri.org/GetLogInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetLogInfoResponseMessage GetLogInfo(GetLogInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetLogInfo", ReplyAction="http://tempuri.org/GetLogInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetLogInfo(GetLogInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetLogInfoResponseMessage EndGetLogInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSystemInfo", ReplyAction="http://tempuri.org/GetSystemInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetSystemInfoResponseMessage GetSystemInfo(GetSystemInfoMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/GetSystemInfo", ReplyAction="http://tempuri.org/GetSystemInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginGetSystemInfo(GetSystemInfoMessage request, System.AsyncCallback callback, object asyncState);
        
        GetSystemInfoResponseMessage EndGetSystemInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LicenseExists", ReplyAction="http://tempuri.org/LicenseExistsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LicenseExistsResponseMessage LicenseExists(LicenseExistsMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LicenseExists", ReplyAction="http://tempuri.org/LicenseExistsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginLicenseExists(LicenseExistsMessage request, System.AsyncCallback callback, object asyncState);
        
        LicenseExistsResponseMessage EndLicenseExists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Login", ReplyAction="http://tempuri.org/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LoginResponseMessage Login(LoginMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Login", ReplyAction="http://tempuri.org/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginLogin(LoginMessage request, System.AsyncCallback callback, object asyncState);
        
        LoginResponseMessage EndLogin(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LoginToLicenseShop", ReplyAction="http://tempuri.org/LoginToLicenseShopResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LoginToLicenseShopResponseMessage LoginToLicenseShop(LoginToLicenseShopMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LoginToLicenseShop", ReplyAction="http://tempuri.org/LoginToLicenseShopResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginLoginToLicenseShop(LoginToLicenseShopMessage request, System.AsyncCallback callback, object asyncState);
        
        LoginToLicenseShopResponseMessage EndLoginToLicenseShop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Logout", ReplyAction="http://tempuri.org/LogoutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Logout", ReplyAction="http://tempuri.org/LogoutResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);
        
        void EndLogout(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LogoutFromLicenseShop", ReplyAction="http://tempuri.org/LogoutFromLicenseShopResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void LogoutFromLicenseShop();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/LogoutFromLicenseShop", ReplyAction="http://tempuri.org/LogoutFromLicenseShopResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginLogoutFromLicenseShop(System.AsyncCallback callback, object asyncState);
        
        void EndLogoutFromLicenseShop(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/RequestSessionlessOperation", ReplyAction="http://tempuri.org/RequestSessionlessOperationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        RequestSessionlessOperationResponseMessage RequestSessionlessOperation(RequestSessionlessOperationMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/RequestSessionlessOperation", ReplyAction="http://tempuri.org/RequestSessionlessOperationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginRequestSessionlessOperation(RequestSessionlessOperationMessage request, System.AsyncCallback callback, object asyncState);
        
        RequestSessionlessOperationResponseMessage EndRequestSessionlessOperation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ResetLicenseShopLogins", ReplyAction="http://tempuri.org/ResetLicenseShopLoginsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void ResetLicenseShopLogins();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ResetLicenseShopLogins", ReplyAction="http://tempuri.org/ResetLicenseShopLoginsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginResetLicenseShopLogins(System.AsyncCallback callback, object asyncState);
        
        void EndResetLicenseShopLogins(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendEMail", ReplyAction="http://tempuri.org/SendEMailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SendEMailResponseMessage SendEMail(SendEMailMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/SendEMail", ReplyAction="http://tempuri.org/SendEMailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSendEMail(SendEMailMessage request, System.AsyncCallback callback, object asyncState);
        
        SendEMailResponseMessage EndSendEMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PrepareEncryptedLicense", ReplyAction="http://tempuri.org/PrepareEncryptedLicenseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PrepareEncryptedLicenseResponseMessage PrepareEncryptedLicense(PrepareEncryptedLicenseMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PrepareEncryptedLicense", ReplyAction="http://tempuri.org/PrepareEncryptedLicenseResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginPrepareEncryptedLicense(PrepareEncryptedLicenseMessage request, System.AsyncCallback callback, object asyncState);
        
        PrepareEncryptedLicenseResponseMessage EndPrepareEncryptedLicense(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateProduct", ReplyAction="http://tempuri.org/ValidateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ValidateProductResponseMessage ValidateProduct(ValidateProductMessage request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ValidateProduct", ReplyAction="http://tempuri.org/ValidateProductResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginValidateProduct(ValidateProductMessage request, System.AsyncCallback callback, object asyncState);
        
        ValidateProductResponseMessage EndValidateProduct(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
