namespace Cylarel.Obfuscator.ActivationWebService {
	using System.Runtime.Serialization;
	using System;
	using System.Xml.Linq;
	using System.ServiceModel;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Collections.Generic;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ActivateProductResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ActivateProductResponseBody Body;
		
		public ActivateProductResponse() {
		}
		
		public ActivateProductResponse(ActivateProductResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ActivateProductRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProduct", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ActivateProductRequestBody Body;
		
		public ActivateProductRequest() {
		}
		
		public ActivateProductRequest(ActivateProductRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ActivateProductGetKeyResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKeyResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ActivateProductGetKeyResponseBody Body;
		
		public ActivateProductGetKeyResponse() {
		}
		
		public ActivateProductGetKeyResponse(ActivateProductGetKeyResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ActivateProductGetKeyRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ActivateProductGetKey", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ActivateProductGetKeyRequestBody Body;
		
		public ActivateProductGetKeyRequest() {
		}
		
		public ActivateProductGetKeyRequest(ActivateProductGetKeyRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class CreatePurchaseResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchaseResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public CreatePurchaseResponseBody Body;
		
		public CreatePurchaseResponse() {
		}
		
		public CreatePurchaseResponse(CreatePurchaseResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class CreatePurchaseRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="CreatePurchase", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public CreatePurchaseRequestBody Body;
		
		public CreatePurchaseRequest() {
		}
		
		public CreatePurchaseRequest(CreatePurchaseRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class DeactivateProductResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProductResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public DeactivateProductResponseBody Body;
		
		public DeactivateProductResponse() {
		}
		
		public DeactivateProductResponse(DeactivateProductResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class DeactivateProductRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="DeactivateProduct", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public DeactivateProductRequestBody Body;
		
		public DeactivateProductRequest() {
		}
		
		public DeactivateProductRequest(DeactivateProductRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class DelayedPurchaseCreationResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreationResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public DelayedPurchaseCreationResponseBody Body;
		
		public DelayedPurchaseCreationResponse() {
		}
		
		public DelayedPurchaseCreationResponse(DelayedPurchaseCreationResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class DelayedPurchaseCreationRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="DelayedPurchaseCreation", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public DelayedPurchaseCreationRequestBody Body;
		
		public DelayedPurchaseCreationRequest() {
		}
		
		public DelayedPurchaseCreationRequest(DelayedPurchaseCreationRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class GetCustomerInfoResponse {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerInfoResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public GetCustomerInfoResponseBody Body;
		
		public GetCustomerInfoResponse() {
		}
		
		public GetCustomerInfoResponse(GetCustomerInfoResponseBody Body) {
			this.Body = Body;
		}
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class GetCustomerInfoRequest {
		
		[System.ServiceModel.MessageBodyMemberAttribute(Name="GetCustomerInfo", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public GetCustomerInfoRequestBody Body;
		
		public GetCustomerInfoRequest() {
		}
		
		public GetCustomerInfoRequest(GetCustomerInfoRequestBody Body) {
			this.Body = Body;
		}
	}
	
	[System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://licensing.vendor.example/webservices/", ItemName="string")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	public class ArrayOfString : System.Collections.Generic.List<string> {
	}
	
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
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		ActivateProductResponse ActivationServiceSoap.ActivateProduct(ActivateProductRequest request) {
			return base.Channel.ActivateProduct(request);
		}
		
		public bool ActivateProduct(string asProductID) {
			Cylarel.Obfuscator.ActivationWebService.ActivateProductRequest inValue = new Cylarel.Obfuscator.ActivationWebService.ActivateProductRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.ActivateProductRequestBody();
			inValue.Body.asProductID = asProductID;
			Cylarel.Obfuscator.ActivationWebService.ActivateProductResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).ActivateProduct(inValue);
			return retVal.Body.ActivateProductResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		ActivateProductGetKeyResponse ActivationServiceSoap.ActivateProductGetKey(ActivateProductGetKeyRequest request) {
			return base.Channel.ActivateProductGetKey(request);
		}
		
		public string ActivateProductGetKey(string asProductID, bool abSendEMail) {
			Cylarel.Obfuscator.ActivationWebService.ActivateProductGetKeyRequest inValue = new Cylarel.Obfuscator.ActivationWebService.ActivateProductGetKeyRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.ActivateProductGetKeyRequestBody();
			inValue.Body.asProductID = asProductID;
			inValue.Body.abSendEMail = abSendEMail;
			Cylarel.Obfuscator.ActivationWebService.ActivateProductGetKeyResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).ActivateProductGetKey(inValue);
			return retVal.Body.ActivateProductGetKeyResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		CreatePurchaseResponse ActivationServiceSoap.CreatePurchase(CreatePurchaseRequest request) {
			return base.Channel.CreatePurchase(request);
		}
		
		public bool CreatePurchase(System.Xml.Linq.XElement axCustomer, out Cylarel.Obfuscator.ActivationWebService.ArrayOfString aoUnlockKeyList) {
			Cylarel.Obfuscator.ActivationWebService.CreatePurchaseRequest inValue = new Cylarel.Obfuscator.ActivationWebService.CreatePurchaseRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.CreatePurchaseRequestBody();
			inValue.Body.axCustomer = axCustomer;
			Cylarel.Obfuscator.ActivationWebService.CreatePurchaseResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).CreatePurchase(inValue);
			aoUnlockKeyList = retVal.Body.aoUnlockKeyList;
			return retVal.Body.CreatePurchaseResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		DeactivateProductResponse ActivationServiceSoap.DeactivateProduct(DeactivateProductRequest request) {
			return base.Channel.DeactivateProduct(request);
		}
		
		public bool DeactivateProduct(string asProductID, string asActivationKey) {
			Cylarel.Obfuscator.ActivationWebService.DeactivateProductRequest inValue = new Cylarel.Obfuscator.ActivationWebService.DeactivateProductRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.DeactivateProductRequestBody();
			inValue.Body.asProductID = asProductID;
			inValue.Body.asActivationKey = asActivationKey;
			Cylarel.Obfuscator.ActivationWebService.DeactivateProductResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).DeactivateProduct(inValue);
			return retVal.Body.DeactivateProductResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		DelayedPurchaseCreationResponse ActivationServiceSoap.DelayedPurchaseCreation(DelayedPurchaseCreationRequest request) {
			return base.Channel.DelayedPurchaseCreation(request);
		}
		
		public Cylarel.Obfuscator.ActivationWebService.DelayedCreationResult DelayedPurchaseCreation(string asProductID, System.Xml.Linq.XElement customerInfo) {
			Cylarel.Obfuscator.ActivationWebService.DelayedPurchaseCreationRequest inValue = new Cylarel.Obfuscator.ActivationWebService.DelayedPurchaseCreationRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.DelayedPurchaseCreationRequestBody();
			inValue.Body.asProductID = asProductID;
			inValue.Body.customerInfo = customerInfo;
			Cylarel.Obfuscator.ActivationWebService.DelayedPurchaseCreationResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).DelayedPurchaseCreation(inValue);
			return retVal.Body.DelayedPurchaseCreationResult;
		}
		
		public System.Nullable<System.DateTime> ExpiryDate() {
			return base.Channel.ExpiryDate();
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetCustomerInfoResponse ActivationServiceSoap.GetCustomerInfo(GetCustomerInfoRequest request) {
			return base.Channel.GetCustomerInfo(request);
		}
		
		public string GetCustomerInfo(string asProductID) {
			Cylarel.Obfuscator.ActivationWebService.GetCustomerInfoRequest inValue = new Cylarel.Obfuscator.ActivationWebService.GetCustomerInfoRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.GetCustomerInfoRequestBody();
			inValue.Body.asProductID = asProductID;
			Cylarel.Obfuscator.ActivationWebService.GetCustomerInfoResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).GetCustomerInfo(inValue);
			return retVal.Body.GetCustomerInfoResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		GetSystemInfoResponse ActivationServiceSoap.GetSystemInfo(GetSystemInfoRequest request) {
			return base.Channel.GetSystemInfo(request);
		}
		
		public string GetSystemInfo() {
			Cylarel.Obfuscator.ActivationWebService.GetSystemInfoRequest inValue = new Cylarel.Obfuscator.ActivationWebService.GetSystemInfoRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.GetSystemInfoRequestBody();
			Cylarel.Obfuscator.ActivationWebService.GetSystemInfoResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).GetSystemInfo(inValue);
			return retVal.Body.GetSystemInfoResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		LicenseExistsResponse ActivationServiceSoap.LicenseExists(LicenseExistsRequest request) {
			return base.Channel.LicenseExists(request);
		}
		
		public bool LicenseExists(string asProductID, out bool abIsActivated) {
			Cylarel.Obfuscator.ActivationWebService.LicenseExistsRequest inValue = new Cylarel.Obfuscator.ActivationWebService.LicenseExistsRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.LicenseExistsRequestBody();
			inValue.Body.asProductID = asProductID;
			Cylarel.Obfuscator.ActivationWebService.LicenseExistsResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).LicenseExists(inValue);
			abIsActivated = retVal.Body.abIsActivated;
			return retVal.Body.LicenseExistsResult;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		LoginResponse ActivationServiceSoap.Login(LoginRequest request) {
			return base.Channel.Login(request);
		}
		
		public bool Login(string asUserName, string asPassword) {
			Cylarel.Obfuscator.ActivationWebService.LoginRequest inValue = new Cylarel.Obfuscator.ActivationWebService.LoginRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.LoginRequestBody();
			inValue.Body.asUserName = asUserName;
			inValue.Body.asPassword = asPassword;
			Cylarel.Obfuscator.ActivationWebService.LoginResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).Login(inValue);
			return retVal.Body.LoginResult;
		}
		
		public void Logout() {
			base.Channel.Logout();
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		ValidateProductResponse ActivationServiceSoap.ValidateProduct(ValidateProductRequest request) {
			return base.Channel.ValidateProduct(request);
		}
		
		public bool ValidateProduct(string asProductID, string asActivationKey) {
			Cylarel.Obfuscator.ActivationWebService.ValidateProductRequest inValue = new Cylarel.Obfuscator.ActivationWebService.ValidateProductRequest();
			inValue.Body = new Cylarel.Obfuscator.ActivationWebService.ValidateProductRequestBody();
			inValue.Body.asProductID = asProductID;
			inValue.Body.asActivationKey = asActivationKey;
			Cylarel.Obfuscator.ActivationWebService.ValidateProductResponse retVal = ((Cylarel.Obfuscator.ActivationWebService.ActivationServiceSoap)(this)).ValidateProduct(inValue);
			return retVal.Body.ValidateProductResult;
		}
	}
}
