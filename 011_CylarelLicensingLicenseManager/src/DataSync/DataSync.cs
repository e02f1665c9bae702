/*
 * Compares local licensing records (customers, sales, activations) with matching records in a
 * remote entity context. It reports when a record is missing remotely or when its scalar property
 * values differ. Each static Compare method finds the remote match by key and passes both objects
 * to a reflection-based comparer. That comparer sets the status to Different and adds one text
 * line per mismatching property. Two WPF converters turn a Customer into display text, one way
 * only, and SyncParameters holds the local and remote contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Globalization;
using System.Reflection;
using System.Windows.Data;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.LicenseManager.DataSync;


/// <summary>
/// CompareStatus is assigned only when a record is missing or a property mismatches, so a matching
/// pair keeps the enum's default value. Because one instance is passed through every nested
/// comparison, its DifferenceList collects messages from the parent record and all of its children.
/// </summary>
internal class ComparisonResult
{
    public CompareStatus CompareStatus { get; set; }
    List<string> differenceList = new List<string>();

    public void AddDifference(string diff)
    {
        differenceList.Add(diff);
    }

    public List<string> DifferenceList
    {
        get { return differenceList; }
    }

    /// <summary>
    /// Looks up the remote customer by CustomerID and returns DontExist without comparing anything
    /// if none is found. Only the customer's own scalar properties are compared, not its purchases.
    /// </summary>
    public static ComparisonResult CompareCustomer(Customer customer, CylarelLicensingEntities remoteContext)
    {
        var cmpStatus = new ComparisonResult();

        var remoteCustomer = remoteContext.Customer.FirstOrDefault(cust => cust.CustomerID == customer.CustomerID);
        if (remoteCustomer == null)
        {
            cmpStatus.CompareStatus = CompareStatus.DontExist;
            return cmpStatus;
        }

        CompareObjects(customer, remoteCustomer, cmpStatus);
        return cmpStatus;
    }

    /// <summary>
    /// Takes the remote customer that has already been found, and treats a null customer as a
    /// missing sale. The sale is matched by PurchaseID, rules by FormatID and custom values by
    /// Name. Only items present locally are checked, so extra remote rules or values produce no
    /// difference.
    /// </summary>
    public static ComparisonResult CompareSale(Purchase sale, Customer remoteCustomer)
    {
        var cmpStatus = new ComparisonResult();
        if (remoteCustomer == null)
        {
            cmpStatus.CompareStatus = CompareStatus.DontExist;
            return cmpStatus;
        }

        var remoteSale = remoteCustomer.Purchase.FirstOrDefault(sl => sl.PurchaseID == sale.PurchaseID);
        if (remoteSale != null)
        {
            CompareObjects(sale, remoteSale, cmpStatus);

            // A local rule with no remote rule of the same FormatID marks the sale Different, and
            // the message names the label of that rule's format.
            foreach (var rule in sale.LicenseRule)
            {
                var remoteRule = remoteSale.LicenseRule.FirstOrDefault(r => r.FormatID == rule.FormatID);
                if (remoteRule == null)
                {
                    cmpStatus.CompareStatus = CompareStatus.Different;
                    var licFormat = sale.GetFormatByRule(rule);
                    cmpStatus.AddDifference(String.Format("This sale has different license rules. License property '{0}' differ", licFormat.Label));
                }
                else
                {
                    CompareObjects(rule, remoteRule, cmpStatus);
                }
            }

            foreach (var customValue in sale.LicenseCustomValue)
            {
                // If several remote values share a Name, FirstOrDefault compares against the first
                // one only.
                var remoteCustomValue = remoteSale.LicenseCustomValue.FirstOrDefault(c => c.Name == customValue.Name);
                if (remoteCustomValue == null)
                {
                    cmpStatus.CompareStatus = CompareStatus.Different;
                    cmpStatus.AddDifference(String.Format("This sale has different custom values. Custom value '{0}' differ", customValue.Name));
                }
                else
                {
                    CompareObjects(customValue, remoteCustomValue, cmpStatus);
                }
            }
        }
        else
        {
            cmpStatus.CompareStatus = CompareStatus.DontExist;
        }

        return cmpStatus;
    }

    /// <summary>
    /// Matches by ActivationID inside the given remote sale. A null sale and a missing activation
    /// both give DontExist.
    /// </summary>
    public static ComparisonResult CompareActivation(Activations activation, Purchase remoteSale)
    {
        ComparisonResult compareStatus;
        if (remoteSale != null)
        {
            var remoteActivation = remoteSale.Activations.FirstOrDefault(a => a.ActivationID == activation.ActivationID);
            if (remoteActivation != null)
            {
                compareStatus = new ComparisonResult();
                CompareObjects(activation, remoteActivation, compareStatus);
            }
            else
            {
                compareStatus = new ComparisonResult();
                compareStatus.CompareStatus = CompareStatus.DontExist;
            }
        }
        else
        {
            compareStatus = new ComparisonResult();
            compareStatus.CompareStatus = CompareStatus.DontExist;
        }

        return compareStatus;
    }

    /// <summary>
    /// The properties come from the local object's runtime type and are then read from the remote
    /// object, so the remote object must be of that type or derived from it. Only value types,
    /// strings and Nullable&lt;T&gt; are compared, which skips navigation properties and
    /// collections.
    /// </summary>
    private static void CompareObjects(object localObj, object remoteObj, ComparisonResult compareResult)
    {
        Type type = localObj.GetType();

        BindingFlags flags = BindingFlags.Instance|BindingFlags.Public|BindingFlags.GetProperty|BindingFlags.SetProperty;
        PropertyInfo[] localProperties = type.GetProperties(flags);

        foreach (var localProperty in localProperties)
        {
            if (localProperty.PropertyType.IsValueType || localProperty.PropertyType.Equals(typeof(String)) ||
                localProperty.PropertyType.IsGenericType && localProperty.PropertyType.GetGenericTypeDefinition() ==
                typeof (Nullable<>)
                )
            {
                var earlyValue = localProperty.GetValue(localObj, null);
                var newValue = localProperty.GetValue(remoteObj, null);

                // Two nulls count as equal and a single null as different; otherwise boxed Equals
                // decides. For example, Discount 10 locally and 12 remotely gives "Property
                // Discount differs: earlyValue - 10, currentValue - 12".
                if ((earlyValue == null && newValue != null) ||
                    ((earlyValue != null && newValue == null)
                    ) ||
                    ((earlyValue != null && newValue != null) &&
                     !(earlyValue.Equals(newValue))))
                {
                    compareResult.CompareStatus = CompareStatus.Different;
                    compareResult.AddDifference(String.Format("Property {0} differs: earlyValue - {1}, currentValue - {2}",
                                                                      localProperty.Name,
                                                                      earlyValue, newValue));
                }
            }
        }
    }
}

[ValueConversion(typeof(Customer), typeof(String))]
internal class CustomerAddressConverter : IValueConverter
{
    /// <summary>
    /// Null text fields become empty strings. Country and region names are read through Country1
    /// and CountryRegion only when Country and State are non-null.
    /// </summary>
    public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
        var customer = value as Customer;
        if (customer != null)
        {
            string country = "";
            string countryRegion = "";
            String address = customer.Address ?? "";
            string city = customer.City ?? "";
            string postCode = customer.PostCode ?? "";
            if (customer.Country != null)
            {
                country = customer.Country1.Name;
            }
            if (customer.State != null)
            {
                countryRegion = customer.CountryRegion.Name;
            }

            // With Address "1 Main St", City "Springfield", PostCode "12345" and no country or
            // state, the result is "1 Main St\nSpringfield   \n12345", with three spaces left by
            // the empty parts.
            String strAddress = address + "\n" + city + " " + countryRegion + " " + country + " " + "\n" + postCode;
            return strAddress;
        }
        // Any value that is not a Customer, including null, gives null.
        return null;
    }

    /// <summary>
    /// Returns null, so this converter supports one-way binding only.
    /// </summary>
    public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
        return null;
    }
}

[ValueConversion(typeof(Customer), typeof(String))]
internal class CustomerNameConverter : IValueConverter
{
    public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
        var customer = value as Customer;
        if (customer != null)
        {
            String salutation = customer.Salutation ?? "";
            String firstName = customer.FirstName ?? "";
            String lastName = customer.LastName ?? "";

            // Only the salutation is trimmed. A null salutation with names "Ann" and "Lee" gives "
            // Ann Lee", with a leading space.
            return salutation.Trim() + " " + firstName + " " + lastName;
        }

        return null;
    }

    public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
    {
        return null;
    }
}

namespace Cylarel.Licensing.LicenseManager.DataSync
{
    /// <summary>
    /// Represents parameters for syncrhonization operation
    /// </summary>
    public class SyncParameters
    {
        /// <summary>
        /// Backing fields for LocalContext and RemoteContext, which expose them without any checks.
        /// </summary>
        CylarelLicensingEntities localContext;
        CylarelLicensingEntities remoteContext;

        public CylarelLicensingEntities LocalContext
        {
            get { return localContext; }
            set { localContext = value; }
        }
        public CylarelLicensingEntities RemoteContext
        {
            get { return remoteContext; }
            set { remoteContext = value; }
        }
        /// <summary>
        /// These three have private setters, so they can only be assigned inside this class.
        /// </summary>
        public List<Customer> LocalList { get; private set; }
        public List<Customer> RemoteList { get; private set; }
        public OperationProcessingResult Result { get; private set; }
    }
}
