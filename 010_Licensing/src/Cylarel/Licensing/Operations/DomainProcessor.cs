/*
 * Forwards each call to an instance of a type looked up by name in the assembly AssemblyLoader
 * loaded, invoking public instance methods whose names come from StringTable. The static
 * constructor resolves that type once per application domain, so
 * AssemblyLoader.LoadLicensedAssemblies must have run before this class is first touched;
 * otherwise the type stays null and every construction fails in Activator.CreateInstance.
 */
using System;
using System.ServiceModel;
using Cylarel.Licensing;
using Cylarel.Licensing.Common;
using System.Reflection;

namespace Cylarel.Licensing.Operations
{
	public class DomainProcessor
	{
		public DomainProcessor()
		{
			instance = Activator.CreateInstance(operationType);
		}

		public OperationProcessingResult ExecuteOperation(string operationName, object[] parameters)
		{
			return (OperationProcessingResult) operationType.InvokeMember(global::StringTable.ExecuteOperationMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { operationName, parameters });
		}

		public object GetLifetimeService()
		{
			return operationType.InvokeMember(global::StringTable.GetLifetimeServiceMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });
		}

		public override string ToString()
		{
			return (string) operationType.InvokeMember(global::StringTable.ToStringMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });
		}

		public override bool Equals(object obj)
		{
			// Unwraps another DomainProcessor to its inner instance so that two wrappers compare
			// by their targets; GetHashCode is forwarded as well, keeping both on the same object.
			return (bool) operationType.InvokeMember(global::StringTable.EqualsMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { obj is DomainProcessor ? ((DomainProcessor)obj).instance : obj });
		}

		public override int GetHashCode()
		{
			return (int) operationType.InvokeMember(global::StringTable.GetHashCodeMethod, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });
		}

		static Type operationType;

		private object instance;

		static DomainProcessor()
		{
			operationType = global::AssemblyLoader.FindType(global::StringTable.OperationTypeName);
		}
	}
}
