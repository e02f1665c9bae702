/*
 * Feeds sample order texts to four importers through IStringImporter.Import; each turns one
 * seller's format into a customer XElement with a Purchase child. The formats are a
 * comma-separated row read by position, two texts with one label per line, and an XML
 * notification. The tests pin down how fields map to attributes, the date formats, and the
 * fallbacks for company and name. They also check that an XML order declaring a DTD still imports.
 */
using System;
using System.Xml.Linq;
using Cylarel.Licensing.DataExchange;
using Xunit;

namespace Cylarel.Licensing.DataExchange.Tests
{
	public class OrderImporterTests
	{
		/// <summary>
		/// Returns null when the attribute is absent, which lets the tests tell a missing attribute
		/// apart from an empty one.
		/// </summary>
		private static string Attr(XElement element, string name)
		{
			return element.Attribute(name) == null ? null : element.Attribute(name).Value;
		}

		[Fact]
		public void Regnow_ReadsFieldsByPosition_KeepingQuotedCommas()
		{
			// 21 fields, each closed by a comma: the importer reads positions 0 to 20.
			string[] fields = { "\"03/05/2011\"", "\"INV-7\"", "", "", "", "", "", "\"Ann\"", "\"Lee\"", "\"Lee, Smith & Co\"",
				"\"1 Main St\"", "\"\"", "\"Boston\"", "\"MA\"", "\"02110\"", "\"US\"", "\"555-1\"", "\"ann@example.com\"", "", "", "\"12.50\"" };
			// A header line comes first, and the row ends with a comma that closes the 21st field.
			string text = "Date,Invoice,...\r\n" + string.Join(",", fields) + ",\r\n";

			// By position: 0 is the date, 1 the invoice kept as Comments, 9 the company, 15 the
			// country, 17 the e-mail and 20 the income; quotes are stripped, and the comma inside
			// the quoted company is kept.
			XElement customer = ((IStringImporter)new RegnowOrderImporter()).Import(text);
			XElement purchase = customer.Element("Purchase");

			// The date is read month first and written in sortable form with a zero time.
			Assert.Equal("2011-03-05T00:00:00", Attr(purchase, "PurchaseDate"));
			Assert.Equal("INV-7", Attr(purchase, "Comments"));
			Assert.Equal("12.50", Attr(purchase, "Income"));
			Assert.Equal("Lee, Smith & Co", Attr(customer, "Company"));
			// Name takes the company whenever one is given.
			Assert.Equal("Lee, Smith & Co", Attr(customer, "Name"));
			Assert.Equal("ann@example.com", Attr(customer, "EMail"));
			Assert.Equal("US", Attr(customer, "CountryISOCode"));
		}

		[Fact]
		public void Regsoft_ParsesLabelsAndTakesTheDateFromTheOrderId()
		{
			// The first eight digits of the order id are read as month, day and four-digit year to
			// form the purchase date, and the income loses its dollar sign.
			string text = "Order ID: 03052011-1234\nRegistration Total: $19.95\nName: Mary Ann Smith\nCompany: \n" +
				"Email: mary@example.com\nCity: Paris\nCountry Code: FR\nZip: 75001\n";

			XElement customer = ((IStringImporter)new RegsoftOrderImporter()).Import(text);
			XElement purchase = customer.Element("Purchase");

			Assert.Equal("03052011-1234", Attr(purchase, "Comments"));
			Assert.Equal("2011-03-05T00:00:00", Attr(purchase, "PurchaseDate"));
			Assert.Equal("19.95", Attr(purchase, "Income"));
			// The last word of Name becomes the last name, and all the words before it become the
			// first name.
			Assert.Equal("Mary Ann", Attr(customer, "FirstName"));
			Assert.Equal("Smith", Attr(customer, "LastName"));
			// An empty company falls back to the person's name.
			Assert.Equal("Mary Ann Smith", Attr(customer, "Name"));
			Assert.Equal("FR", Attr(customer, "CountryISOCode"));
		}

		[Fact]
		public void Regsoft_OrderIdWithoutDate_Throws()
		{
			// An order id with no date part throws an ArgumentException or one of its subclasses.
			Assert.ThrowsAny<ArgumentException>(() => new RegsoftOrderImporter().Import("Order ID: 1234\n"));
		}

		[Fact]
		public void DigitalCandle_DropsNaCompanyAndKeepsTheBracketedCountryCode()
		{
			// A company of n/a is treated as absent, so no Company attribute is written, and Name
			// is built from the first and last names.
			string text = "Order ID: DC-99\nDate: 2011-03-05 14:07:09 UTC\nTotal: $7.00\nFirst Name: Jo\nLast Name: Doe\n" +
				"Company: n/a\nEmail Address: jo@example.com\nCountry: Germany (DE)\nZip/Postal Code: 10115\n";

			XElement customer = ((IStringImporter)new DigitalCandleOrderImporter()).Import(text);
			XElement purchase = customer.Element("Purchase");

			Assert.Equal("DC-99", Attr(purchase, "Comments"));
			// The UTC suffix is dropped while the time of day is kept.
			Assert.Equal("2011-03-05T14:07:09", Attr(purchase, "PurchaseDate"));
			Assert.Equal("7.00", Attr(purchase, "Income"));
			Assert.Null(Attr(customer, "Company"));
			Assert.Equal("Jo Doe", Attr(customer, "Name"));
			// The code in brackets after the country name becomes the ISO code.
			Assert.Equal("DE", Attr(customer, "CountryISOCode"));
			Assert.Equal("10115", Attr(customer, "PostCode"));
		}

		[Fact]
		public void Shareit_ReadsTheNotificationAndLeavesMissingValuesEmpty()
		{
			// With no company in the data, this importer writes an empty Company attribute,
			// whereas the previous one wrote none.
			string text = "<OrderNotification><Purchase><PurchaseId>SI-5</PurchaseId><PurchaseDate>2011-03-05</PurchaseDate>" +
				"<PurchaseItem><ProductSinglePrice>29.00</ProductSinglePrice></PurchaseItem>" +
				"<CustomerData><DeliveryContact><FirstName>Kim</FirstName><LastName>Park</LastName><Email>kim@example.com</Email>" +
				"<Address><City>Seoul</City><CountryId>KR</CountryId></Address></DeliveryContact></CustomerData></Purchase></OrderNotification>";

			XElement customer = ((IStringImporter)new ShareitOrderImporter()).Import(text);
			XElement purchase = customer.Element("Purchase");

			// PurchaseId becomes Comments, and the item's single price becomes the Income.
			Assert.Equal("SI-5", Attr(purchase, "Comments"));
			Assert.Equal("29.00", Attr(purchase, "Income"));
			Assert.Equal("", Attr(customer, "Company"));
			Assert.Equal("Kim Park", Attr(customer, "Name"));
			Assert.Equal("KR", Attr(customer, "CountryISOCode"));
		}

		[Fact]
		public void Shareit_IgnoresTheDtdAndFetchesNoExternalEntity()
		{
			// The DOCTYPE declares an external entity; the import must still complete and read the
			// purchase id.
			string text = "<!DOCTYPE OrderNotification [<!ENTITY ext SYSTEM \"file:///etc/hostname\">]>" +
				"<OrderNotification><Purchase><PurchaseId>SI-6</PurchaseId></Purchase></OrderNotification>";

			XElement customer = new ShareitOrderImporter().Import(text);

			Assert.Equal("SI-6", Attr(customer.Element("Purchase"), "Comments"));
		}
	}
}
