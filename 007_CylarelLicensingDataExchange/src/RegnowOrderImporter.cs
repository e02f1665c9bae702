/*
 * Reads a RegNow order given as comma-separated text and builds a Customer element with a nested
 * Purchase element. Import takes the last non-blank line and splits it into fields with a
 * quote-aware scanner. It then maps fixed field positions to attributes, stripping the surrounding
 * quotes from each. Name is finally taken from Company or from the first and last name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Globalization;

namespace Cylarel.Licensing.DataExchange
{
	/// <summary>
	/// A class used for importing order data from the RegNow e-commerce company.
	/// </summary>
	public class RegnowOrderImporter : IStringImporter
	{
		/// <summary>
		/// Returns the text between the first and second double quote, so "\"abc\"" gives abc. A
		/// value with no quote is returned unchanged.
		/// </summary>
		private string RemoveQuotes(string asValue)
		{
			string[] lsValues = asValue.Split('\"');
			if (lsValues.Length > 1)
			{
				return lsValues[1];
			}
			return lsValues[0];
		}

		public XElement Import(string asDataString)
		{
			XElement lxmlCustomer = new XElement("Customer");
			XElement lxmlPurchase = new XElement("Purchase");
			lxmlCustomer.Add(lxmlPurchase);
			// Splitting on both '\r' and '\n' yields empty entries for CRLF input, and the
			// backward scan skips them. Only the last non-blank line is used, so any lines above
			// it are ignored.
			string[] lsOrderLines = asDataString.Split('\n', '\r');
			string lsOrderLine = "";
			for (int liOrderLines = lsOrderLines.Length - 1; liOrderLines >= 0; liOrderLines--)
			{
				if (lsOrderLines[liOrderLines].Trim() != string.Empty)
				{
					lsOrderLine = lsOrderLines[liOrderLines];
					break;
				}
			}
			List<string> laOrderData = new List<string>();
			string lsValue = "";
			bool lbParseDataString = false;
			// Commas inside double quotes stay in the field, and the quotes are kept for
			// RemoveQuotes to strip. A field is added only when an unquoted comma ends it, so text
			// after the final comma is not added.
			for (int liDataString = 0; liDataString < lsOrderLine.Length; liDataString++)
			{
				switch (lsOrderLine[liDataString])
				{
					case '\"':
						lsValue = string.Concat(lsValue, lsOrderLine[liDataString]);
						lbParseDataString = !lbParseDataString;
						break;
					case ',':
						if (lbParseDataString)
						{
							lsValue = string.Concat(lsValue, lsOrderLine[liDataString]);
						}
						else
						{
							laOrderData.Add(lsValue);
							lsValue = "";
						}
						break;
					default:
						lsValue = string.Concat(lsValue, lsOrderLine[liDataString]);
						break;
				}
			}

			string[] lsOrderInfoArray = laOrderData.ToArray();

			// Fields are read by position, so the line needs at least 21 comma-terminated fields
			// or the indexing throws. The date uses invariant culture, so '/' must be a literal
			// slash.
			DateTime ldPurchaseDate1 = DateTime.ParseExact(RemoveQuotes(lsOrderInfoArray[0] /*Date*/),
							"MM/dd/yyyy",
							DateTimeFormatInfo.InvariantInfo,
							DateTimeStyles.NoCurrentDateDefault);
			lxmlPurchase.SetAttributeValue("PurchaseDate", ldPurchaseDate1.ToString("s"));
			lxmlPurchase.SetAttributeValue("Comments", RemoveQuotes(lsOrderInfoArray[1] /*Invoice*/));
			lxmlPurchase.SetAttributeValue("Income", RemoveQuotes(lsOrderInfoArray[20] /*Commission*/));
			lxmlCustomer.SetAttributeValue("FirstName", RemoveQuotes(lsOrderInfoArray[7] /*First Name*/));
			lxmlCustomer.SetAttributeValue("LastName", RemoveQuotes(lsOrderInfoArray[8] /*Last Name*/));
			lxmlCustomer.SetAttributeValue("Company", RemoveQuotes(lsOrderInfoArray[9] /*Company Name */));
			lxmlCustomer.SetAttributeValue("EMail", RemoveQuotes(lsOrderInfoArray[17] /*Email*/));
			lxmlCustomer.SetAttributeValue("Address", RemoveQuotes(lsOrderInfoArray[10] /*Address1*/));
			lxmlCustomer.SetAttributeValue("Address2", RemoveQuotes(lsOrderInfoArray[11] /*Address2*/));
			lxmlCustomer.SetAttributeValue("City", RemoveQuotes(lsOrderInfoArray[12] /*City*/));
			lxmlCustomer.SetAttributeValue("StateCode", RemoveQuotes(lsOrderInfoArray[13] /*State*/));
			lxmlCustomer.SetAttributeValue("PostCode", RemoveQuotes(lsOrderInfoArray[14] /*Zip*/));
			lxmlCustomer.SetAttributeValue("CountryISOCode", RemoveQuotes(lsOrderInfoArray[15] /*Country*/));
			lxmlCustomer.SetAttributeValue("Phone", RemoveQuotes(lsOrderInfoArray[16] /*Phone*/));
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
