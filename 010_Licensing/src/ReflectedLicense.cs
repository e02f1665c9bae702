using System;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.Common;

/// <summary>
/// Forwards every member by name to one loaded client instance, created in the constructor and kept
/// for the wrapper's lifetime.
/// </summary>
internal class ReflectedLicense
{
    private Type clientType;
    private object clientInstance;

    #region constructor
    public ReflectedLicense(Cylarel.Licensing.ILicenseState licenseState, Cylarel.Licensing.Common.IMessenger messenger)
    {
        this.clientType = AssemblyLoader.FindType(StringTable.EncodedText40);
        // CreateInstance picks the public constructor that matches these arguments in this order.
        // A null argument matches any reference-type parameter, which can make the choice
        // ambiguous and throw AmbiguousMatchException.
        this.clientInstance = Activator.CreateInstance(this.clientType, new object[] { licenseState, messenger });
    }
    #endregion

    #region properties
    internal bool HasValidLicense
    {
        get
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty;
            // This is read from the loaded client on every access. Nothing is cached here, so two
            // reads can differ.
            return (bool)this.clientType.InvokeMember(StringTable.EncodedText41, flags, (System.Reflection.Binder)null, this.clientInstance, (object[])null);
        }
    }
    internal bool IsTrial
    {
        get
        {
            System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.GetProperty;
            return (bool)this.clientType.InvokeMember(StringTable.EncodedText42, flags, (System.Reflection.Binder)null, this.clientInstance, (object[])null);
        }
    }
    #endregion

    #region methods
    internal bool CheckEntitlement(CylarelLicensingEntities entities, string name)
    {
        System.Reflection.BindingFlags flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod;
        // The entities and name are passed through as given. Any null or empty check happens in
        // the loaded code.
        return (bool)this.clientType.InvokeMember(StringTable.EncodedText43, flags, (System.Reflection.Binder)null, this.clientInstance, new object[] { entities, name });
    }

    internal bool UpdateEntitlement(CylarelLicensingEntities entities, string name, bool value)
    {
        return (bool)this.clientType.InvokeMember(
            StringTable.EncodedText44,
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
            null,
            this.clientInstance,
            new object[] { entities, name, value });
    }

    internal int ReadCount(string name)
    {
        // The result is unboxed to int, so a null return throws NullReferenceException instead of
        // yielding zero.
        return (int)this.clientType.InvokeMember(StringTable.EncodedText45, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.clientInstance, new object[] { name });
    }

    internal bool ValidateKey(string key)
    {
        return (bool)this.clientType.InvokeMember(
            StringTable.EncodedText46,
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod,
            null,
            this.clientInstance,
            new object[] { key });
    }

    /// <summary>
    /// Returns a String that represents the current Object.
    /// </summary>
    /// <returns>
    /// A String that represents the current <see cref="T:System.Object"/>
    /// </returns>
    public override string ToString()
    {
        return (string)this.clientType.InvokeMember(StringTable.EncodedText47, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.clientInstance, new object[] { });
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <returns>
    /// true if the specified object  is equal to the current object; otherwise, false.
    /// </returns>
    /// <param name="obj">The object to compare with the current object. </param>
    public override bool Equals(object obj)
    {
        // Another ReflectedLicense goes to the loaded client's Equals as its client instance.
        return (bool)this.clientType.InvokeMember(StringTable.EncodedText48, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.clientInstance, new object[] { obj is ReflectedLicense ? ((ReflectedLicense)obj).clientInstance : obj });
    }

    /// <summary>
    /// Serves as a hash function for a particular type. 
    /// </summary>
    /// <returns>
    /// A hash code for the current <see cref="T:System.Object"/>
    /// </returns>
    public override int GetHashCode()
    {
        return (int)this.clientType.InvokeMember(StringTable.EncodedText49, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.InvokeMethod, null, this.clientInstance, new object[] { });
    }
    #endregion
}
