/*
 * Forwards operation requests to an object from the licensed assembly. The static constructor
 * resolves the target type once for all instances, and each instance constructor creates its own
 * target object. Every method passes its arguments through Type.InvokeMember to a member named in
 * the shared string table, and each also checks LoaderFlags either before or after the forwarded
 * call.
 */
using System;
using System.Resources;
using System.Reflection;
using Cylarel.Licensing.Common;

namespace Cylarel.Licensing.Operations
{
	public class DomainProcessor
	{
		/// <summary>
		/// Static and resolved once; if the static constructor throws, every later use of
		/// DomainProcessor raises TypeInitializationException.
		/// </summary>
		private static System.Type invokerType;
		private object m_oInvoker;

		static DomainProcessor()
		{
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			invokerType = global::LicensedAssemblyLoader.FindType(global::ObfuscatedStringTable.cre);
		}

		public DomainProcessor()
		{
			// Uses the target's parameterless constructor; if it has none, MissingMethodException
			// is thrown.
			m_oInvoker = System.Activator.CreateInstance(invokerType);
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
		}

		public OperationProcessingResult ExecuteOperation(string sName, object[] oSettings)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The name and the settings array go as two arguments, so oSettings reaches the target
			// as a single array, not spread out.
			OperationProcessingResult result = (OperationProcessingResult)invokerType.InvokeMember(global::ObfuscatedStringTable.crf, flags, null, m_oInvoker, new object[] { sName, oSettings });
			if (global::LoaderFlags.IsLoaded)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			return result;
		}

		/// <summary>
		/// An ordinary forwarded method, not an override, since DomainProcessor derives only from
		/// object.
		/// </summary>
		public object GetLifetimeService()
		{
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (object)invokerType.InvokeMember(global::ObfuscatedStringTable.crg, flags, null, m_oInvoker, new object[] { });
		}

		public override String ToString()
		{
			if (global::LoaderFlags.IsLoaded)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (String)invokerType.InvokeMember(global::ObfuscatedStringTable.crh, flags, null, m_oInvoker, new object[] { });
		}


		public override Boolean Equals(object obj)
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			Boolean result = (Boolean)invokerType.InvokeMember(global::ObfuscatedStringTable.cri, flags, null, m_oInvoker, new object[] { obj });
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			return result;
		}

		public override Int32 GetHashCode()
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			Int32 result = (Int32)invokerType.InvokeMember(global::ObfuscatedStringTable.crj, flags, null, m_oInvoker, new object[] { });
			if (global::LoaderFlags.IsLoaded)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			return result;
		}

	}
}
