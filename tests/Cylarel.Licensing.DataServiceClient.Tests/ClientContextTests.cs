/*
 * Tests the client-side data context without a running service. It covers the type resolver
 * between server entity names and client classes, the helpers that set rules and custom values on
 * a sale, and the exact request a service-operation call sends. The first two tests build a
 * context on a loopback address that is never contacted. The third starts a local HTTP listener,
 * captures the first request, answers it with status 500 and decodes the search condition from its
 * query string.
 */
using System;
using System.Linq;
using System.Data.Objects.DataClasses;
using System.Reflection;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Xunit;

namespace Cylarel.Licensing.DataServiceClient.Tests
{
	public class ClientContextTests
	{
		// No request is sent: the address only names this machine.
		private static CylarelLicensingEntities CreateContext()
		{
			return new CylarelLicensingEntities(new Uri("http://127.0.0.1/CylarelLicensingData.svc"));
		}

		[Fact]
		public void TypeResolver_MapsEveryServerTypeToItsClientClassAndBack()
		{
			CylarelLicensingEntities context = CreateContext();
			// Every type in the server assembly that carries EdmEntityTypeAttribute counts as an
			// entity, so adding or removing a server entity changes the count of 22 and fails the
			// next assertion.
			Type[] serverTypes = typeof(Cylarel.Licensing.DataService.Purchase).Assembly.GetTypes()
				.Where(t => t.GetCustomAttributes(typeof(EdmEntityTypeAttribute), false).Length > 0).ToArray();

			Assert.Equal(22, serverTypes.Length);
			foreach (Type serverType in serverTypes)
			{
				EdmEntityTypeAttribute edm = (EdmEntityTypeAttribute)serverType.GetCustomAttributes(typeof(EdmEntityTypeAttribute), false)[0];
				string serverName = edm.NamespaceName + "." + edm.Name;
				Type clientType = context.ResolveType(serverName);

				Assert.NotNull(clientType);
				Assert.Equal(serverName, context.ResolveName(clientType));
				// Only scalar properties are compared, and navigation properties are skipped; a
				// client class lacking one makes GetProperty return null and the test throw.
				foreach (PropertyInfo property in serverType.GetProperties().Where(p => p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false).Length > 0))
				{
					Assert.Equal(property.PropertyType, clientType.GetProperty(property.Name).PropertyType);
				}
			}
		}

		[Fact]
		public void SetRuleAndCustomValues_FillTheRulesAndValuesOfANewSale()
		{
			CylarelLicensingEntities context = CreateContext();
			Purchase sale = PurchaseRuleTests.CreateSale();

			sale.SetRule(LicenseRule.CUSTOM_KEY_RULE, "KEY-1", context);
			sale.SetRule("Licensee", "Other", context);
			// An attribute with no format on the licence type adds nothing, so the count stays 2:
			// the new key rule plus the existing Licensee rule, which was updated rather than
			// added again.
			sale.SetRule("NoSuchAttribute", "x", context);

			Assert.Equal(2, sale.LicenseRule.Count);
			Assert.Equal("KEY-1", sale.GetRule(LicenseRule.CUSTOM_KEY_RULE));
			Assert.Equal(40, sale.GetRuleByAttribute(LicenseRule.CUSTOM_KEY_RULE).PurchaseID);
			Assert.Equal("Other", sale.GetRule("Licensee"));

			CustomValues definition = CustomValues.CreateCustomValues(7, "Seats", false, true, true);
			definition.CustomValue = "5";
			LicenseCustomValue value = context.AddCustomValueToSale(sale, definition);

			Assert.Same(value, sale.LicenseCustomValue.Single());
			Assert.Equal(40, value.PurchaseID);
			Assert.Equal("Seats", value.Name);
			Assert.Equal("5", value.CustomValue);
			Assert.True(value.OverrideWhenExtension && value.CopyWhenUpgrade && !value.ClearWhenExtension);
		}

		[Fact]
		public void GetCustomerList_SendsTheSearchConditionAsTheServiceOperationsRequestString()
		{
			var listener = new System.Net.HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:47391/");
			listener.Start();
			try
			{
				var condition = new Cylarel.Licensing.Common.CustomerSearchCondition(5) { LicenseID = 3, OrderBy = "Purchase.PurchaseDate DESC" };
				// The reply is a forced 500, so the completion callback is left empty and only the
				// captured request is checked.
				var received = listener.GetContextAsync();
				new CylarelLicensingEntities(new Uri("http://127.0.0.1:47391/CylarelLicensingData.svc"))
					.GetCustomerListAsync(condition, 5, r => { });
				Assert.True(received.Wait(10000));
				System.Net.HttpListenerRequest request = received.Result.Request;
				received.Result.Response.StatusCode = 500;
				received.Result.Response.Close();

				Assert.Equal("/CylarelLicensingData.svc/GetCustomerList", request.Url.AbsolutePath);
				Assert.Equal("5", request.QueryString["top"]);
				string sent = request.QueryString["condition"];
				// The condition arrives as a quoted literal in the query, so the single quotes are
				// stripped before it is decoded.
				var back = Cylarel.Licensing.Common.CustomerSearchCondition.FromRequestString(sent.Trim('\''));
				Assert.Equal(3, back.LicenseID);
				Assert.Equal("Purchase.PurchaseDate DESC", back.OrderBy);
			}
			finally
			{
				listener.Stop();
			}
		}
	}
}
