/*
 * Wraps an object obtained elsewhere, such as the result of
 * LicenseServiceProxy.CreateUnlockParams, and forwards every property read and write, ToString,
 * Equals and GetHashCode to it through reflection. The constructor resolves the target type once
 * with AssemblyLoader.FindType and a name from StringTable. Each member then makes a late-bound
 * InvokeMember call on the stored instance and casts the returned object to the declared type. The
 * wrapper holds no data of its own: all values live in the wrapped object, so writes through one
 * wrapper are seen by any other wrapper around the same instance.
 */
using System;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using Cylarel.Licensing.Validation;
using Cylarel.Licensing.Common;
using System.Reflection;

namespace Cylarel.Licensing.Operations
{
	public class UnlockKeyParams
	{
	    /// <summary>
	    /// Type used as the entry point for every reflective call; it is set once in the
	    /// constructor and is never reassigned.
	    /// </summary>
	    private System.Type proxiedType;
	    /// <summary>
	    /// The wrapped object passed as the target of each InvokeMember call; Equals also reads
	    /// this field from another wrapper to compare underlying objects directly.
	    /// </summary>
	    private object instance;

		/// <summary>
		/// The source is stored without a null or type check, so a mismatch with proxiedType only
		/// appears at the first member access, as a reflection exception.
		/// </summary>
		public UnlockKeyParams (object source)
		{
		    proxiedType = AssemblyLoader.FindType(StringTable.EncodedText75);
		    instance = source;
		}

        /// <summary>
        /// Each getter and setter takes its member name from its own StringTable entry and forwards
        /// to the wrapped object; a setter passes the new value as a one-element argument array.
        /// </summary>
        public string CustomerID { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText76, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText77, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public LicenseRules EvaluationRule { get { return (LicenseRules)proxiedType.InvokeMember(StringTable.EncodedText78, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText79, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string EvaluationRuleValue { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText80, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText81, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        /// <summary>
        /// The getter unboxes the returned object to bool, so a null result would throw here rather
        /// than yield false.
        /// </summary>
        public bool IsEvaluation { get { return (bool)proxiedType.InvokeMember(StringTable.EncodedText82, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText83, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public bool IsValid { get { return (bool)proxiedType.InvokeMember(StringTable.EncodedText84, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText85, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string LicenseID { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText86, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText87, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string OverrideId { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText88, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText89, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string ProductEdition { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText90, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText91, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string SubscriptionDate { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText92, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText93, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string SubscriptionDays { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText94, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText95, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }
        public string UserData { get { return (string)proxiedType.InvokeMember(StringTable.EncodedText96, BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty, null, instance, null); } set { proxiedType.InvokeMember(StringTable.EncodedText97, BindingFlags.Public | BindingFlags.Instance | BindingFlags.SetProperty, null, instance, new object[] { value }); } }

		/// <summary>
		/// The call passes an empty argument array, so only a parameterless method on the wrapped
		/// object matches.
		/// </summary>
		public override string ToString()
		{
		    return (string)proxiedType.InvokeMember(StringTable.EncodedText98, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });

		}

		/// <summary>
		/// Because another wrapper is unwrapped, the result is the same whether a raw wrapped
		/// object or a wrapper around it is passed.
		/// </summary>
		public override bool Equals(object other)
		{
		    // Another UnlockKeyParams reaches the wrapped object as its instance.
		    return (bool)proxiedType.InvokeMember(StringTable.EncodedText99, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { other is UnlockKeyParams ? ((UnlockKeyParams)other).instance : other });

		}

		/// <summary>
		/// Forwarding the hash code keeps it consistent with the forwarded Equals, so two wrappers
		/// around equal objects land in the same hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
		    return (int)proxiedType.InvokeMember(StringTable.EncodedText100, BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod, null, instance, new object[] { });

		}
	}
}
