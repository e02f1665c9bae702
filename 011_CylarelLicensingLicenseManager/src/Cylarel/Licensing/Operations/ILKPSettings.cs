/*
 * Exposes a settings object through reflection. Each property reads or writes the public instance
 * property of the same name on invoker, whose runtime type is _type, so nothing is cached here and
 * every access is a live InvokeMember call. Getters unbox or cast the returned object to the
 * declared type, so the wrapped property must return exactly that type. ToString, Equals and
 * GetHashCode are delegated too, which keeps equality and hashing consistent with the wrapped
 * object's own. Failures surface as reflection exceptions, and errors thrown by the wrapped member
 * arrive inside a TargetInvocationException.
 */
using System;

namespace Cylarel.Licensing.Operations
{
    using System.Reflection;
    public class ILKPSettings
    {
        /// <summary>
        /// This runtime type is used to look up members by name; if it is null, every member here
        /// throws NullReferenceException.
        /// </summary>
        private System.Type _type;
        /// <summary>
        /// All reads, writes and calls target this wrapped settings instance; two wrappers are
        /// equal exactly when their instances report equality.
        /// </summary>
        private System.Object invoker;

        public string BaseContainerName
        {
            get
            {
                // GetProperty with Instance and Public matches only a public instance property
                // named BaseContainerName; a private or static one is not found.
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // The cast to string lets a null result pass through as null.
                string r = (string)_type.InvokeMember("BaseContainerName",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                // SetProperty takes the new value as the single element of the argument array.
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("BaseContainerName",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool BypassExpirationCheck
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // Unboxing to bool throws if the wrapped property returns null or a non-bool, so
                // its type must match exactly.
                bool r = (bool)_type.InvokeMember("BypassExpirationCheck",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("BypassExpirationCheck",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool BypassSignatureForEmbedded
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                bool r = (bool)_type.InvokeMember("BypassSignatureForEmbedded",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("BypassSignatureForEmbedded",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool DoLoadLicense
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                bool r = (bool)_type.InvokeMember("DoLoadLicense",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("DoLoadLicense",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool EmbeddedOnly
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                bool r = (bool)_type.InvokeMember("EmbeddedOnly",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("EmbeddedOnly",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public int MaxContainersNumber
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                // A boxed value of another numeric type, such as a long, fails to unbox here
                // instead of being converted.
                int r = (int)_type.InvokeMember("MaxContainersNumber",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                // This wrapper does no range check; any int, including zero or a negative number,
                // is forwarded as is.
                _type.InvokeMember("MaxContainersNumber",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool UseMachineKeyStore
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                bool r = (bool)_type.InvokeMember("UseMachineKeyStore",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("UseMachineKeyStore",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public bool UseMachineProtectedStorage
        {
            get
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
                bool r = (bool)_type.InvokeMember("UseMachineProtectedStorage",
                    bindingFlags,
                    null,
                    invoker, null);
                return r;
            }
            set
            {
                BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.SetProperty;
                _type.InvokeMember("UseMachineProtectedStorage",
                    bindingFlags,
                    null,
                    invoker, new object[] { value });
            }
        }

        public override string ToString()
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // An empty argument array selects the parameterless ToString overload on the wrapped
            // object.
            var result = (string)_type.InvokeMember("ToString", bindingFlags, null, invoker, new object[] { });
            return result;
        }

        public override bool Equals(object obj)
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // Another ILKPSettings is unwrapped to its invoker so two wrappers compare their inner
            // objects; anything else, including null, is passed on unchanged.
            var result = (bool)_type.InvokeMember("Equals", bindingFlags, null, invoker, new object[] { obj is ILKPSettings ? ((ILKPSettings)obj).invoker : obj });
            return result;
        }

        public override int GetHashCode()
        {
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod;
            // Taking the hash from the same object that Equals uses keeps equal wrappers hashing
            // alike, as dictionaries and sets require.
            int result = (int)_type.InvokeMember("GetHashCode", bindingFlags, null, invoker, new object[] { });
            return result;
        }

    }
}
