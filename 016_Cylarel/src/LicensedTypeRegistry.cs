/*
 * Keeps a static table of public and nested-public types taken from a license-decrypted assembly
 * that is embedded as a resource. RegisterTypes must run before FindType; until then, and for any
 * unknown name, FindType yields null.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

internal class LicensedTypeRegistry
{
    private static Dictionary<string, Type> public_types;
    static LicensedTypeRegistry()
    {
        public_types = new Dictionary<string, Type>();
    }
    private LicensedTypeRegistry()
    {
    }
    internal static void RegisterTypes(Cylarel.Licensing.License license)
    {
        foreach (Type item in license.LoadEncryptedAssembly(global::Cylarel.Licensing.ResourceLoader.GetResourceStream(typeof(LicensedTypeRegistry).Assembly, "{FF84BC5E-3ECC-4E2E-9897-AA174A9CD31F}"), license.GetCustomValue("{334BECB8-9227-463D-B90C-1E85E92E96AD}")).GetTypes())
        {
            if (item.IsPublic || item.IsNestedPublic)
            {
                // Indexer assignment replaces an entry already stored under the same full name, so
                // registering twice does not throw.
                public_types[item.FullName] = item;
            }
        }
    }
    internal static Type FindType(string typeName)
    {
        if (public_types.ContainsKey(typeName))
        {
            return public_types[typeName];
        }
        return null;
    }
}
