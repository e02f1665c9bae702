/*
 * Exposes a set of license operations, covering documents, keys, encryption, purchases, versions
 * and e-mail, by forwarding each call through reflection to an instance of a type resolved at run
 * time. The constructor first makes sure ProtectionState is loaded, then locates the type and
 * creates the instance from the given License and IMessenger. Each method packs its parameters, in
 * the same order, into an object array for InvokeMember and casts the result. Two methods do more:
 * CreateUnlockParams wraps its result in an UnlockKeyParams proxy, and ReadVersionStatus copies an
 * out value back from the argument array.
 */
using System;
using Cylarel.Licensing;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.Operations;
using Cylarel.Licensing.Validation;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Reflection;
using UnlockKeyParams = Cylarel.Licensing.Operations.UnlockKeyParams;

/// <summary>
/// Every instance owns its own underlying object, so state built up by calls such as
/// RegisterVersion or ApplyVersion stays with that proxy.
/// </summary>
internal class LicenseServiceProxy
{
    /// <summary>
    /// Resolved once in the constructor; every method uses it both to look up the member by name
    /// and to bind the call.
    /// </summary>
    private System.Type proxiedType;
    /// <summary>
    /// Created in the constructor and used as the target of each forwarded call; Equals reads it
    /// from another proxy to compare the underlying objects.
    /// </summary>
    private object instance;

    public LicenseServiceProxy(License license, IMessenger messenger)
    {
        // The flag check skips EnsureLoaded once loading has happened; it runs before the type
        // lookup so that whatever it sets up is already in place when FindType and CreateInstance
        // run.
        if (!ProtectionState.InitializedFlag) ProtectionState.EnsureLoaded();
        proxiedType = AssemblyLoader.FindType(StringTable.EncodedText13);
        // Activator.CreateInstance picks the constructor that matches the two arguments, so the
        // runtime type must accept a License and an IMessenger in this order.
        instance = Activator.CreateInstance(proxiedType, new object[] { license, messenger });

    }

    internal string ComposeEmailMessage(EMailConfig emailConfig, LicenseType licenseType, Customer customer, List<Purchase> purchases)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText14, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { emailConfig, licenseType, customer, purchases });

    }

    internal XmlDocument CreateLicenseDocument(LicenseType licenseType, Customer customer, List<Purchase> purchases)
    {
        return (XmlDocument)proxiedType.InvokeMember(StringTable.EncodedText15, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { licenseType, customer, purchases });

    }

    internal void RegisterVersion(Cylarel.Licensing.DataServiceClient.DataEntities.Version version)
    {
        proxiedType.InvokeMember(StringTable.EncodedText16, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version });

    }

    internal bool CheckEncryptionSettings(EncryptionSettings settings)
    {
        return (bool)proxiedType.InvokeMember(StringTable.EncodedText17, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { settings });

    }

    internal XmlDocument RequestLicenseDocument(int id, string firstValue, string secondValue, string thirdValue, bool option)
    {
        return (XmlDocument)proxiedType.InvokeMember(StringTable.EncodedText18, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { id, firstValue, secondValue, thirdValue, option });

    }

    internal XmlDocument BuildVersionDocument(Cylarel.Licensing.DataServiceClient.DataEntities.Version version, string text, bool option)
    {
        return (XmlDocument)proxiedType.InvokeMember(StringTable.EncodedText19, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version, text, option });

    }

    internal string EncryptLicenseData(int id, string firstValue, string secondValue, string thirdValue, Encoding encoding)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText20, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { id, firstValue, secondValue, thirdValue, encoding });

    }

    internal string FormatUserRecord(string text, UserName userName, string extra)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText21, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { text, userName, extra });

    }

    internal bool IsEncryptionReady(EncryptionSettings settings)
    {
        return (bool)proxiedType.InvokeMember(StringTable.EncodedText22, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { settings });

    }

    internal string EncryptText(string text, EncryptionSettings settings, Encoding encoding)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText23, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { text, settings, encoding });

    }

    internal string BuildPurchaseToken(Cylarel.Licensing.DataServiceClient.DataEntities.Version version, string text, Purchase purchase)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText24, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version, text, purchase });

    }

    internal string BuildLicenseKey(CylarelLicensingEntities entities, LicenseType licenseType, Purchase purchase, string text)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText25, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { entities, licenseType, purchase, text });

    }

    internal string FormatSerialNumber(int number)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText26, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { number });

    }

    internal void ApplyVersion(Cylarel.Licensing.DataServiceClient.DataEntities.Version version)
    {
        proxiedType.InvokeMember(StringTable.EncodedText27, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version });

    }

    internal string DescribePurchase(LicenseType licenseType, Purchase purchase)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText28, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { licenseType, purchase });

    }

    internal List<string> ListLicenseLines(int number, LicenseType licenseType, Customer customer, Purchase purchase)
    {
        return (List<string>)proxiedType.InvokeMember(StringTable.EncodedText29, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { number, licenseType, customer, purchase });

    }

    internal UnlockKeyParams CreateUnlockParams(string key, Cylarel.Licensing.DataServiceClient.DataEntities.Version version)
    {
        // The raw result is not cast; it becomes the wrapped object of a new UnlockKeyParams. Each
        // call therefore yields a distinct wrapper, and comparing two wrappers defers to the
        // underlying objects' Equals.
        return new UnlockKeyParams(proxiedType.InvokeMember(StringTable.EncodedText30, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { key, version }));

    }

    internal string GetPurchaseCode(Purchase purchase)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText31, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { purchase });

    }

    internal string GenerateCodeSample(Cylarel.Licensing.DataServiceClient.DataEntities.Version version, Cylarel.Licensing.Validation.CodeLanguage language)
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText32, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version, language });

    }

    internal void SavePurchase(CylarelLicensingEntities entities, Purchase purchase, bool option)
    {
        proxiedType.InvokeMember(StringTable.EncodedText33, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { entities, purchase, option });

    }

    internal System.Xml.Linq.XElement BuildVersionElement(Cylarel.Licensing.DataServiceClient.DataEntities.Version version, string name)
    {
        return (System.Xml.Linq.XElement)proxiedType.InvokeMember(StringTable.EncodedText34, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { version, name });

    }

    /// <summary>
    /// InvokeMember writes by-ref and out results back into the argument array it was given rather
    /// than into local variables, so the array is kept in a variable and read after the call.
    /// </summary>
    internal int ReadVersionStatus(Cylarel.Licensing.DataServiceClient.DataEntities.Version version, out int status)
    {
        // The out parameter must be assigned before the method returns, and boxing it fills the
        // array slot. If the call throws, the caller's variable is left at -1.
        status = -1;
        object[] arguments = new object[] { version, status };
        int result = (int)proxiedType.InvokeMember(StringTable.EncodedText35, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, arguments);
        // For example, if the underlying method returns 0 and sets its out argument to 3,
        // arguments[1] holds a boxed 3. This method then returns 0 with status equal to 3.
        status = (int)arguments[1];
        return result;
    }

    internal void SendLicenseEmail(EMailConfig emailConfig, LicenseType licenseType, Customer customer, List<Purchase> purchases, int count)
    {
        proxiedType.InvokeMember(StringTable.EncodedText36, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { emailConfig, licenseType, customer, purchases, count });

    }

    public override string ToString()
    {
        return (string)proxiedType.InvokeMember(StringTable.EncodedText37, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });

    }

    /// <summary>
    /// Forwarding the unwrapped instance lets the underlying type compare two of its own objects
    /// rather than see a proxy it does not know.
    /// </summary>
    public override bool Equals(object other)
    {
        // Another LicenseServiceProxy is forwarded as its wrapped instance.
        return (bool)proxiedType.InvokeMember(StringTable.EncodedText38, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { other is LicenseServiceProxy ? ((LicenseServiceProxy)other).instance : other });

    }

    /// <summary>
    /// Delegating the hash code as well keeps it in step with the delegated Equals, so equal
    /// proxies hash alike in dictionaries and sets.
    /// </summary>
    public override int GetHashCode()
    {
        return (int)proxiedType.InvokeMember(StringTable.EncodedText39, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });

    }
}
