/*
 * Decrypts two assemblies embedded as resources in this assembly, using key values from a License,
 * and hands them to the runtime and to callers. LoadAssemblies must run first: it fills both
 * static assembly fields, hooks ResolveAssembly into the current AppDomain and indexes the
 * business assembly's public types by full name. FindType and PayloadAssembly read that shared
 * static state, and return null before loading.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Cylarel.Licensing;

internal class LicensedAssemblyLoader
{

    private static Dictionary<string, Type> TypeList = new Dictionary<string, Type>();
    private static Assembly BusinessAssembly;
    private static Assembly CommonUIAssembly;

    static LicensedAssemblyLoader()
    {
        if (LoaderFlags.IsLoaded)
            LoaderFlags.EnsureLoaded();
    }

    private LicensedAssemblyLoader()
    {
        if (!LoaderFlags.IsReady)
            LoaderFlags.EnsureLoaded();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void LoadAssemblies(License license)
    {
        CallerGuard.EnsurePart076();
        // Loaded before the resolver is hooked, so it is already set when resolution requests
        // arrive.
        LicensedAssemblyLoader.CommonUIAssembly = license.LoadEncryptedAssembly(ResourceLoader.GetResourceStream(typeof(LicensedAssemblyLoader).Assembly, ObfuscatedStringTable.cqy), license.GetCustomValue(ObfuscatedStringTable.cqz), license.LicenseKeyProvider.ServiceIndex);
        AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
        // Until this assignment completes, BusinessAssembly is null, so the resolver returns null
        // for its name.
        LicensedAssemblyLoader.BusinessAssembly = license.LoadEncryptedAssembly(ResourceLoader.GetResourceStream(typeof(LicensedAssemblyLoader).Assembly, ObfuscatedStringTable.cra), license.GetCustomValue(ObfuscatedStringTable.crb), license.LicenseKeyProvider.ServiceIndex);
        foreach (Type type in LicensedAssemblyLoader.BusinessAssembly.GetTypes())
        {
            if (type.IsPublic || type.IsNestedPublic)
            {
                // Indexer assignment: a repeated full name overwrites the earlier entry instead of
                // throwing.
                LicensedAssemblyLoader.TypeList[type.FullName] = type;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type FindType(string typeName)
    {
        CallerGuard.EnsurePart075();
        if (LicensedAssemblyLoader.TypeList.ContainsKey(typeName))
        {
            return LicensedAssemblyLoader.TypeList[typeName];
        }
        return null;
    }

    internal static Assembly PayloadAssembly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            CallerGuard.EnsurePart074();
            return LicensedAssemblyLoader.BusinessAssembly;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
    {
        CallerGuard.EnsurePart073();
        // Substring match against the requested name; the common UI entry is tested first, so a
        // name containing both returns that assembly.
        if (args.Name.IndexOf(ObfuscatedStringTable.crc) > -1)
        {
            return LicensedAssemblyLoader.CommonUIAssembly;
        }
        if (args.Name.IndexOf(ObfuscatedStringTable.crd) > -1)
        {
            return LicensedAssemblyLoader.BusinessAssembly;
        }
        return null;
    }
}
