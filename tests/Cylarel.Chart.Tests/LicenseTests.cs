using System;
using System.ComponentModel;
using System.Reflection;
using System.Web;
using Cylarel.Chart.Licensing;
using LicenseProvider = Cylarel.Chart.Licensing.LicenseProvider;
using Xunit;

namespace Cylarel.Chart.Tests
{
	// The chart control asks this provider for its license in its constructor; WPF does not load
	// here, so the provider is asked directly with the keys a control gives.
	public class LicenseTests
	{
		private class Keys : ILicenseKeyProvider
		{
			public string LicenseParameters { get { return ""; } }
			public string LicenseKey { get { return ""; } }
			public string LicenseFileName { get { return "Cylarel.Chart.License.lic"; } }
			public HttpServerUtility HttpServer { get; set; }
			public bool BypassExpirationCheck { get { return false; } }
			public bool UseMachineKeyStore { get { return false; } }
			public bool EmbeddedOnly { get { return false; } }
			public bool BypassSignatureForEmbedded { get { return false; } }
			public int ServiceIndex { get { return 1; } }
			public int ProtectedStorage { get { return 0; } }
			public Assembly EmbeddedLicenseAssembly { get { return null; } }
			public bool UseMachineProtectedStorage { get { return false; } }
		}

		[Fact]
		public void LicenseProvider_RefusesTheChartLicense()
		{
			LicenseProvider loProvider = new LicenseProvider();
			Keys loKeys = new Keys();

			LicenseException loRefused = Assert.Throws<LicenseException>(() => { loProvider.GetLicense(LicenseManager.CurrentContext, typeof(Keys), loKeys, true); });
			Assert.NotNull(loRefused.InnerException);
			Assert.Null(loProvider.GetLicense(LicenseManager.CurrentContext, typeof(Keys), loKeys, false));
		}

		// The WinForms chart validates its licence before it creates the hosted WPF chart.
		[Fact]
		public void WinFormsChartControl_StopsAtTheRefusedLicense()
		{
			Assert.Throws<LicenseException>(() => { new Cylarel.Chart.WinForms.ChartControl(); });
		}
	}
}
