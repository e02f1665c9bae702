using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// What to look for in a customer search. The fields left null take no part in it. As Request
    /// it is an XML element (one attribute a field, one LicenseRule element a rule), which is
    /// what favourites save and FromXml reads; ToRequestString carries the same element in the
    /// data service's GetCustomerList URI, where FromRequestString restores it.
    /// </summary>
    public class CustomerSearchCondition : INotifyPropertyChanged
    {
        private const string RuleElement = "LicenseRule";

        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        private readonly ObservableCollection<LicenseRuleDefinition> licenseRules = new ObservableCollection<LicenseRuleDefinition>();

        public CustomerSearchCondition(int top)
        {
            this.TopRecords = top;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// How many customers the search returns at most.
        /// </summary>
        public int TopRecords { get; set; }

        public string Name { get { return Get<string>(); } set { Set(value); } }
        public string EMail { get { return Get<string>(); } set { Set(value); } }
        public string FirstName { get { return Get<string>(); } set { Set(value); } }
        public string LastName { get { return Get<string>(); } set { Set(value); } }
        public string Salutation { get { return Get<string>(); } set { Set(value); } }
        public string Company { get { return Get<string>(); } set { Set(value); } }
        public string Address { get { return Get<string>(); } set { Set(value); } }
        public string Address2 { get { return Get<string>(); } set { Set(value); } }
        public string City { get { return Get<string>(); } set { Set(value); } }
        public string PostCode { get { return Get<string>(); } set { Set(value); } }
        public string Phone { get { return Get<string>(); } set { Set(value); } }
        public string Fax { get { return Get<string>(); } set { Set(value); } }
        public string Comments { get { return Get<string>(); } set { Set(value); } }
        public string ActivationKey { get { return Get<string>(); } set { Set(value); } }
        public string UserName { get { return Get<string>(); } set { Set(value); } }

        /// <summary>
        /// The sort order, a column list of the search query.
        /// </summary>
        public string OrderBy { get { return Get<string>(); } set { Set(value); } }

        public int? Country { get { return Get<int?>(); } set { Set(value); } }
        public int? State { get { return Get<int?>(); } set { Set(value); } }
        public int? ProductID { get { return Get<int?>(); } set { Set(value); } }
        public int? Major { get { return Get<int?>(); } set { Set(value); } }
        public int? Minor { get { return Get<int?>(); } set { Set(value); } }
        public int? Build { get { return Get<int?>(); } set { Set(value); } }
        public int? Revision { get { return Get<int?>(); } set { Set(value); } }
        public int? CustomerID { get { return Get<int?>(); } set { Set(value); } }
        public int? LicenseID { get { return Get<int?>(); } set { Set(value); } }
        public int? PurchaseID { get { return Get<int?>(); } set { Set(value); } }

        /// <summary>
        /// The purchase dates the search spans.
        /// </summary>
        public DateTime? StartDate { get { return Get<DateTime?>(); } set { Set(value); } }
        public DateTime? EndDate { get { return Get<DateTime?>(); } set { Set(value); } }

        /// <summary>
        /// Rule values the purchases must hold: all rules of different attributes, any of the
        /// rules of one attribute.
        /// </summary>
        public ObservableCollection<LicenseRuleDefinition> LicenseRules
        {
            get { return this.licenseRules; }
        }

        public XElement Request
        {
            get
            {
                XElement request = new XElement("CustomerSearchCondition");
                foreach (KeyValuePair<string, object> entry in this.fields)
                {
                    if (entry.Value != null)
                        request.SetAttributeValue(entry.Key, entry.Value);
                }

                foreach (LicenseRuleDefinition rule in this.licenseRules)
                    request.Add(new XElement(RuleElement, new XAttribute("Attribute", rule.Attribute), new XAttribute("DefaultValue", rule.DefaultValue ?? string.Empty)));

                return request;
            }
        }

        /// <summary>
        /// Takes the fields and rules of the element: a Request, or any element whose attributes
        /// bear the names of the fields (a Customer's, for one). Empty attributes and fields the
        /// element does not name are cleared.
        /// </summary>
        public void FromXml(XElement element)
        {
            foreach (string key in new List<string>(this.fields.Keys))
                Set(null, key);

            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = typeof(CustomerSearchCondition).GetProperty(attribute.Name.LocalName);
                if (property == null || Nullable.GetUnderlyingType(property.PropertyType) == null && property.PropertyType != typeof(string) || attribute.Value.Length == 0)
                    continue;

                Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                object value = type == typeof(DateTime) ? XmlConvert.ToDateTime(attribute.Value, XmlDateTimeSerializationMode.RoundtripKind) : Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture);
                Set(value, property.Name);
            }

            this.licenseRules.Clear();
            foreach (XElement rule in element.Elements(RuleElement))
                this.licenseRules.Add(new LicenseRuleDefinition() { Attribute = (string)rule.Attribute("Attribute"), DefaultValue = (string)rule.Attribute("DefaultValue") });
        }

        /// <summary>
        /// The Request element, escaped to travel as a URI query value (inside the quotes of a
        /// string literal).
        /// </summary>
        public string ToRequestString()
        {
            return Uri.EscapeDataString(this.Request.ToString(SaveOptions.DisableFormatting)).Replace("'", "%27");
        }

        public static CustomerSearchCondition FromRequestString(string request)
        {
            CustomerSearchCondition condition = new CustomerSearchCondition(0);
            condition.FromXml(XElement.Parse(Uri.UnescapeDataString(request)));
            return condition;
        }

        private T Get<T>([CallerMemberName] string name = null)
        {
            object value;
            return this.fields.TryGetValue(name, out value) ? (T)value : default(T);
        }

        private void Set(object value, [CallerMemberName] string name = null)
        {
            this.fields[name] = value;

            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(name));
        }
    }
}
