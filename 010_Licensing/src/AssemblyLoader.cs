/*
 * Loads two assemblies from resources embedded in this assembly through
 * License.LoadEncryptedAssembly, keeps them in static fields, and answers later type lookups from
 * the second one. LoadLicensedAssemblies must run first: until then FindType returns null and
 * PrimaryAssembly is null. ResolveAssembly is attached between the two loads, so when the runtime
 * asks for either assembly by name it is answered from memory.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Cylarel.Licensing;

class AssemblyLoader
{
	static Dictionary<string, Type> exportedTypes;

	static Assembly mainAssembly, supportAssembly;

	static AssemblyLoader()
	{
		exportedTypes = new Dictionary<string, Type>();
	}

	private AssemblyLoader()
	{
	}

	internal static void LoadLicensedAssemblies(License license)
	{
		supportAssembly = license.LoadEncryptedAssembly(ResourceLoader.GetResourceStream(typeof(AssemblyLoader).Assembly, StringTable.ResourceNameOne), license.GetCustomValue(StringTable.CustomValueOne), license.LicenseKeyProvider.ServiceIndex);
		AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssembly);
		mainAssembly = license.LoadEncryptedAssembly(ResourceLoader.GetResourceStream(typeof(AssemblyLoader).Assembly, StringTable.EncodedText3), license.GetCustomValue(StringTable.CustomValueTwo), license.LicenseKeyProvider.ServiceIndex);
		Type[] types = mainAssembly.GetTypes();
		foreach (Type type in types)
		{
			// Nested types count only when IsNestedPublic is true, and their FullName joins outer
			// and inner names with '+', so FindType callers must use that form.
			if (type.IsPublic || type.IsNestedPublic)
			{
				exportedTypes[type.FullName] = type;
			}
		}
	}

	internal static Type FindType(string typeName)
	{
		if (exportedTypes.ContainsKey(typeName))
		{
			return (exportedTypes[typeName]);
		}
		return null;
	}

	internal static Assembly PrimaryAssembly
	{
		get
		{
			return (mainAssembly);
		}
	}

	internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
	{
		if (args.Name.IndexOf(StringTable.PrimaryAssemblyMarker) > -1)
		{
			return supportAssembly;
		}
		else if (args.Name.IndexOf(StringTable.SecondaryAssemblyMarker) > -1)
		{
			return mainAssembly;
		}
		return null;
	}
}
