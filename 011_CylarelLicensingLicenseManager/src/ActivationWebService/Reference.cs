/*
 * Declares the client-side SOAP message contracts for a licensing web service, plus two data
 * contracts. Each operation has a request and a response class, and each holds one Body member
 * with that operation's payload. Because IsWrapped is false, the Body is written directly as the
 * SOAP body element, named after the operation in the service namespace. ArrayOfString maps a list
 * of strings onto the service's collection shape. LoginResult carries a login outcome and raises
 * PropertyChanged when a setter changes a value. Warning 1591, which reports public members
 * without XML doc comments, is disabled for this file and restored at its end.
 */
#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.ActivationWebService
{
	using System.Diagnostics;
	using System.Xml.Serialization;
	using System;

	/// <summary>
	/// Request for the ActivateProduct operation. With IsWrapped = false, no extra wrapper element
	/// is emitted, so the element named in the Body attribute is the whole SOAP body.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ActivateProductRequest
	{

		/// <summary>
		/// The Name and Namespace here must match the element the service expects exactly, or the
		/// service will not recognise the message. Order = 0 is the only position, since Body is
		/// the sole member.
		/// </summary>
		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateProduct", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ActivateProductRequestBody Body;

		/// <summary>
		/// The serializer needs a parameterless constructor: it creates the instance first and then
		/// fills Body from the incoming message.
		/// </summary>
		public ActivateProductRequest()
		{
		}

		/// <summary>
		/// Builds an outgoing message around a body that is already filled in. The body is stored
		/// as passed, with no null check.
		/// </summary>
		public ActivateProductRequest(ActivateProductRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for ActivateProduct. Its body element uses the operation name with the suffix
	/// "Response", in the same namespace as the request.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ActivateProductResponse
	{

		/// <summary>
		/// On receipt, the serializer sets this field from the body element with this name. If the
		/// element is missing or named differently, Body is not filled from the reply.
		/// </summary>
		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateProductResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ActivateProductResponseBody Body;

		public ActivateProductResponse()
		{
		}

		public ActivateProductResponse(ActivateProductResponseBody Body)
		{
			this.Body = Body;
		}
	}


	/// <summary>
	/// Maps a List&lt;string&gt; to the service's "ArrayOfString" collection, in which each entry
	/// is an element called "string". Because the class derives from List&lt;string&gt;, callers
	/// add, read and count its items like any other list.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Runtime.Serialization.CollectionDataContractAttribute(Name = "ArrayOfString", Namespace = "http://licensing.example/webservices/", ItemName = "string")]
	public class ArrayOfString : global::System.Collections.Generic.List<string>
	{

	}

	/// <summary>
	/// Request for the CreatePurchase operation. It has the same one-body, unwrapped layout as the
	/// other request classes here.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CreatePurchaseRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "CreatePurchase", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public CreatePurchaseRequestBody Body;

		public CreatePurchaseRequest()
		{
		}

		public CreatePurchaseRequest(CreatePurchaseRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for CreatePurchase. The reply's body element "CreatePurchaseResponse" is read into
	/// Body.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class CreatePurchaseResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "CreatePurchaseResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public CreatePurchaseResponseBody Body;

		public CreatePurchaseResponse()
		{
		}

		public CreatePurchaseResponse(CreatePurchaseResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request for the DeactivateProduct operation, sent as a bare body element named
	/// "DeactivateProduct".
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DeactivateProductRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "DeactivateProduct", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public DeactivateProductRequestBody Body;

		public DeactivateProductRequest()
		{
		}

		public DeactivateProductRequest(DeactivateProductRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for DeactivateProduct.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DeactivateProductResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "DeactivateProductResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public DeactivateProductResponseBody Body;

		public DeactivateProductResponse()
		{
		}

		public DeactivateProductResponse(DeactivateProductResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request for the GenerateActivationKey operation.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateActivationKeyRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateActivationKey", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateActivationKeyRequestBody Body;

		public GenerateActivationKeyRequest()
		{
		}

		public GenerateActivationKeyRequest(GenerateActivationKeyRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for GenerateActivationKey. Whatever the service returns is held inside the typed
	/// Body.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateActivationKeyResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateActivationKeyResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateActivationKeyResponseBody Body;

		public GenerateActivationKeyResponse()
		{
		}

		public GenerateActivationKeyResponse(GenerateActivationKeyResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request for the GenerateUnlockKey operation.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateUnlockKeyRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateUnlockKey", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateUnlockKeyRequestBody Body;

		public GenerateUnlockKeyRequest()
		{
		}

		public GenerateUnlockKeyRequest(GenerateUnlockKeyRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for GenerateUnlockKey.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class GenerateUnlockKeyResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "GenerateUnlockKeyResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public GenerateUnlockKeyResponseBody Body;

		public GenerateUnlockKeyResponse()
		{
		}

		public GenerateUnlockKeyResponse(GenerateUnlockKeyResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request for the ActivateProductGetKey operation. Its element name differs from
	/// ActivateProduct, so the two are distinct operations on the wire.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ActivateProductGetKeyRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateProductGetKey", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ActivateProductGetKeyRequestBody Body;

		public ActivateProductGetKeyRequest()
		{
		}

		public ActivateProductGetKeyRequest(ActivateProductGetKeyRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for ActivateProductGetKey.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class ActivateProductGetKeyResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "ActivateProductGetKeyResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public ActivateProductGetKeyResponseBody Body;

		public ActivateProductGetKeyResponse()
		{
		}

		public ActivateProductGetKeyResponse(ActivateProductGetKeyResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Request for the DelayedPurchaseCreation operation.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DelayedPurchaseCreationRequest
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "DelayedPurchaseCreation", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public DelayedPurchaseCreationRequestBody Body;

		public DelayedPurchaseCreationRequest()
		{
		}

		public DelayedPurchaseCreationRequest(DelayedPurchaseCreationRequestBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Response for DelayedPurchaseCreation. It closes the set of request/response pairs in this
	/// file.
	/// </summary>
	[global::System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	public class DelayedPurchaseCreationResponse
	{

		[global::System.ServiceModel.MessageBodyMemberAttribute(Name = "DelayedPurchaseCreationResponse", Namespace = "http://licensing.example/webservices/", Order = 0)]
		public DelayedPurchaseCreationResponseBody Body;

		public DelayedPurchaseCreationResponse()
		{
		}

		public DelayedPurchaseCreationResponse(DelayedPurchaseCreationResponseBody Body)
		{
			this.Body = Body;
		}
	}

	/// <summary>
	/// Data contract for a login outcome, named "LoginResult" in the service namespace. It is also
	/// marked Serializable, so both the data contract serializer and the classic formatters can
	/// handle it.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Runtime.Serialization.DataContractAttribute(Name = "LoginResult", Namespace = "http://licensing.example/webservices/")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public class LoginResult : object, global::System.Runtime.Serialization.IExtensibleDataObject, global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Excluded from classic [Serializable] serialization. The data contract serializer stores
		/// elements it does not recognise here, through IExtensibleDataObject, so they survive when
		/// the object is sent back.
		/// </summary>
		[global::System.NonSerializedAttribute()]
		private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;

		/// <summary>
		/// This is the only field without OptionalField, which matches IsLoggedIn being marked
		/// IsRequired.
		/// </summary>
		private bool IsLoggedInField;

		/// <summary>
		/// With OptionalField, a classic formatter can read an older payload that lacks this field,
		/// leaving it null instead of failing.
		/// </summary>
		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string IpAddressField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string UserNameField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;

		[global::System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DataServiceUriField;

		/// <summary>
		/// Hidden from property grids, since the value holds raw unknown data and is not meant for
		/// editing.
		/// </summary>
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
		{
			get
			{
				return this.extensionDataField;
			}
			set
			{
				this.extensionDataField = value;
			}
		}

		/// <summary>
		/// IsRequired = true makes deserialization fail if the element is absent. It has no Order,
		/// so it is written before the members numbered 1 to 4.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(IsRequired = true)]
		public bool IsLoggedIn
		{
			get
			{
				return this.IsLoggedInField;
			}
			set
			{
				// Compares by value, so setting the same bool again raises no PropertyChanged.
				if ((this.IsLoggedInField.Equals(value) != true))
				{
					this.IsLoggedInField = value;
					this.OnPropertyChanged("IsLoggedIn");
				}
			}
		}

		/// <summary>
		/// EmitDefaultValue = false leaves a null string out of the output instead of writing an
		/// empty or nil element. Order 1 puts it first among the optional members.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 1)]
		public string IpAddress
		{
			get
			{
				return this.IpAddressField;
			}
			set
			{
				// Compares references, not text. A different string instance with the same
				// characters still counts as a change and raises PropertyChanged, while assigning
				// the same instance again does not.
				if ((object.ReferenceEquals(this.IpAddressField, value) != true))
				{
					this.IpAddressField = value;
					this.OnPropertyChanged("IpAddress");
				}
			}
		}

		/// <summary>
		/// Order 2, and it is omitted when null. The setter follows the same
		/// reference-compare-then-notify pattern as IpAddress.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 2)]
		public string UserName
		{
			get
			{
				return this.UserNameField;
			}
			set
			{
				if ((object.ReferenceEquals(this.UserNameField, value) != true))
				{
					this.UserNameField = value;
					this.OnPropertyChanged("UserName");
				}
			}
		}

		/// <summary>
		/// Order 3, and it is omitted when null.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]
		public string Description
		{
			get
			{
				return this.DescriptionField;
			}
			set
			{
				if ((object.ReferenceEquals(this.DescriptionField, value) != true))
				{
					this.DescriptionField = value;
					this.OnPropertyChanged("Description");
				}
			}
		}

		/// <summary>
		/// Order 4, the last member on the wire, and it is omitted when null.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 4)]
		public string DataServiceUri
		{
			get
			{
				return this.DataServiceUriField;
			}
			set
			{
				if ((object.ReferenceEquals(this.DataServiceUriField, value) != true))
				{
					this.DataServiceUriField = value;
					this.OnPropertyChanged("DataServiceUri");
				}
			}
		}

		/// <summary>
		/// Raised by the setters only when a stored value actually changes.
		/// </summary>
		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// NoInlining keeps this method as its own call frame, so it is never merged into the
		/// property setters that call it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void OnPropertyChanged(string propertyName)
		{
			// Copying the delegate to a local first means that a handler removed on another thread
			// between the null check and the call cannot leave a null delegate to invoke.
			global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((object.ReferenceEquals(propertyChanged, null) != true))
			{
				propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}

#pragma warning restore 1591
