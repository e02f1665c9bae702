using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Windows.Threading;
using Cylarel.Licensing;
using Cylarel.Obfuscator.ActivationWebService;
using Xunit;

namespace Cylarel.Obfuscator.Tests
{
	public class ObfuscatorTests
	{
		[Fact]
		public void DispatchMessenger_ForwardsToItsDelegates_AndRefusesWithoutDispatcher()
		{
			string message = null;
			object[] parameters = null;
			Exception handled = null;
			DispatchMessenger messenger = new DispatchMessenger
			{
				HandleExceptionDelegate = (text, error) => { handled = error; return true; },
				MessageDelegate = text => message = text,
				ParametrizedMessageDelegate = (text, values) => parameters = values,
			};
			// While no Dispatcher is set, HandleException returns false and neither delegate runs,
			// so message stays null.
			Assert.False(messenger.HandleException("lost", new Exception()));
			messenger.Message("lost");
			Assert.Null(message);

			// The current thread's dispatcher is used, so the forwarded delegates run on this
			// thread and the asserts can read their results right after each call.
			messenger.Dispatcher = Dispatcher.CurrentDispatcher;
			// Mono's WindowsBase leaves Dispatcher.Invoke(Delegate, object[]) unimplemented.
			if (Type.GetType("Mono.Runtime") != null)
				return;
			Exception failure = new InvalidOperationException();
			// The true returned by HandleExceptionDelegate comes back as HandleException's result,
			// and the same exception object is passed on.
			Assert.True(messenger.HandleException("failed", failure));
			Assert.Same(failure, handled);
			messenger.Message("done");
			Assert.Equal("done", message);
			object[] values = new object[] { 1, "two" };
			messenger.Message("{0} {1}", values);
			// The parameter array reaches the delegate as the same instance, not a copy.
			Assert.Same(values, parameters);
		}

		[Fact]
		public void LicenseValidator_RefusesWhenNoLicenseCanBeBuilt()
		{
			// The engine and the license data are not in the repo: the validator is never built.
			Exception refused = Record.Exception(() => new LicenseValidator(new SerializableLicenseKeyProvider()).CanProcess);
			// Whatever the failure is wrapped in, its innermost cause must be a LicenseException.
			Assert.IsType<System.ComponentModel.LicenseException>(refused.GetBaseException());
		}

		[Fact]
		public void ActivationClientFactory_SecuresTheTransportOnlyForThePooledPrefix()
		{
			TimeSpan timeOut = TimeSpan.FromSeconds(5);
			// The prefix is the tool's own, read from its table; the match ignores case.
			var secure = ActivationClientFactory.InitializeAwsClient(StringResources.TransportSchemePrefix.ToLower() + "//127.0.0.1/Service", timeOut, timeOut);
			// A plain http URL does not carry the prefix, so its binding has no security.
			var plain = ActivationClientFactory.InitializeAwsClient("http://127.0.0.1/Service", timeOut, timeOut);
			Assert.Equal(BasicHttpSecurityMode.Transport, ((BasicHttpBinding)secure.Endpoint.Binding).Security.Mode);
			Assert.Equal(BasicHttpSecurityMode.None, ((BasicHttpBinding)plain.Endpoint.Binding).Security.Mode);
		}

		/// <summary>
		/// Stands in for the activation service on this machine: it refuses every product.
		/// </summary>
		[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
		public class RefusingActivationService : ActivationServiceSoap
		{
			/// <summary>
			/// Set by the service call and read by the test afterwards. This works because the host
			/// is given this one instance, which WCF permits only with InstanceContextMode.Single.
			/// </summary>
			public string Request;

			public ValidateProductResponse ValidateProduct(ValidateProductRequest request)
			{
				// Records both body fields joined by "/", the form the test compares against.
				Request = request.Body.asProductID + "/" + request.Body.asActivationKey;
				return new ValidateProductResponse { Body = new ValidateProductResponseBody { ValidateProductResult = false } };
			}

			/// <summary>
			/// Only ValidateProduct is exercised; every other operation throws.
			/// </summary>
			public ActivateProductResponse ActivateProduct(ActivateProductRequest request) { throw new NotSupportedException(); }
			public ActivateProductGetKeyResponse ActivateProductGetKey(ActivateProductGetKeyRequest request) { throw new NotSupportedException(); }
			public CreatePurchaseResponse CreatePurchase(CreatePurchaseRequest request) { throw new NotSupportedException(); }
			public DeactivateProductResponse DeactivateProduct(DeactivateProductRequest request) { throw new NotSupportedException(); }
			public DelayedPurchaseCreationResponse DelayedPurchaseCreation(DelayedPurchaseCreationRequest request) { throw new NotSupportedException(); }
			public DateTime? ExpiryDate() { throw new NotSupportedException(); }
			public GetCustomerInfoResponse GetCustomerInfo(GetCustomerInfoRequest request) { throw new NotSupportedException(); }
			public GetSystemInfoResponse GetSystemInfo(GetSystemInfoRequest request) { throw new NotSupportedException(); }
			public LicenseExistsResponse LicenseExists(LicenseExistsRequest request) { throw new NotSupportedException(); }
			public LoginResponse Login(LoginRequest request) { throw new NotSupportedException(); }
			public void Logout() { throw new NotSupportedException(); }
		}

		[Fact]
		public void ActivationClient_ValidateProduct_IsRefusedByTheService()
		{
			// Same free-port trick as above: the system picks the port, and the probe releases it
			// for the service host.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/ActivationService/ActivationService.asmx";
			probe.Stop();

			RefusingActivationService service = new RefusingActivationService();
			ServiceHost host = new ServiceHost(service, new Uri(url));
			// The empty relative address places the endpoint at the base URL itself, which the
			// client is given.
			host.AddServiceEndpoint(typeof(ActivationServiceSoap), new BasicHttpBinding(), "");
			host.Open();
			try
			{
				TimeSpan timeOut = TimeSpan.FromSeconds(10);
				// The client as the tool builds it for its online check.
				var client = ActivationClientFactory.InitializeAwsClient(url, timeOut, timeOut);
				// The false comes from the service's reply. The recorded request shows that both
				// arguments reached it unchanged.
				Assert.False(client.ValidateProduct("Product-7", "Key-9"));
				Assert.Equal("Product-7/Key-9", service.Request);
			}
			finally
			{
				// Closing in finally frees the port even if an assertion fails.
				host.Close();
			}
		}
	}
}
