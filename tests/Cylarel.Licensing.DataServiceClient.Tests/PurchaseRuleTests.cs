/*
 * Checks how a sale finds its licence rules. A rule points to a format by FormatID, and the format
 * holds the attribute name, so lookups by attribute go through the licence type's formats.
 * CreateSale is shared with the client context tests. It gives a licence type with two formats and
 * a sale with a rule for only one of them. The tests then cover missing rules, the unlock-key
 * check, and a clone that copies children without sharing them.
 */
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Xunit;

namespace Cylarel.Licensing.DataServiceClient.Tests
{
	public class PurchaseRuleTests
	{
		// A licence type with an unlock-key format (1) and a licensee format (2); the sale has a rule for 2 only.
		internal static Purchase CreateSale()
		{
			LicenseType licenseType = LicenseType.CreateLicenseType(7, 3);
			licenseType.LicenseFormat.Add(new LicenseFormat { FormatID = 1, LicenseID = 7, Attribute = LicenseRule.CUSTOM_KEY_RULE });
			licenseType.LicenseFormat.Add(new LicenseFormat { FormatID = 2, LicenseID = 7, Attribute = "Licensee" });
			Purchase sale = Purchase.CreatePurchase(40);
			sale.LicenseType = licenseType;
			sale.LicenseRule.Add(new LicenseRule { FormatID = 2, PurchaseID = 40, RuleValue = "ACME" });
			return sale;
		}

		[Fact]
		public void Rules_AreFoundThroughTheFormatsOfTheLicenseType()
		{
			Purchase sale = CreateSale();
			LicenseRule licensee = sale.GetRuleByAttribute("Licensee");

			Assert.Equal("ACME", sale.GetRule("Licensee"));
			Assert.Null(sale.GetRule(LicenseRule.CUSTOM_KEY_RULE));
			Assert.Null(sale.GetRuleByAttribute("NoSuchAttribute"));
			Assert.Equal("Licensee", sale.GetFormatByRule(licensee).Attribute);

			LicenseFormat keyFormat;
			Assert.True(sale.LicenseType.IsUnlockKeyBased(out keyFormat));
			Assert.Equal(1, keyFormat.FormatID);
			sale.LicenseType.LicenseFormat.Remove(keyFormat);
			// With the key-attribute format removed, the licence type no longer counts as
			// unlock-key based.
			Assert.False(sale.LicenseType.IsUnlockKeyBased(out keyFormat));
		}

		[Fact]
		public void Clone_CopiesValuesAndChildrenButSharesNoChild()
		{
			Purchase sale = CreateSale();
			sale.Activations.Add(Activations.CreateActivations(5));
			sale.SetActivationCount();

			Purchase copy = sale.Clone();
			copy.GetRuleByAttribute("Licensee").RuleValue = "Other";

			Assert.Equal(40, copy.PurchaseID);
			Assert.Same(sale.LicenseType, copy.LicenseType);
			Assert.Single(copy.Activations);
			Assert.NotSame(sale.Activations[0], copy.Activations[0]);
			Assert.Equal("ACME", sale.GetRule("Licensee"));
			Assert.Equal(1, sale.ActivationsCount);
		}
	}
}
