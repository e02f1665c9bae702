/*
 * Exposes the licensed assembly's entitlement checker under this class's own member names. The
 * constructor locates the type with LicensedAssemblyLoader.FindType and builds an instance from
 * the licence state and the messenger. Every member then forwards by reflection to a differently
 * named member of that instance: IsActivated reads IsProduct, IsRegistered reads IsSystem, both
 * validation methods call IsTable, GetQuota calls TableSize, and HasFeature calls UploadTable.
 */
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

internal class EntitlementProxy
{
    private System.Type _type;
    private System.Object m_oInvoker;

    /// <summary>
    /// The engine's entitlement checker of the licensed assembly, made for the licence state; its
    /// type name is in the hidden string table.
    /// </summary>
    internal EntitlementProxy(Cylarel.Licensing.ILicenseState licenseState, Cylarel.Licensing.Common.IMessenger messenger)
    {
        // The type is resolved once per proxy at construction, and every later call reuses it.
        _type = LicensedAssemblyLoader.FindType(ObfuscatedStringTable.EntitlementTypeName);
        // CreateInstance picks the constructor whose parameters match the licence state and
        // messenger arguments; a type without such a constructor throws MissingMethodException
        // here.
        m_oInvoker = Activator.CreateInstance(_type, licenseState, messenger);
    }

    internal bool IsActivated
    {
        // NoInlining keeps the JIT from folding this getter into its callers, so it stays a
        // separate method at run time.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            var r = (bool)_type.InvokeMember("IsProduct", bindingFlags, null, m_oInvoker, null);
            return r;
        }
    }

    internal bool IsRegistered
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            var r = (bool)_type.InvokeMember("IsSystem", bindingFlags, null, m_oInvoker, null);
            return r;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool ValidateEntitlement(CylarelLicensingEntities db, string tableName)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        // The two-element argument array makes the default binder choose the IsTable overload that
        // takes a database context and a table name.
        var r = (bool)_type.InvokeMember("IsTable", bindingFlags, null, m_oInvoker, new object[] { db, tableName });
        return r;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool ValidateEntitlementStrict(CylarelLicensingEntities db, string tableName, bool doLoadIfNotExists)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        // The third argument selects a three-parameter IsTable overload, distinct from the one
        // ValidateEntitlement uses.
        var r = (bool)_type.InvokeMember("IsTable", bindingFlags, null, m_oInvoker, new object[] { db, tableName, doLoadIfNotExists });
        return r;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal int GetQuota(string tableName)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        // The quota is whatever TableSize returns, unboxed to int.
        int r = (int)_type.InvokeMember("TableSize", bindingFlags, null, m_oInvoker, new object[] { tableName });
        return r;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal bool HasFeature(string tableName)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        var r = (bool)_type.InvokeMember("UploadTable", bindingFlags, null, m_oInvoker, new object[] { tableName });
        return r;
    }

    public override string ToString()
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        var result = (string)_type.InvokeMember("ToString", bindingFlags, null, m_oInvoker, new object[] { });
        return result;
    }

    public override bool Equals(object obj)
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        var result = (bool)_type.InvokeMember("Equals", bindingFlags, null, m_oInvoker, new object[] { obj is EntitlementProxy ? ((EntitlementProxy)obj).m_oInvoker : obj });
        // Another proxy is unwrapped to its inner checker before comparing; other values go
        // through unchanged.
        return result;
    }

    public override int GetHashCode()
    {
        BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
        int result = (int)_type.InvokeMember("GetHashCode", bindingFlags, null, m_oInvoker, new object[] { });
        return result;
    }

}
