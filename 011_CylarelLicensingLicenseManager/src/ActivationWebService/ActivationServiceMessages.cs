// The activation-service proxy's messages that Reference.cs and ActivationServiceSoap.cs name and the generated
// file lacked, written as the service-reference generator writes them. The bodies whose members and
// types are those of Cylarel.Licensing's contract (005, Cylarel.Licensing.AWS) are that contract's;
// the others carry this proxy's own types (ArrayOfString, LoginResult, DelayedCreationResult).
global using ActivateProductRequestBody = Cylarel.Licensing.AWS.ActivateProductRequestBody;
global using ActivateProductResponseBody = Cylarel.Licensing.AWS.ActivateProductResponseBody;
global using ActivateProductGetKeyRequestBody = Cylarel.Licensing.AWS.ActivateProductGetKeyRequestBody;
global using ActivateProductGetKeyResponseBody = Cylarel.Licensing.AWS.ActivateProductGetKeyResponseBody;
global using DeactivateProductRequestBody = Cylarel.Licensing.AWS.DeactivateProductRequestBody;
global using DeactivateProductResponseBody = Cylarel.Licensing.AWS.DeactivateProductResponseBody;
global using DelayedPurchaseCreationRequestBody = Cylarel.Licensing.AWS.DelayedPurchaseCreationRequestBody;
global using GenerateActivationKeyRequestBody = Cylarel.Licensing.AWS.GenerateActivationKeyRequestBody;
global using GenerateActivationKeyResponseBody = Cylarel.Licensing.AWS.GenerateActivationKeyResponseBody;
global using GenerateUnlockKeyRequestBody = Cylarel.Licensing.AWS.GenerateUnlockKeyRequestBody;
global using GenerateUnlockKeyResponseBody = Cylarel.Licensing.AWS.GenerateUnlockKeyResponseBody;
global using GenerateUnlockKeyBundleRequestBody = Cylarel.Licensing.AWS.GenerateUnlockKeyBundleRequestBody;
global using GetCustomerInfoRequestBody = Cylarel.Licensing.AWS.GetCustomerInfoRequestBody;
global using GetCustomerInfoResponseBody = Cylarel.Licensing.AWS.GetCustomerInfoResponseBody;
global using GetSystemInfoRequestBody = Cylarel.Licensing.AWS.GetSystemInfoRequestBody;
global using GetSystemInfoResponseBody = Cylarel.Licensing.AWS.GetSystemInfoResponseBody;
global using LicenseExistsRequestBody = Cylarel.Licensing.AWS.LicenseExistsRequestBody;
global using LicenseExistsResponseBody = Cylarel.Licensing.AWS.LicenseExistsResponseBody;
global using LoginRequestBody = Cylarel.Licensing.AWS.LoginRequestBody;
global using LoginResponseBody = Cylarel.Licensing.AWS.LoginResponseBody;
global using LoginToLicenseShopRequestBody = Cylarel.Licensing.AWS.LoginToLicenseShopRequestBody;
global using SendEMailRequestBody = Cylarel.Licensing.AWS.SendEMailRequestBody;
global using PrepareEncryptedLicenseRequestBody = Cylarel.Licensing.AWS.PrepareEncryptedLicenseRequestBody;
global using PrepareEncryptedLicenseResponseBody = Cylarel.Licensing.AWS.PrepareEncryptedLicenseResponseBody;
global using ValidateProductRequestBody = Cylarel.Licensing.AWS.ValidateProductRequestBody;
global using ValidateProductResponseBody = Cylarel.Licensing.AWS.ValidateProductResponseBody;

#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.ActivationWebService
{
	/// <summary>
	/// Request body of CreatePurchase, the one request body declared in this namespace rather than
	/// taken from the shared contract through the aliases above; the customer travels as a whole
	/// XML element.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class CreatePurchaseRequestBody
	{
		/// <summary>
		/// Order 0 puts the customer first in the body; with no Name given, the element name is the
		/// field name axCustomer, so renaming the field changes what goes over the wire.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
		public System.Xml.Linq.XElement axCustomer;

		/// <summary>
		/// Leaves axCustomer null; the caller has to set it before the body is sent.
		/// </summary>
		public CreatePurchaseRequestBody()
		{
		}
	}

	/// <summary>
	/// Response body of CreatePurchase: a success flag and a list of unlock keys, both in the
	/// service's XML namespace.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class CreatePurchaseResponseBody
	{
		/// <summary>
		/// Written first (Order 0) under the element name CreatePurchaseResult.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
		public bool CreatePurchaseResult;

		/// <summary>
		/// Written second here, but CreatePurchaseCompletedEventArgs reads its results array the
		/// other way round, the list at index 0 and the flag at index 1, so whatever fills that
		/// array must follow the event args' order, not this one.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 1)]
		public ArrayOfString aoUnlockKeyList;

		/// <summary>
		/// Both fields start at their defaults, false and null, until set.
		/// </summary>
		public CreatePurchaseResponseBody()
		{
		}
	}

	/// <summary>
	/// Response body of DelayedPurchaseCreation; its request body is the shared contract's type,
	/// reached through the global alias at the top of the file.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class DelayedPurchaseCreationResponseBody
	{
		/// <summary>
		/// The single member at Order 0; DelayedPurchaseCreationCompletedEventArgs hands back the
		/// same DelayedCreationResult type from index 0.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
		public DelayedCreationResult DelayedPurchaseCreationResult;

		public DelayedPurchaseCreationResponseBody()
		{
		}
	}

	/// <summary>
	/// Response body of GenerateUnlockKeyBundle, whose request body is the shared contract's; all
	/// the keys come back together as one ArrayOfString.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class GenerateUnlockKeyBundleResponseBody
	{
		/// <summary>
		/// The element name is the field name GenerateUnlockKeyBundleResult; the completed-event
		/// args read the same type at index 0.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
		public ArrayOfString GenerateUnlockKeyBundleResult;

		public GenerateUnlockKeyBundleResponseBody()
		{
		}
	}

	/// <summary>
	/// Response body of LoginToLicenseShop; unlike Login, whose response body is the shared
	/// contract's, this one carries the proxy's own LoginResult.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class LoginToLicenseShopResponseBody
	{
		/// <summary>
		/// Deserialized under the field name LoginToLicenseShopResult;
		/// LoginToLicenseShopCompletedEventArgs exposes the same type as its Result.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(Order = 0)]
		public LoginResult LoginToLicenseShopResult;

		public LoginToLicenseShopResponseBody()
		{
		}
	}

	/// <summary>
	/// Response body of SendEMail with no data members: the reply holds no values for the caller to
	/// read.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.Runtime.Serialization.DataContractAttribute(Namespace = "http://licensing.example/webservices/")]
	public class SendEMailResponseBody
	{
		/// <summary>
		/// The only constructor; there is no field to initialise.
		/// </summary>
		public SendEMailResponseBody()
		{
		}
	}

	/// <summary>
	/// First of the paired request and response message contracts. IsWrapped = false adds no
	/// wrapper element around the body, so the Body member's own element, named by its
	/// MessageBodyMember attribute, is the whole SOAP body. Every pair below has the same shape:
	/// the request element takes the operation's name, the response element that name plus
	/// "Response", all in one XML namespace, and EditorBrowsable Advanced keeps these classes out
	/// of the default member lists of the editor.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateUnlockKeyBundleRequest
	{

		/// <summary>
		/// The body element is named GenerateUnlockKeyBundle in the service namespace; both Name
		/// and Namespace have to match what the service expects for the operation, and Order 0 is
		/// the only position since there is one member.
		/// </summary>
		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateUnlockKeyBundle", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateUnlockKeyBundleRequestBody Body;

		/// <summary>
		/// Leaves Body null until it is assigned.
		/// </summary>
		public GenerateUnlockKeyBundleRequest()
		{
		}

		/// <summary>
		/// Keeps the given body object itself, not a copy, so changes made to it before the send
		/// show in the message.
		/// </summary>
		public GenerateUnlockKeyBundleRequest(GenerateUnlockKeyBundleRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of GenerateUnlockKeyBundle; the Response suffix on the element name is what
	/// tells it apart from the request element.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateUnlockKeyBundleResponse
	{

		/// <summary>
		/// Carries the body type declared above in this file, whose one field holds the key list.
		/// </summary>
		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateUnlockKeyBundleResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateUnlockKeyBundleResponseBody Body;

		public GenerateUnlockKeyBundleResponse()
		{
		}

		public GenerateUnlockKeyBundleResponse(GenerateUnlockKeyBundleResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of GetCustomerInfo; its body type is the shared contract's, reached through
	/// the alias at the top.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GetCustomerInfoRequest
	{

		/// <summary>
		/// The element name GetCustomerInfo is the operation's name; renaming it breaks the match
		/// with the service.
		/// </summary>
		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GetCustomerInfo", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GetCustomerInfoRequestBody Body;

		public GetCustomerInfoRequest()
		{
		}

		public GetCustomerInfoRequest(GetCustomerInfoRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of GetCustomerInfo; GetCustomerInfoCompletedEventArgs gives its outcome as a
	/// string.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GetCustomerInfoResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GetCustomerInfoResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GetCustomerInfoResponseBody Body;

		public GetCustomerInfoResponse()
		{
		}

		/// <summary>
		/// Like the other two-part constructors, it only stores the body reference.
		/// </summary>
		public GetCustomerInfoResponse(GetCustomerInfoResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of GetSystemInfo, built on the shared contract's request body.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GetSystemInfoRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GetSystemInfo", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GetSystemInfoRequestBody Body;

		public GetSystemInfoRequest()
		{
		}

		public GetSystemInfoRequest(GetSystemInfoRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of GetSystemInfo; its completed-event args return the result as a string from
	/// index 0.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GetSystemInfoResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GetSystemInfoResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GetSystemInfoResponseBody Body;

		public GetSystemInfoResponse()
		{
		}

		public GetSystemInfoResponse(GetSystemInfoResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of LicenseExists; the body type comes from the shared contract.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LicenseExistsRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "LicenseExists", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LicenseExistsRequestBody Body;

		public LicenseExistsRequest()
		{
		}

		public LicenseExistsRequest(LicenseExistsRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of LicenseExists; its completed-event args expose two values, abIsActivated
	/// and Result.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LicenseExistsResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "LicenseExistsResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LicenseExistsResponseBody Body;

		public LicenseExistsResponse()
		{
		}

		public LicenseExistsResponse(LicenseExistsResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of Login, with the shared contract's body type.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LoginRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "Login", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LoginRequestBody Body;

		public LoginRequest()
		{
		}

		public LoginRequest(LoginRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of Login; both its bodies are the shared contract's, unlike LoginToLicenseShop
	/// whose reply body is declared here.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LoginResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "LoginResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LoginResponseBody Body;

		public LoginResponse()
		{
		}

		public LoginResponse(LoginResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of LoginToLicenseShop: the request body is the shared contract's, the reply
	/// body the one declared above.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LoginToLicenseShopRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "LoginToLicenseShop", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LoginToLicenseShopRequestBody Body;

		public LoginToLicenseShopRequest()
		{
		}

		public LoginToLicenseShopRequest(LoginToLicenseShopRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of LoginToLicenseShop, wrapping the body that carries LoginResult.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class LoginToLicenseShopResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "LoginToLicenseShopResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public LoginToLicenseShopResponseBody Body;

		public LoginToLicenseShopResponse()
		{
		}

		public LoginToLicenseShopResponse(LoginToLicenseShopResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of SendEMail; the body type comes from the shared contract.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class SendEMailRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "SendEMail", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public SendEMailRequestBody Body;

		public SendEMailRequest()
		{
		}

		public SendEMailRequest(SendEMailRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of SendEMail, wrapping the memberless body declared above.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class SendEMailResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "SendEMailResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public SendEMailResponseBody Body;

		public SendEMailResponse()
		{
		}

		public SendEMailResponse(SendEMailResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of PrepareEncryptedLicense, with the shared contract's body type.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PrepareEncryptedLicenseRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "PrepareEncryptedLicense", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public PrepareEncryptedLicenseRequestBody Body;

		public PrepareEncryptedLicenseRequest()
		{
		}

		public PrepareEncryptedLicenseRequest(PrepareEncryptedLicenseRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of PrepareEncryptedLicense; its completed-event args return the result as a
	/// string.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class PrepareEncryptedLicenseResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "PrepareEncryptedLicenseResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public PrepareEncryptedLicenseResponseBody Body;

		public PrepareEncryptedLicenseResponse()
		{
		}

		public PrepareEncryptedLicenseResponse(PrepareEncryptedLicenseResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request message of ValidateProduct, built on the shared contract's request body.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ValidateProductRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ValidateProduct", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ValidateProductRequestBody Body;

		public ValidateProductRequest()
		{
		}

		public ValidateProductRequest(ValidateProductRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Reply message of ValidateProduct, the last pair; its completed-event args give a bool.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ValidateProductResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ValidateProductResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ValidateProductResponseBody Body;

		public ValidateProductResponse()
		{
		}

		public ValidateProductResponse(ValidateProductResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Completed-event arguments for the asynchronous calls. Each keeps the raw results array, and
	/// each getter calls RaiseExceptionIfNecessary first, which throws a TargetInvocationException
	/// wrapping Error when the call failed, or an InvalidOperationException when it was cancelled,
	/// so results is read only after a call that succeeded.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class ActivateProductCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		/// <summary>
		/// Holds the call's values at the indexes the getters read; for ActivateProduct that is
		/// only index 0, a boxed bool.
		/// </summary>
		private object[] results;

		/// <summary>
		/// exception, cancelled and userState go to the base class, which exposes them as Error,
		/// Cancelled and UserState.
		/// </summary>
		public ActivateProductCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public bool Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// Unboxing needs a bool at index 0; a null there throws instead of giving false.
				return ((bool)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// ActivateProductGetKey completes with a single string, the key, at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class ActivateProductGetKeyCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public ActivateProductGetKeyCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// A string cast lets a null element through as null, unlike the bool unboxing of
				// the other args.
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// CreatePurchase completes with two values, so the array has to hold at least two elements.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class CreatePurchaseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public CreatePurchaseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public ArrayOfString aoUnlockKeyList
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// The key list is read from index 0.
				return ((ArrayOfString)(this.results[0]));
			}
		}

		public bool Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// The success flag is read from index 1; for results {list, true}, aoUnlockKeyList
				// gives the list and Result gives true.
				return ((bool)(this.results[1]));
			}
		}
	}

	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class DelayedPurchaseCreationCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		/// <summary>
		/// DelayedPurchaseCreation completes with one DelayedCreationResult at index 0.
		/// </summary>
		public DelayedPurchaseCreationCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public DelayedCreationResult Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((DelayedCreationResult)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// ExpiryDate completes with a nullable date.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class ExpiryDateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public ExpiryDateCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public System.Nullable<System.DateTime> Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// Casting the element to DateTime? gives null when results[0] is null, so a
				// missing date comes back as null rather than as an exception.
				return ((System.Nullable<System.DateTime>)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// GenerateActivationKey completes with the key as a string at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GenerateActivationKeyCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public GenerateActivationKeyCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// GenerateUnlockKey completes with the unlock key as a string at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GenerateUnlockKeyCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public GenerateUnlockKeyCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// GenerateUnlockKeyBundle completes with the whole key list at index 0, the same ArrayOfString
	/// its response body carries.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GenerateUnlockKeyBundleCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public GenerateUnlockKeyBundleCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public ArrayOfString Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((ArrayOfString)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// GetCustomerInfo completes with a string at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GetCustomerInfoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public GetCustomerInfoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// GetSystemInfo completes with a string at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class GetSystemInfoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public GetSystemInfoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// LicenseExists completes with two bools, abIsActivated and Result.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class LicenseExistsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public LicenseExistsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public bool abIsActivated
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// abIsActivated is index 0; for results {true, false} it gives true and Result
				// gives false.
				return ((bool)(this.results[0]));
			}
		}

		public bool Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// Result is index 1, so a one-element array throws here even when the call
				// succeeded.
				return ((bool)(this.results[1]));
			}
		}
	}

	/// <summary>
	/// Login completes with a bool at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class LoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public LoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public bool Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((bool)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// LoginToLicenseShop completes with the proxy's own LoginResult at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class LoginToLicenseShopCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public LoginToLicenseShopCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public LoginResult Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((LoginResult)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// PrepareEncryptedLicense completes with a string at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class PrepareEncryptedLicenseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public PrepareEncryptedLicenseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public string Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				return ((string)(this.results[0]));
			}
		}
	}

	/// <summary>
	/// ValidateProduct completes with a bool at index 0.
	/// </summary>
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class ValidateProductCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs
	{

		private object[] results;

		public ValidateProductCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState)
			: base(exception, cancelled, userState)
		{
			this.results = results;
		}

		public bool Result
		{
			get
			{
				base.RaiseExceptionIfNecessary();
				// Like the other bool results, this unboxes and so needs a non-null bool at index
				// 0.
				return ((bool)(this.results[0]));
			}
		}
	}
}
