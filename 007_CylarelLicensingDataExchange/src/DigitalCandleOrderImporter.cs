/*
 * Turns a plain-text order of "Key: value" lines into a Customer element with a nested Purchase
 * element. Each line is matched against key prefixes in a fixed order. The first matching prefix
 * sets one attribute, unknown lines are ignored, and a repeated key overwrites the earlier value.
 * Afterwards Name is derived from Company or from the first and last name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace Cylarel.Licensing.DataExchange
{
	/// <summary>
	/// A class used for importing order data from the Digital Candle e-commerce company.
	/// </summary>
	public class DigitalCandleOrderImporter : IStringImporter
	{
		public XElement Import(string asDataString)
		{
			XElement lxmlCustomer = new XElement("Customer");
			XElement lxmlPurchase = new XElement("Purchase");
			lxmlCustomer.Add(lxmlPurchase);
			string lsOrder = asDataString;
			// CRLF input leaves '\r' at the end of each line, and the Trim on each value removes
			// it.
			string[] lsLines = lsOrder.Split('\n');
			foreach (string lsLine in lsLines)
			{
				if (lsLine.StartsWith("Order ID"))
				{
					// Only the text between the first and second colon is kept as the value.
					string[] lsPurchase = lsLine.Split(':');
					string lsComments = lsPurchase[1].Trim();
					lxmlPurchase.SetAttributeValue("Comments", lsComments);
				}
				else if (lsLine.StartsWith("Date"))
				{
					// The line is cut at the first colon only, because the time part itself
					// contains colons.
					string lsPurchaseDate = lsLine.Substring(lsLine.IndexOf(":") + 1).Trim();
					// Drops the last space-separated word after the time. With no space,
					// LastIndexOf gives -1 and Substring throws.
					lsPurchaseDate = lsPurchaseDate.Substring(0, lsPurchaseDate.LastIndexOf(' '));


					DateTime ldPurchaseDate = DateTime.ParseExact(lsPurchaseDate,
						"yyyy-MM-dd HH:mm:ss",
						DateTimeFormatInfo.CurrentInfo,
						DateTimeStyles.NoCurrentDateDefault);
					// Stored in the sortable "s" form, yyyy-MM-ddTHH:mm:ss.
					lxmlPurchase.SetAttributeValue("PurchaseDate", ldPurchaseDate.ToString("s"));
				}
				else if (lsLine.StartsWith("Total"))
				{
					string[] lsPurchase = lsLine.Split(':');
					string lsIncome = lsPurchase[1].Trim();
					CultureInfo cultInfoUSD = new CultureInfo("en-US");
					// At most one currency symbol is removed. The current culture's symbol is
					// tried as a prefix, then as a suffix, then the en-US "$" the same way, so
					// "$49.95" becomes "49.95". Income stays text and is not parsed as a number.
					if (lsIncome.StartsWith(NumberFormatInfo.CurrentInfo.CurrencySymbol))
					{
						lsIncome = lsIncome.Substring(NumberFormatInfo.CurrentInfo.CurrencySymbol.Length);
					}
					else if (lsIncome.EndsWith(NumberFormatInfo.CurrentInfo.CurrencySymbol))
					{
						lsIncome = lsIncome.Substring(0, lsIncome.Length - NumberFormatInfo.CurrentInfo.CurrencySymbol.Length);
					}
					else if (lsIncome.StartsWith(cultInfoUSD.NumberFormat.CurrencySymbol))
					{
						lsIncome = lsIncome.Substring(cultInfoUSD.NumberFormat.CurrencySymbol.Length);
					}
					else if (lsIncome.EndsWith(cultInfoUSD.NumberFormat.CurrencySymbol))
					{
						lsIncome = lsIncome.Substring(0, lsIncome.Length - cultInfoUSD.NumberFormat.CurrencySymbol.Length);
					}
					lxmlPurchase.SetAttributeValue("Income", lsIncome);
				}
				else if (lsLine.StartsWith("First Name"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("FirstName", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Last Name"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("LastName", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Company"))
				{
					string[] lsCustomer = lsLine.Split(':');
					string lsCompany = lsCustomer[1].Trim();
					// N/A in any letter case leaves Company unset, so Name falls back to the
					// person's name.
					if (lsCompany.ToUpper() != "N/A")
					{
						lxmlCustomer.SetAttributeValue("Company", lsCustomer[1].Trim());
					}
				}
				else if (lsLine.StartsWith("Email Address"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("EMail", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Address1"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("Address", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Address2"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("Address2", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("City"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("City", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("State/Province"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("StateCode", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Country"))
				{
					string[] lsCustomer = lsLine.Split(':');
					string lsCountry = lsCustomer[1].Trim();
					if (lsCountry != string.Empty)
					{
						// "United States (US)" becomes "US". With no "(" the whole value is kept,
						// and with no ")" the text after "(" is kept. An empty value sets no
						// attribute.
						int liParenthesisPos = lsCountry.IndexOf('(');
						if (liParenthesisPos > -1)
						{
							lsCountry = lsCountry.Substring(liParenthesisPos + 1);
							liParenthesisPos = lsCountry.IndexOf(')');
							if (liParenthesisPos > -1)
							{
								lsCountry = lsCountry.Substring(0, liParenthesisPos);
							}
						}
						lxmlCustomer.SetAttributeValue("CountryISOCode", lsCountry);
					}
				}
				else if (lsLine.StartsWith("Zip/Postal Code"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("PostCode", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Phone"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("Phone", lsCustomer[1].Trim());
				}
			}
			// When there is no non-empty Company, Name is "first last" with any missing part as
			// empty text, so having neither name gives a single space.
			if (lxmlCustomer.Attribute("Company") != null &&
				lxmlCustomer.Attribute("Company").Value != string.Empty)
			{
				lxmlCustomer.SetAttributeValue("Name",
					lxmlCustomer.Attribute("Company").Value);
			}
			else
			{
				lxmlCustomer.SetAttributeValue("Name",
					string.Format("{0} {1}",
						lxmlCustomer.Attribute("FirstName") != null ? lxmlCustomer.Attribute("FirstName").Value : "",
						lxmlCustomer.Attribute("LastName") != null ? lxmlCustomer.Attribute("LastName").Value : ""));
			}
			return lxmlCustomer;
		}
	}
}
