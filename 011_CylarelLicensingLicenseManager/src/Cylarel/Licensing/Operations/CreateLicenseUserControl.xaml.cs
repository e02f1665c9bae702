/*
 * Wraps an object from the licensed assembly so the licence manager can call it like an ordinary
 * class. The constructor resolves the target type through LicensedAssemblyLoader and builds one
 * instance for a licence and messenger. Every method then forwards its arguments by name to a
 * member of that instance, using names taken from the shared string table. Calls go through
 * Type.InvokeMember with public instance binding, so a renamed or missing target member shows up
 * only at run time as a MissingMethodException. Each licence operation first runs its own
 * CallerGuard step and then casts the returned object to the wrapper's declared type.
 */
using System;
using System.Resources;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.Validation;
using Cylarel.Licensing.Common;
using Version = Cylarel.Licensing.DataServiceClient.DataEntities.Version;

namespace Cylarel.Licensing.Operations
{
	internal class LicenseProcessor
	{
		/// <summary>
		/// Set once in the constructor; every forwarding call looks up its member on this type, so
		/// m_oInvoker must be an instance of it.
		/// </summary>
		private System.Type invokerType;
		/// <summary>
		/// The engine object that receives every forwarded call; it is created in the constructor
		/// and never replaced.
		/// </summary>
		private object m_oInvoker;

		/// <summary>
		/// The engine's licence processor of the licensed assembly, made for the licence; its type
		/// name is in the hidden string table.
		/// </summary>
		internal LicenseProcessor(License license, IMessenger messenger)
		{
			// If FindType yields null, the next line throws ArgumentNullException from
			// Activator.CreateInstance, so a processor is never left without a target.
			invokerType = global::LicensedAssemblyLoader.FindType(global::ObfuscatedStringTable.LicenseProcessorTypeName);
			// Activator picks the target constructor whose parameters accept a License and an
			// IMessenger; if none matches, MissingMethodException is thrown here.
			m_oInvoker = Activator.CreateInstance(invokerType, license, messenger);
		}

		/// <summary>
		/// NoInlining keeps this wrapper as its own stack frame, as on every forwarding method
		/// below, and the guard call is the first statement in each of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string BuildLicenseEmail(EMailConfig emailConfig, LicenseType licenseType, Customer customer, List<Purchase> purchases)
		{
			global::CallerGuard.EnsurePart078();
			// Public, Instance and InvokeMethod limit the lookup to public instance methods; the
			// same flag set is rebuilt in each wrapper.
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The array order must match the target's parameter order, and an exception thrown
			// inside the target arrives wrapped in TargetInvocationException.
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crl, flags, null, m_oInvoker, new object[] { emailConfig, licenseType, customer, purchases });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XmlDocument CreateLicenseXml(LicenseType licenseType, Customer customer, List<Purchase> purchases)
		{
			global::CallerGuard.EnsurePart079();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// A null result passes the cast as null, so callers must handle a missing document.
			return (XmlDocument)invokerType.InvokeMember(global::ObfuscatedStringTable.crm, flags, null, m_oInvoker, new object[] { licenseType, customer, purchases });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RegisterVersion(Version version)
		{
			global::CallerGuard.EnsurePart080();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// Whatever the target returns is discarded.
			invokerType.InvokeMember(global::ObfuscatedStringTable.crn, flags, null, m_oInvoker, new object[] { version });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ValidateEncryptionSettings(EncryptionSettings settings)
		{
			global::CallerGuard.EnsurePart081();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// Unboxing to bool means a null return from the target throws NullReferenceException
			// here instead of reading as false.
			return (bool)invokerType.InvokeMember(global::ObfuscatedStringTable.cro, flags, null, m_oInvoker, new object[] { settings });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XmlDocument GenerateLicenseDocument(int id, string firstValue, string secondValue, string thirdValue, bool option)
		{
			global::CallerGuard.EnsurePart082();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The int id and bool option are boxed into the array, and the target must declare
			// matching parameters or binding fails.
			return (XmlDocument)invokerType.InvokeMember(global::ObfuscatedStringTable.crp, flags, null, m_oInvoker, new object[] { id, firstValue, secondValue, thirdValue, option });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XmlDocument GenerateVersionDocument(Version version, string value, bool option)
		{
			global::CallerGuard.EnsurePart083();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (XmlDocument)invokerType.InvokeMember(global::ObfuscatedStringTable.crq, flags, null, m_oInvoker, new object[] { version, value, option });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string EncryptPayload(int id, string firstValue, string secondValue, string payload, System.Text.Encoding encoding)
		{
			global::CallerGuard.EnsurePart084();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The Encoding instance goes to the target as given.
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crr, flags, null, m_oInvoker, new object[] { id, firstValue, secondValue, payload, encoding });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ComputeUserToken(string input, UserName userName, string extra)
		{
			global::CallerGuard.EnsurePart085();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crs, flags, null, m_oInvoker, new object[] { input, userName, extra });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsEncryptionConfigured(EncryptionSettings settings)
		{
			global::CallerGuard.EnsurePart086();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (bool)invokerType.InvokeMember(global::ObfuscatedStringTable.crt, flags, null, m_oInvoker, new object[] { settings });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string EncodeWithSettings(string text, EncryptionSettings settings, System.Text.Encoding encoding)
		{
			global::CallerGuard.EnsurePart087();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.cru, flags, null, m_oInvoker, new object[] { text, settings, encoding });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string BuildPurchaseKey(Version version, string value, Purchase purchase)
		{
			global::CallerGuard.EnsurePart088();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crv, flags, null, m_oInvoker, new object[] { version, value, purchase });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string BuildLicenseReport(CylarelLicensingEntities entities, LicenseType licenseType, Purchase purchase, string value)
		{
			global::CallerGuard.EnsurePart089();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crw, flags, null, m_oInvoker, new object[] { entities, licenseType, purchase, value });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetLicenseTypeName(int id)
		{
			global::CallerGuard.EnsurePart090();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crx, flags, null, m_oInvoker, new object[] { id });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ArchiveVersion(Version version)
		{
			global::CallerGuard.EnsurePart091();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			invokerType.InvokeMember(global::ObfuscatedStringTable.cry, flags, null, m_oInvoker, new object[] { version });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetPurchaseLicenseText(LicenseType licenseType, Purchase purchase)
		{
			global::CallerGuard.EnsurePart092();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.crz, flags, null, m_oInvoker, new object[] { licenseType, purchase });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<string> ListLicenseMessages(int id, LicenseType licenseType, Customer customer, Purchase purchase)
		{
			global::CallerGuard.EnsurePart093();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (List<string>)invokerType.InvokeMember(global::ObfuscatedStringTable.csa, flags, null, m_oInvoker, new object[] { id, licenseType, customer, purchase });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal UnlockKeyParams GetUnlockKeyParams(string value, Version version)
		{
			global::CallerGuard.EnsurePart094();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The raw result is not cast; UnlockKeyParams receives whatever the target returned,
			// including null.
			return new UnlockKeyParams(invokerType.InvokeMember(global::ObfuscatedStringTable.csb, flags, null, m_oInvoker, new object[] { value, version }));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetPurchaseSummary(Purchase purchase)
		{
			global::CallerGuard.EnsurePart095();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.csc, flags, null, m_oInvoker, new object[] { purchase });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GenerateValidationCode(Version version, CodeLanguage language)
		{
			global::CallerGuard.EnsurePart096();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (string)invokerType.InvokeMember(global::ObfuscatedStringTable.csd, flags, null, m_oInvoker, new object[] { version, language });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdatePurchaseStatus(CylarelLicensingEntities entities, Purchase purchase, bool option)
		{
			global::CallerGuard.EnsurePart097();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			invokerType.InvokeMember(global::ObfuscatedStringTable.cse, flags, null, m_oInvoker, new object[] { entities, purchase, option });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal XElement CreateVersionElement(Version version, string value)
		{
			global::CallerGuard.EnsurePart098();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			return (XElement)invokerType.InvokeMember(global::ObfuscatedStringTable.csf, flags, null, m_oInvoker, new object[] { version, value });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetVersionCode(Version version, out int code)
		{
			global::CallerGuard.EnsurePart100();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The out parameter must be assigned before it can be copied into the argument array,
			// so -1 is the value the target receives in that slot.
			code = -1;
			object[] arguments;
			object[] new__array = new object[] { version, code };

			arguments = new__array;
			// InvokeMember writes out and by-reference results back into the array it was given,
			// which is why the array is kept in a local instead of built inline.
			int result = ((int)(invokerType.InvokeMember(global::ObfuscatedStringTable.csg, flags, null, m_oInvoker, arguments)));

			// Reads the target's out value from slot 1. For example, a target that returns 3 and
			// assigns 42 gives result 3 and code 42.
			code = ((int)(arguments[1]));
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SendLicenseEmail(EMailConfig emailConfig, LicenseType licenseType, Customer customer, List<Purchase> purchases, int id)
		{
			global::CallerGuard.EnsurePart099();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// Nothing is returned, so a failure surfaces only as an exception from the target.
			invokerType.InvokeMember(global::ObfuscatedStringTable.csh, flags, null, m_oInvoker, new object[] { emailConfig, licenseType, customer, purchases, id });
		}

		public override string ToString()
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The overrides run no CallerGuard step, and here the LoaderFlags check comes after
			// the forwarded call.
			string result = (string)invokerType.InvokeMember(global::ObfuscatedStringTable.csi, flags, null, m_oInvoker, new object[] { });
			if (global::LoaderFlags.IsLoaded)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			// Equals checks LoaderFlags before forwarding, whereas ToString and GetHashCode check
			// after.
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// Another LicenseProcessor is forwarded as its engine object.
			return (bool)invokerType.InvokeMember(global::ObfuscatedStringTable.csj, flags, null, m_oInvoker, new object[] { obj is LicenseProcessor ? ((LicenseProcessor)obj).m_oInvoker : obj });
		}

		public override int GetHashCode()
		{
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod;
			// The hash comes entirely from the target, so two wrappers hash alike only when their
			// targets do.
			int result = (int)invokerType.InvokeMember(global::ObfuscatedStringTable.csk, flags, null, m_oInvoker, new object[] { });
			if (!global::LoaderFlags.IsReady)
			{
				global::LoaderFlags.EnsureLoaded();
			}
			return result;
		}

	}
}
