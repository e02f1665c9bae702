/*
 * Parses a Regsoft order notification of "Key: value" lines into a Customer element with a nested
 * Purchase element. Each line is matched against key prefixes in a fixed order, and only the first
 * match is applied; unmatched lines are ignored. The purchase date comes from the order ID rather
 * than a separate line. A single Name line is split into first and last name, and Name is finally
 * set from Company or from the person's name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace Cylarel.Licensing.DataExchange
{
	/// <summary>
	/// A class used for importing order data from the Regsoft e-commerce company.
	/// </summary>
	public class RegsoftOrderImporter : IStringImporter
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
					string[] lsPurchase = lsLine.Split(':');
					string lsComments = lsPurchase[1].Trim();
					lxmlPurchase.SetAttributeValue("Comments", lsComments);
					// The order ID must begin with an eight-digit MMddyyyy date followed by '-'.
					// That part is parsed and stored in "s" form. Without a '-', IndexOf returns
					// -1 and Substring throws.
					string lsDateTime = lsComments.Substring(0, lsComments.IndexOf('-'));


					DateTime ldPurchaseDate = DateTime.ParseExact(lsDateTime,
						"MMddyyyy",
						DateTimeFormatInfo.CurrentInfo,
						DateTimeStyles.NoCurrentDateDefault);
					lxmlPurchase.SetAttributeValue("PurchaseDate", ldPurchaseDate.ToString("s"));
				}
				else if (lsLine.StartsWith("Registration Total"))
				{
					string[] lsPurchase = lsLine.Split(':');
					string lsIncome = lsPurchase[1].Trim();
					CultureInfo cultInfoUSD = new CultureInfo("en-US");
					// Strips at most one currency symbol, trying the current culture's symbol as a
					// prefix and then a suffix before trying the en-US "$". The result is kept as
					// text.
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
				else if (lsLine.StartsWith("Name"))
				{
					string[] lsCustomer = lsLine.Split(':');
					string sLastName = lsCustomer[1].Trim();
					string sFirstName = "";
					// The name is split at its last space, so "A B C" gives first name "A B" and
					// last name "C". A single word becomes the last name, with an empty first
					// name.
					if (sLastName.LastIndexOf(' ') > -1)
					{
						sFirstName = sLastName.Substring(0, sLastName.LastIndexOf(' '));
						sLastName = sLastName.Substring(sLastName.LastIndexOf(' ') + 1);
					}
					lxmlCustomer.SetAttributeValue("FirstName", sFirstName);
					lxmlCustomer.SetAttributeValue("LastName", sLastName);
				}
				else if (lsLine.StartsWith("Company"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("Company", lsCustomer[1].Trim());
				}
				else if (lsLine.StartsWith("Email"))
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
				else if (lsLine.StartsWith("State"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("StateCode", lsCustomer[1].Trim());

				}
				else if (lsLine.StartsWith("Country Code"))
				{
					string[] lsCustomer = lsLine.Split(':');
					lxmlCustomer.SetAttributeValue("CountryISOCode", lsCustomer[1].Trim());

				}
				else if (lsLine.StartsWith("Zip"))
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
			// An empty or absent Company gives "first last". A Name line always sets both parts,
			// so a single-word name "C" yields the Name " C".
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
