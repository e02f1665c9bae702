/*
 * Wraps a set of unlock-key parameters through reflection. Every property forwards its get or set
 * by name to the public instance property on invoker, whose runtime type is _type, and this class
 * stores no values of its own. Reads cast the result to the declared type, so string properties
 * may return null while bool properties need a non-null bool. Subscription date and day values
 * travel as strings and are not parsed or checked here. Equality, hashing and the text form come
 * from the wrapped object, and another UnlockKeyParams is unwrapped before comparison.
 */
using System;

namespace Cylarel.Licensing.Operations
{
    using System.Reflection;
    public class UnlockKeyParams
    {
        /// <summary>
        /// Members are found on this type by name; each property name used below must exist on it
        /// as a public instance property.
        /// </summary>
        private System.Type _type;
        /// <summary>
        /// All state lives in this wrapped parameter object, so two wrappers over one instance see
        /// each other's writes.
        /// </summary>
        private System.Object invoker;

        public string CustomerID
        {
            get
            {
                // The binding is the same as in the other getters, only held in var; the flags
                // resolve to the CustomerID property, not to a field or a method.
                var bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // The cast to string passes a null CustomerID through unchanged.
                string result = (string)_type.InvokeMember("CustomerID", bindingAttr, null, invoker, null);
                return result;
            }
            set
            {
                var bindingAttr = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // The value, null included, goes to the wrapped setter as its single argument.
                _type.InvokeMember("CustomerID", bindingAttr, null, invoker, new object[] { value });
            }
        }

        public LicenseRules EvaluationRule
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // The returned object must be castable to LicenseRules; otherwise this line throws
                // InvalidCastException.
                var r = (LicenseRules)_type.InvokeMember("EvaluationRule",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // The rule is boxed into the argument array and forwarded without validation.
                _type.InvokeMember("EvaluationRule",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public string EvaluationRuleValue
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // The value comes back as text; any parsing is left to callers.
                string r = (string)_type.InvokeMember("EvaluationRuleValue",
                                bindingFlags,
                                null,
                                invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("EvaluationRuleValue",
                                bindingFlags,
                                null,
                                invoker, new object[] { value });
            }
        }

        public bool IsEvaluation
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // Unboxing to bool throws NullReferenceException on a null result and
                // InvalidCastException on any other type.
                var r = (bool)_type.InvokeMember("IsEvaluation",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("IsEvaluation",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool IsValid
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // IsValid is read from the wrapped object, not computed by this class, so it
                // reflects whatever that object holds at the moment of the call.
                var r = (bool)_type.InvokeMember("IsValid",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // IsValid is writable, and a written value is forwarded unchanged, so callers can
                // set it directly.
                _type.InvokeMember("IsValid",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }
        
        public string LicenseID
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                var r = (string)_type.InvokeMember("LicenseID",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // Null or empty IDs are forwarded without any check.
                _type.InvokeMember("LicenseID",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public string OverrideId
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                var r = (string)_type.InvokeMember("OverrideId",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("OverrideId",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public string ProductEdition
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                string r = (string)_type.InvokeMember("ProductEdition",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("ProductEdition",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public string SubscriptionDate
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // SubscriptionDate is a string on both sides, so no culture or format conversion
                // happens here and the text is stored exactly as given.
                string r = (string)_type.InvokeMember("SubscriptionDate",
                                bindingFlags,
                                null,
                                invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("SubscriptionDate",
                                bindingFlags,
                                null,
                                invoker, new object[] { value });
            }
        }

        public string SubscriptionDays
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // SubscriptionDays is text too: "30" stays the string "30" and is not checked for
                // being a number or a positive one.
                string r = (string)_type.InvokeMember("SubscriptionDays",
                                bindingFlags,
                                null,
                                invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("SubscriptionDays",
                                bindingFlags,
                                null,
                                invoker, new object[] { value });
            }
        }

        public string UserData
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                string r = (string)_type.InvokeMember("UserData",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // User data is forwarded as a single string argument, with no length or content
                // check here.
                _type.InvokeMember("UserData",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public override string ToString()
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // An empty argument array picks the wrapped object's parameterless ToString.
            var result = (string)_type.InvokeMember("ToString", bindingFlags, null, invoker, new object[] { });
            return result;
        }

        public override bool Equals(object obj)
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // Unwrapping another UnlockKeyParams compares the inner objects, so two wrappers over
            // equal inner objects are equal; any other argument is passed through as is.
            var result = (bool)_type.InvokeMember("Equals", bindingFlags, null, invoker, new object[] { obj is UnlockKeyParams ? ((UnlockKeyParams)obj).invoker : obj });
            return result;
        }

        public override int GetHashCode()
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // The hash comes from the same inner object that Equals uses, which keeps the two
            // consistent for hash-based collections.
            int result = (int)_type.InvokeMember("GetHashCode", bindingFlags, null, invoker, new object[] { });
            return result;
        }

    }
}
