/*
 * Reads a Share-It order notification in XML and copies selected values into a Customer element
 * with a nested Purchase element. Import parses the text into the lxmlShareItInfo field, and
 * GetValue then queries that field by XPath. GetValue therefore depends on Import having loaded
 * the document first. Values are copied as text, without reformatting.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;
using System.IO;

namespace Cylarel.Licensing.DataExchange
{
	/// <summary>
	/// A class used for importing order data from the Share-It! e-commerce company.
	/// </summary>
	public class ShareitOrderImporter : IStringImporter
	{
		/// <summary>
		/// Holds the document from the most recent Import call; each call replaces it.
		/// </summary>
		private XDocument lxmlShareItInfo;

		/// <summary>
		/// Returns the text of the first element the XPath selects, including all descendant text,
		/// or an empty string when nothing matches.
		/// </summary>
		private string GetValue(string asXPath)
		{
			string lsValue = "";
			XElement lxmlElement = lxmlShareItInfo.XPathSelectElement(asXPath);
			if (lxmlElement != null)
			{
				lsValue = lxmlElement.Value;
			}
			return lsValue;
		}

		public XElement Import(string asDataString)
		{
			XmlReaderSettings lxmlSettings = new XmlReaderSettings();
			// DTD declarations are skipped and no resolver is set, so external resources
			// referenced by the input are not loaded.
			lxmlSettings.DtdProcessing = DtdProcessing.Ignore;
			lxmlSettings.XmlResolver = null;
			using (XmlReader lxmlReader = XmlReader.Create(new StringReader(asDataString), lxmlSettings))
			{
				lxmlShareItInfo = XDocument.Load(lxmlReader);
			}
			XElement lxmlCustomer = new XElement("Customer");
			XElement lxmlPurchase = new XElement("Purchase");
			lxmlCustomer.Add(lxmlPurchase);
			lxmlPurchase.SetAttributeValue("Comments", GetValue("//OrderNotification/Purchase/PurchaseId"));
			// The date is stored exactly as it appears in the input, not converted to "s" form.
			lxmlPurchase.SetAttributeValue("PurchaseDate", GetValue("//OrderNotification/Purchase/PurchaseDate"));
			// Income is the single price of the first PurchaseItem, since XPathSelectElement
			// returns the first match.
			lxmlPurchase.SetAttributeValue("Income", GetValue("//OrderNotification/Purchase/PurchaseItem/ProductSinglePrice"));

			lxmlCustomer.SetAttributeValue("FirstName", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/FirstName"));
			lxmlCustomer.SetAttributeValue("LastName", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/LastName"));
			lxmlCustomer.SetAttributeValue("Company", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Company"));
			lxmlCustomer.SetAttributeValue("EMail", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Email"));
			lxmlCustomer.SetAttributeValue("Address", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/Street1"));
			lxmlCustomer.SetAttributeValue("Address2", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/Street2"));
			lxmlCustomer.SetAttributeValue("City", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/City"));
			lxmlCustomer.SetAttributeValue("StateCode", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/StateId"));
			lxmlCustomer.SetAttributeValue("CountryISOCode", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/CountryId"));
			lxmlCustomer.SetAttributeValue("PostCode", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Address/PostalCode"));
			lxmlCustomer.SetAttributeValue("Phone", GetValue("//OrderNotification/Purchase/CustomerData/DeliveryContact/Phone"));

			// GetValue never returns null, so Company is always present. Name uses Company when it
			// is non-empty and "first last" otherwise.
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
