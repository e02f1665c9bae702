[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class DeactivateProductRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProduct", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.DeactivateProductRequestBody Body;
    
    public DeactivateProductRequestMessage() {
    }
    
    public DeactivateProductRequestMessage(Cylarel.Licensing.AWS.DeactivateProductRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class DeactivateProductResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProductResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.DeactivateProductResponseBody Body;
    
    public DeactivateProductResponseMessage() {
    }
    
    public DeactivateProductResponseMessage(Cylarel.Licensing.AWS.DeactivateProductResponseBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ActivateProductRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProduct", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ActivateProductRequestBody Body;
    
    public ActivateProductRequestMessage() {
    }
    
    public ActivateProductRequestMessage(Cylarel.Licensing.AWS.ActivateProductRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ActivateProductResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ActivateProductResponseBody Body;
    
    public ActivateProductResponseMessage() {
    }
    
    public ActivateProductResponseMessage(Cylarel.Licensing.AWS.ActivateProductResponseBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ActivateProductGetKeyRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKey", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ActivateProductGetKeyRequestBody Body;
    
    public ActivateProductGetKeyRequestMessage() {
    }
    
    public ActivateProductGetKeyRequestMessage(Cylarel.Licensing.AWS.ActivateProductGetKeyRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class ActivateProductGetKeyResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKeyResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.ActivateProductGetKeyResponseBody Body;
    
    public ActivateProductGetKeyResponseMessage() {
    }
    
    public ActivateProductGetKeyResponseMessage(Cylarel.Licensing.AWS.ActivateProductGetKeyResponseBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class CreatePurchaseRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchase", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.CreatePurchaseRequestBody Body;
    
    public CreatePurchaseRequestMessage() {
    }
    
    public CreatePurchaseRequestMessage(Cylarel.Licensing.AWS.CreatePurchaseRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class CreatePurchaseResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchaseResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.CreatePurchaseResponseBody Body;
    
    public CreatePurchaseResponseMessage() {
    }
    
    public CreatePurchaseResponseMessage(Cylarel.Licensing.AWS.CreatePurchaseResponseBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class DelayedPurchaseCreationRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreation", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.DelayedPurchaseCreationRequestBody Body;
    
    public DelayedPurchaseCreationRequestMessage() {
    }
    
    public DelayedPurchaseCreationRequestMessage(Cylarel.Licensing.AWS.DelayedPurchaseCreationRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class DelayedPurchaseCreationResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreationResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.DelayedPurchaseCreationResponseBody Body;
    
    public DelayedPurchaseCreationResponseMessage() {
    }
    
    public DelayedPurchaseCreationResponseMessage(Cylarel.Licensing.AWS.DelayedPurchaseCreationResponseBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateActivationKeyRequestMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateActivationKey", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateActivationKeyRequestBody Body;
    
    public GenerateActivationKeyRequestMessage() {
    }
    
    public GenerateActivationKeyRequestMessage(Cylarel.Licensing.AWS.GenerateActivationKeyRequestBody Body) {
        this.Body = Body;
    }
}

[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
internal class GenerateActivationKeyResponseMessage {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateActivationKeyResponse", Namespace="http://services.vendor.example/webservices/", Order=0)]
    public Cylarel.Licensing.AWS.GenerateActivationKeyResponseBody Body;
    
    public GenerateActivationKeyResponseMessage() {
    }
    
    public GenerateActivationKeyResponseMessage(Cylarel.Licensing.AWS.GenerateActivationKeyResponseBody Body) {
        this.Body = Body;
    }
}
