/*
 * Checks the licensing library from outside. A component marked with the library's license
 * provider is refused. The TimeRange check includes both of its ends. A key provider survives an
 * XML round trip. Each generated SOAP client is pointed at a one-shot local HTTP listener, which
 * records the first request it receives and answers 403, so the test can inspect the SOAPAction
 * header and the body the client sent.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading.Tasks;
using Cylarel.Licensing.FLWS;
using Xunit;

namespace Cylarel.Licensing.Tests
{
	public class LicensingTests
	{
		/// <summary>
		/// A component licensed as the programs license their forms and windows.
		/// </summary>
		[LicenseProvider(typeof(Cylarel.Licensing.LicenseProvider))]
		public class KeyProvider : ILicenseKeyProvider
		{
			/// <summary>
			/// Every property returns a constant, so a fresh instance can serve as the reference
			/// when the round-trip test compares the copy property by property.
			/// </summary>
			public string LicenseParameters { get { return "<RSAKeyValue/>"; } }
			public string LicenseKey { get { return "key"; } }
			public string LicenseFileName { get { return "Component.lic"; } }
			public bool BypassExpirationCheck { get { return false; } }
			public bool UseMachineKeyStore { get { return true; } }
			public bool EmbeddedOnly { get { return false; } }
			public bool BypassSignatureForEmbedded { get { return true; } }
			public int ServiceIndex { get { return 3; } }
			public int ProtectedStorage { get { return 2; } }
			/// <summary>
			/// The round-trip test compares this too, so the copy read back from XML must also give
			/// null here.
			/// </summary>
			public Assembly EmbeddedLicenseAssembly { get { return null; } }
			public bool UseMachineProtectedStorage { get { return true; } }
			public string BaseContainerName { get { return "Container"; } }
			public bool DoLoadLicense { get { return true; } }
			public int MaxContainersNumber { get { return 5; } }
		}

		[Fact]
		public void LicenseProvider_RefusesAComponentWithoutALicense()
		{
			// The engine and the license data are not in the repo: no license can be built.
			KeyProvider component = new KeyProvider();
			// Validate reports the refusal as a LicenseException that names the licensed type and
			// wraps the underlying cause.
			LicenseException refused = Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(KeyProvider), component));
			Assert.Equal(typeof(KeyProvider), refused.LicensedType);
			Assert.NotNull(refused.InnerException);

			System.ComponentModel.License license;
			// IsValid reports the same refusal without throwing, and it leaves the out license
			// null.
			Assert.False(LicenseManager.IsValid(typeof(KeyProvider), component, out license));
			Assert.Null(license);
			// Only key providers can be licensed at all.
			Assert.Null(new LicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(object), new object(), false));
			// For a type that is not a key provider, the last argument decides the outcome: false
			// gives null, as above, and true throws.
			Assert.Throws<LicenseException>(() => new LicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(object), new object(), true));
		}

		[Fact]
		public void IsInRange_CountsFromTheDateAndKeepsBothEnds()
		{
			// The range the shape-file editor uses for service responses.
			TimeRange range = new TimeRange { Start = TimeSpan.FromMinutes(-5), End = TimeSpan.FromDays(1) };
			// The range is taken relative to this noon, so it spans from 11:55 on this day to
			// 12:00 on the next. One tick past either end falls outside.
			DateTime date = new DateTime(2020, 1, 1, 12, 0, 0);
			Assert.True(date.AddMinutes(-5).IsInRange(date, range));
			Assert.True(date.AddDays(1).IsInRange(date, range));
			Assert.False(date.AddMinutes(-5).AddTicks(-1).IsInRange(date, range));
			Assert.False(date.AddDays(1).AddTicks(1).IsInRange(date, range));
			// A range that ends before it starts holds no time.
			Assert.False(date.IsInRange(date, new TimeRange { Start = TimeSpan.FromHours(1), End = TimeSpan.Zero }));
		}

		[Fact]
		public void SerializableLicenseKeyProvider_RoundTripsThroughXml()
		{
			// As FloatingLicenseHelper sends a program's key provider to the floating license service.
			string xml = new SerializableLicenseKeyProvider(new KeyProvider()).ToXml();
			SerializableLicenseKeyProvider copy = SerializableLicenseKeyProvider.FromXml(xml);

			ILicenseKeyProvider original = new KeyProvider();
			foreach (PropertyInfo property in typeof(ILicenseKeyProvider).GetProperties())
				Assert.Equal(property.GetValue(original, null), property.GetValue(copy, null));
			// The substring drops whatever precedes the root element, so the document type
			// declaration sits directly before it. FromXml must reject that input with
			// InvalidOperationException.
			Assert.Throws<InvalidOperationException>(() => SerializableLicenseKeyProvider.FromXml("<!DOCTYPE a []>" + xml.Substring(xml.IndexOf("<SerializableLicenseKeyProvider"))));
		}

		/// <summary>
		/// Stands in for a license server on this machine: records the first request and refuses it.
		/// </summary>
		private static string CallRefusingService(Action<string> call)
		{
			// Binding to port 0 makes the system pick a free port. The listener is stopped at once
			// so that HttpListener can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/Service/";
			probe.Stop();

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add(url);
			listener.Start();
			try
			{
				// GetContext blocks, so exactly one request is served, on a pool thread, while the
				// test thread makes the call. The record is the SOAPAction header, a newline, then
				// the body.
				Task<string> served = Task.Run(() =>
				{
					HttpListenerContext context = listener.GetContext();
					string request = context.Request.Headers["SOAPAction"] + "\n" + new StreamReader(context.Request.InputStream).ReadToEnd();
					context.Response.StatusCode = 403;
					context.Response.Close();
					return request;
				});
				// The refusal reaches the caller as an exception (a WebException on Mono).
				Assert.ThrowsAny<Exception>(() => call(url));
				// If no request arrives within 10 seconds, Wait returns false and the test fails
				// instead of hanging on Result.
				Assert.True(served.Wait(10000));
				return served.Result;
			}
			finally
			{
				// Closing in finally frees the prefix even when an assertion above fails.
				listener.Close();
			}
		}

		[Fact]
		public void ActivationServiceClient_SendsValidateProductAndIsRefused()
		{
			string request = CallRefusingService(url =>
				new ActivationServiceClient(new BasicHttpBinding(), new EndpointAddress(url)).ValidateProduct("Product-7", "Key-9"));
			// The action is the default tempuri.org namespace followed by the operation name, and
			// both arguments appear as element text in the body.
			Assert.Contains("http://tempuri.org/ValidateProduct", request);
			Assert.Contains(">Product-7<", request);
			Assert.Contains(">Key-9<", request);
		}

		[Fact]
		public void FloatingLicenseClient_SendsTheRequestAndIsRefused()
		{
			FloatingLicenseRequest sent = new FloatingLicenseRequest { CompanyName = "Cylarel", LicenseID = 42, KeyProvider = "<provider/>" };
			string request = CallRefusingService(url =>
				new CylarelFloatingLicenseClient(new BasicHttpBinding(), new EndpointAddress(url)).ActivateLicense(sent));
			// The action includes the contract name. The body carries the data contract namespace
			// of the Cylarel.Licensing CLR namespace, with the request fields as element text.
			Assert.Contains("http://tempuri.org/ICylarelFloatingLicense/ActivateLicense", request);
			Assert.Contains("http://schemas.datacontract.org/2004/07/Cylarel.Licensing", request);
			Assert.Contains(">Cylarel</", request);
			Assert.Contains(">42</", request);
		}
	}
}
