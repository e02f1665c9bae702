/*
 * Builds a static map from full type name to type, filled from an assembly that a license object
 * decrypts out of an embedded resource. LookupType answers only after LoadTypes has run, and it
 * returns null for names that were never indexed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

internal class LicensedTypeIndex
{
    private static Dictionary<string, Type> one_type;
    static LicensedTypeIndex()
    {
        one_type = new Dictionary<string, Type>();
    }
    private LicensedTypeIndex()
    {
    }
    internal static void LoadTypes(Cylarel.Licensing.License license)
    {
        foreach (Type item in license.LoadEncryptedAssembly(global::Cylarel.Licensing.ResourceLoader.GetResourceStream(typeof(LicensedTypeIndex).Assembly, "{FF84BC5E-3ECC-4E2E-9897-AA174A9CD318}"), license.GetCustomValue("{334BECB8-9227-463D-B90C-1E85E92E96B7}")).GetTypes())
        {
            if (item.IsPublic || item.IsNestedPublic)
            {
                // Assigning through the indexer means a repeated LoadTypes call overwrites
                // existing entries instead of throwing on duplicate keys.
                one_type[item.FullName] = item;
            }
        }
    }
    internal static Type LookupType(string typeName)
    {
        if (one_type.ContainsKey(typeName))
        {
            return one_type[typeName];
        }
        return null;
    }
}
