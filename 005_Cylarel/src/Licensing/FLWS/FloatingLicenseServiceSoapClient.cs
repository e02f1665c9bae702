/*
 * Defines the client side of a SOAP floating-license web service over WCF: a data contract for the
 * GetTree reply body, the service contract with ten operations, a channel interface, and a
 * ClientBase-derived client. Each public client method copies its arguments into a fresh request
 * Body and hands the wrapped request to its explicit interface implementation. That implementation
 * forwards it to ClientBase's Channel and returns the wrapped response, from which the public
 * method reads the single result field. Logout is the exception: it takes and returns nothing, so
 * it calls the channel directly. No state is shared between calls beyond the client's channel.
 */
namespace Cylarel.Licensing.FLWS {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.Runtime.Serialization.DataContractAttribute(Namespace="http://service.example/webservices/")]
    public class GetTreeResponseBody {
        
        /// <remarks/>
        [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public System.Xml.Linq.XElement GetTreeResult;
        
        /// <summary>
        /// Leaves GetTreeResult null; because the member sets EmitDefaultValue=false, a null
        /// element is left out of the serialized body rather than written as an empty element.
        /// </summary>
        public GetTreeResponseBody() {
        }
        
        /// <summary>
        /// Stores the given element as-is, so the body holds a reference to the caller's XElement
        /// instead of a separate copy.
        /// </summary>
        public GetTreeResponseBody(System.Xml.Linq.XElement GetTreeResult) {
            this.GetTreeResult = GetTreeResult;
        }
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://service.example/webservices/", ConfigurationName="FLWS.FloatingLicenseServiceSoap")]
    public interface FloatingLicenseServiceSoap {
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/GetLicenseString", ReplyAction="*")]
        GetLicenseStringResponse GetLicenseString(GetLicenseStringRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/FreeLicense", ReplyAction="*")]
        FreeLicenseResponse FreeLicense(FreeLicenseRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/ClearRuns", ReplyAction="*")]
        ClearRunsResponse ClearRuns(ClearRunsRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/RegisterLicense", ReplyAction="*")]
        RegisterLicenseResponse RegisterLicense(RegisterLicenseRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/RemoveLicense", ReplyAction="*")]
        RemoveLicenseResponse RemoveLicense(RemoveLicenseRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/ActivateLicense", ReplyAction="*")]
        ActivateLicenseResponse ActivateLicense(ActivateLicenseRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/RegisterCompany", ReplyAction="*")]
        RegisterCompanyResponse RegisterCompany(RegisterCompanyRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/Login", ReplyAction="*")]
        LoginResponse Login(LoginRequest request);
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/Logout", ReplyAction="*")]
        void Logout();
        
        /// <remarks/>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://service.example/webservices/GetTree", ReplyAction="*")]
        GetTreeResponse GetTree(GetTreeRequest request);
    }
    
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface FloatingLicenseServiceSoapChannel : FloatingLicenseServiceSoap, global::System.ServiceModel.IClientChannel {
    }
    
    /// <remarks/>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class FloatingLicenseServiceSoapClient : global::System.ServiceModel.ClientBase<FloatingLicenseServiceSoap>, FloatingLicenseServiceSoap {
        
        /// <remarks/>
        public FloatingLicenseServiceSoapClient() {
        }
        
        /// <remarks/>
        public FloatingLicenseServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <remarks/>
        public FloatingLicenseServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public FloatingLicenseServiceSoapClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <remarks/>
        public FloatingLicenseServiceSoapClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetLicenseStringResponse FloatingLicenseServiceSoap.GetLicenseString(GetLicenseStringRequest request) {
            // Explicit implementation of the contract method. It passes the wrapped request
            // unchanged to the channel that ClientBase builds from the binding and endpoint given
            // to the constructor. The reply comes back still wrapped, and the public overload
            // below unwraps it.
            return base.Channel.GetLicenseString(request);
        }
        
        /// <remarks/>
        public string GetLicenseString(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asKeyProvider, int aiCustomerID, bool abCountSameAddress) {
            // A new request and Body are built on every call, so one call's arguments never leak
            // into a later one. All six arguments go into the body in the order the parameters are
            // declared.
            GetLicenseStringRequest inValue = new GetLicenseStringRequest();
            inValue.Body = new GetLicenseStringRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asKeyProvider = asKeyProvider;
            inValue.Body.aiCustomerID = aiCustomerID;
            inValue.Body.abCountSameAddress = abCountSameAddress;
            // The cast to the service interface is needed here. The explicit implementation is
            // reachable only through the interface, so a plain call on this would resolve only to
            // the public string-argument overload.
            GetLicenseStringResponse retVal = ((FloatingLicenseServiceSoap)(this)).GetLicenseString(inValue);
            // Only the result string is returned; any other content of the response wrapper is
            // dropped here.
            return retVal.Body.GetLicenseStringResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        FreeLicenseResponse FloatingLicenseServiceSoap.FreeLicense(FreeLicenseRequest request) {
            // Forwards the wrapped FreeLicense request to the channel and returns the wrapped
            // reply.
            return base.Channel.FreeLicense(request);
        }
        
        /// <remarks/>
        public bool FreeLicense(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asLicenseFile, string asKeyProvider) {
            // Packs the five arguments into the request body. Unlike GetLicenseString, this
            // request carries a license file and has no customer ID or same-address flag.
            FreeLicenseRequest inValue = new FreeLicenseRequest();
            inValue.Body = new FreeLicenseRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asLicenseFile = asLicenseFile;
            inValue.Body.asKeyProvider = asKeyProvider;
            // Goes through the interface cast for the same reason as in GetLicenseString, and
            // returns the service's boolean result unwrapped.
            FreeLicenseResponse retVal = ((FloatingLicenseServiceSoap)(this)).FreeLicense(inValue);
            return retVal.Body.FreeLicenseResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ClearRunsResponse FloatingLicenseServiceSoap.ClearRuns(ClearRunsRequest request) {
            // Forwards the wrapped ClearRuns request to the channel unchanged.
            return base.Channel.ClearRuns(request);
        }
        
        /// <remarks/>
        public bool ClearRuns(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asLicenseFile, string asKeyProvider) {
            // Takes the same five fields as FreeLicense; the two requests differ only in their
            // types and SOAP actions, so the service tells them apart by the action.
            ClearRunsRequest inValue = new ClearRunsRequest();
            inValue.Body = new ClearRunsRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asLicenseFile = asLicenseFile;
            inValue.Body.asKeyProvider = asKeyProvider;
            ClearRunsResponse retVal = ((FloatingLicenseServiceSoap)(this)).ClearRuns(inValue);
            return retVal.Body.ClearRunsResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterLicenseResponse FloatingLicenseServiceSoap.RegisterLicense(RegisterLicenseRequest request) {
            // Forwards the wrapped RegisterLicense request to the channel unchanged.
            return base.Channel.RegisterLicense(request);
        }
        
        /// <remarks/>
        public bool RegisterLicense(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asLicenseFile, string asKeyProvider) {
            // Takes the same five arguments as FreeLicense and ActivateLicense, including the key
            // provider.
            RegisterLicenseRequest inValue = new RegisterLicenseRequest();
            inValue.Body = new RegisterLicenseRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asLicenseFile = asLicenseFile;
            inValue.Body.asKeyProvider = asKeyProvider;
            RegisterLicenseResponse retVal = ((FloatingLicenseServiceSoap)(this)).RegisterLicense(inValue);
            return retVal.Body.RegisterLicenseResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RemoveLicenseResponse FloatingLicenseServiceSoap.RemoveLicense(RemoveLicenseRequest request) {
            // Forwards the wrapped RemoveLicense request to the channel unchanged.
            return base.Channel.RemoveLicense(request);
        }
        
        /// <remarks/>
        public bool RemoveLicense(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asLicenseFile) {
            // Takes four arguments, with no key provider, unlike the other license-file
            // operations. Only company, assembly name, license ID and license file are sent.
            RemoveLicenseRequest inValue = new RemoveLicenseRequest();
            inValue.Body = new RemoveLicenseRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asLicenseFile = asLicenseFile;
            RemoveLicenseResponse retVal = ((FloatingLicenseServiceSoap)(this)).RemoveLicense(inValue);
            return retVal.Body.RemoveLicenseResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        ActivateLicenseResponse FloatingLicenseServiceSoap.ActivateLicense(ActivateLicenseRequest request) {
            // Forwards the wrapped ActivateLicense request to the channel unchanged.
            return base.Channel.ActivateLicense(request);
        }
        
        /// <remarks/>
        public bool ActivateLicense(string asCompanyName, string asAssemblyFullName, int aiLicenseID, string asLicenseFile, string asKeyProvider) {
            // Fills the same five body fields as RegisterLicense; only the request type and SOAP
            // action tell the service which operation is meant.
            ActivateLicenseRequest inValue = new ActivateLicenseRequest();
            inValue.Body = new ActivateLicenseRequestBody();
            inValue.Body.asCompanyName = asCompanyName;
            inValue.Body.asAssemblyFullName = asAssemblyFullName;
            inValue.Body.aiLicenseID = aiLicenseID;
            inValue.Body.asLicenseFile = asLicenseFile;
            inValue.Body.asKeyProvider = asKeyProvider;
            ActivateLicenseResponse retVal = ((FloatingLicenseServiceSoap)(this)).ActivateLicense(inValue);
            return retVal.Body.ActivateLicenseResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterCompanyResponse FloatingLicenseServiceSoap.RegisterCompany(RegisterCompanyRequest request) {
            // Forwards the wrapped RegisterCompany request to the channel unchanged.
            return base.Channel.RegisterCompany(request);
        }
        
        /// <remarks/>
        public bool RegisterCompany(string asLicenseFile) {
            // The only argument is the license file; unlike the license operations, no company
            // name, assembly name or license ID is sent.
            RegisterCompanyRequest inValue = new RegisterCompanyRequest();
            inValue.Body = new RegisterCompanyRequestBody();
            inValue.Body.asLicenseFile = asLicenseFile;
            RegisterCompanyResponse retVal = ((FloatingLicenseServiceSoap)(this)).RegisterCompany(inValue);
            return retVal.Body.RegisterCompanyResult;
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse FloatingLicenseServiceSoap.Login(LoginRequest request) {
            // Forwards the wrapped Login request to the channel unchanged.
            return base.Channel.Login(request);
        }
        
        /// <remarks/>
        public bool Login(string asUserName, string asPassword) {
            // User name and password are copied into the request body exactly as passed; whatever
            // protection they get in transit depends on the binding the client was built with.
            LoginRequest inValue = new LoginRequest();
            inValue.Body = new LoginRequestBody();
            inValue.Body.asUserName = asUserName;
            inValue.Body.asPassword = asPassword;
            LoginResponse retVal = ((FloatingLicenseServiceSoap)(this)).Login(inValue);
            // Returns the service's boolean reply to the login attempt.
            return retVal.Body.LoginResult;
        }
        
        /// <remarks/>
        public void Logout() {
            // Logout has no request or response wrapper in the contract. This public method
            // therefore implements the interface member directly and calls the channel with no
            // arguments, and there is no unwrapping step.
            base.Channel.Logout();
        }
        
        /// <remarks/>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetTreeResponse FloatingLicenseServiceSoap.GetTree(GetTreeRequest request) {
            // Forwards the wrapped GetTree request to the channel unchanged.
            return base.Channel.GetTree(request);
        }
        
        /// <remarks/>
        public System.Xml.Linq.XElement GetTree() {
            // The request body is created with no fields set, because GetTree takes no arguments;
            // the empty body is still sent so the message keeps the wrapped form the contract
            // expects.
            GetTreeRequest inValue = new GetTreeRequest();
            inValue.Body = new GetTreeRequestBody();
            GetTreeResponse retVal = ((FloatingLicenseServiceSoap)(this)).GetTree(inValue);
            // Returns the XElement from the reply body. It is null when the reply carries no
            // GetTreeResult element, which matches the EmitDefaultValue=false setting on that
            // member.
            return retVal.Body.GetTreeResult;
        }
    }
}
