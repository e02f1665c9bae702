namespace Cylarel.Obfuscator.ActivationWebService {
	// The parts of the activation-service reference that Reference.cs lacks: the service contract,
	// the messages of GetSystemInfo, LicenseExists, Login and ValidateProduct, the bodies of all
	// wrapped messages and DelayedCreationResult, with the fields of the service's full contract
	// (Cylarel.Licensing.AWS) in this reference's XML namespace. Only what the client uses.
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://licensing.vendor.example/webservices/", ConfigurationName="ActivationWebService.ActivationServiceSoap")]
	public interface ActivationServiceSoap {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ActivateProduct", ReplyAction="*")]
		ActivateProductResponse ActivateProduct(ActivateProductRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ActivateProductGetKey", ReplyAction="*")]
		ActivateProductGetKeyResponse ActivateProductGetKey(ActivateProductGetKeyRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/CreatePurchase", ReplyAction="*")]
		CreatePurchaseResponse CreatePurchase(CreatePurchaseRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/DeactivateProduct", ReplyAction="*")]
		DeactivateProductResponse DeactivateProduct(DeactivateProductRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/DelayedPurchaseCreation", ReplyAction="*")]
		DelayedPurchaseCreationResponse DelayedPurchaseCreation(DelayedPurchaseCreationRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ExpiryDate", ReplyAction="*")]
		System.Nullable<System.DateTime> ExpiryDate();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GetCustomerInfo", ReplyAction="*")]
		GetCustomerInfoResponse GetCustomerInfo(GetCustomerInfoRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/GetSystemInfo", ReplyAction="*")]
		GetSystemInfoResponse GetSystemInfo(GetSystemInfoRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/LicenseExists", ReplyAction="*")]
		LicenseExistsResponse LicenseExists(LicenseExistsRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/Login", ReplyAction="*")]
		LoginResponse Login(LoginRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/Logout", ReplyAction="*")]
		void Logout();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://licensing.vendor.example/webservices/ValidateProduct", ReplyAction="*")]
		ValidateProductResponse ValidateProduct(ValidateProductRequest request);
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class GetSystemInfoRequest {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemInfo", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public GetSystemInfoRequestBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class GetSystemInfoResponse {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemInfoResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public GetSystemInfoResponseBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class LicenseExistsRequest {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="LicenseExists", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public LicenseExistsRequestBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class LicenseExistsResponse {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="LicenseExistsResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public LicenseExistsResponseBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class LoginRequest {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="Login", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public LoginRequestBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class LoginResponse {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="LoginResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public LoginResponseBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ValidateProductRequest {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateProduct", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ValidateProductRequestBody Body;
	}
	
	[System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
	public class ValidateProductResponse {
		[System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateProductResponse", Namespace="http://licensing.vendor.example/webservices/", Order=0)]
		public ValidateProductResponseBody Body;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ActivateProductRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ActivateProductResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool ActivateProductResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ActivateProductGetKeyRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
		[System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public bool abSendEMail;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ActivateProductGetKeyResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string ActivateProductGetKeyResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class CreatePurchaseRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public System.Xml.Linq.XElement axCustomer;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class CreatePurchaseResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool CreatePurchaseResult;
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public ArrayOfString aoUnlockKeyList;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class DeactivateProductRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public string asActivationKey;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class DeactivateProductResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool DeactivateProductResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class DelayedPurchaseCreationRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public System.Xml.Linq.XElement customerInfo;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class DelayedPurchaseCreationResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public DelayedCreationResult DelayedPurchaseCreationResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class GetCustomerInfoRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class GetCustomerInfoResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string GetCustomerInfoResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class GetSystemInfoRequestBody {
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class GetSystemInfoResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string GetSystemInfoResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class LicenseExistsRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class LicenseExistsResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool LicenseExistsResult;
		[System.Runtime.Serialization.DataMemberAttribute(Order=1)]
		public bool abIsActivated;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class LoginRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asUserName;
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public string asPassword;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class LoginResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool LoginResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ValidateProductRequestBody {
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
		public string asProductID;
		[System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public string asActivationKey;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Namespace="http://licensing.vendor.example/webservices/")]
	public class ValidateProductResponseBody {
		[System.Runtime.Serialization.DataMemberAttribute(Order=0)]
		public bool ValidateProductResult;
	}
	
	[System.Runtime.Serialization.DataContractAttribute(Name="DelayedCreationResult", Namespace="http://licensing.vendor.example/webservices/")]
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
