/*
 * Runs an operation in a fresh application domain and returns its result, either directly or
 * through a callback. ExecuteOperation creates the domain and creates a DomainProcessor inside it
 * through remoting. It then calls InternalExecuteOperation on that proxy and unloads the domain
 * whatever the outcome. When EncryptedCaller is set, it also hooks assembly resolution in the
 * domain and runs LoadAssembly there first, so Operations assemblies come from
 * LicensedAssemblyLoader.PayloadAssembly. The class is also the ILicenseKeyProvider for that
 * License, reading the license parameters and key from the first two lines of a license resource.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.Operations;
using OperationsDomainProcessor = Cylarel.Licensing.Operations.DomainProcessor;

namespace Cylarel.Licensing.LicenseManager
{
    [Serializable]
    class DomainProcessor : MarshalByRefObject, ILicenseKeyProvider
    {
        private static readonly string _licenseFileName = "FE28E747EC25544746B4A3CC168F3C95.lic";
        private static readonly string _domainName = "OperationsDomain";
        /// <summary>
        /// Static, so each application domain has its own copy; the value set in the calling domain
        /// decides whether ExecuteOperation hooks resolution and calls LoadAssembly.
        /// </summary>
        private static bool _encrypted;

        public DomainProcessor()
        {
        }

        /// <summary>
        /// Must be set before ExecuteOperation or BeginExecuteOperation runs, since each call reads
        /// it twice.
        /// </summary>
        public static bool EncryptedCaller
        {
            get { return _encrypted; }
            set { _encrypted = value; }
        }

        #region Public Static Methods

        public static OperationProcessingResult ExecuteOperation(string connectionString, object[] operation)
        {
            var result = new OperationProcessingResult();
            // A new domain per call lets AppDomain.Unload drop every assembly loaded for this
            // operation.
            var domain = AppDomain.CreateDomain(_domainName);

            if (EncryptedCaller)
                domain.AssemblyResolve += delegate(Object sender, ResolveEventArgs args)
                {
                    // Requested names look like "Name, Version=..., ...", so the text before the
                    // first comma is the simple name.
                    var name = args.Name.Substring(0, args.Name.IndexOf(','));
                    // Any simple name starting with this prefix is answered with the payload
                    // assembly; returning null leaves resolution to fail as usual.
                    if (name.StartsWith("Cylarel.Licensing.Operations"))
                        return LicensedAssemblyLoader.PayloadAssembly;
                    return null;
                };

            try
            {
                // Because the class derives from MarshalByRefObject, this returns a proxy, and
                // calls made on it run inside the new domain.
                var loader = (DomainProcessor)domain.CreateInstanceAndUnwrap(typeof(DomainProcessor).Assembly.FullName, typeof(DomainProcessor).FullName);
                var binding = BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.NonPublic;
                if (EncryptedCaller)
                    typeof(DomainProcessor).InvokeMember("LoadAssembly", binding, null, loader, null);
                result = loader.InternalExecuteOperation(connectionString, operation);
            }
            catch (Exception exc)
            {
                // Failures while creating the remote object, loading assemblies or making the
                // cross-domain call are returned in the result rather than thrown.
                result.Code = OperationProcessingCode.Error;
                result.Exception = exc;
            }
            finally
            {
                // Runs on success and on failure, so the domain never outlives the call.
                AppDomain.Unload(domain);
            }
            return result;
        }

        internal delegate OperationProcessingResult ExecuteOperationDelegate(string connectionString,
            object[] operation);

        public static void BeginExecuteOperation(string connectionString, object[] operation,
            OperationCallback callback)
        {
            var dp = new ExecuteOperationDelegate(ExecuteOperation);
            // The delegate's BeginInvoke runs ExecuteOperation on a thread-pool thread; the
            // caller's callback travels as the async state and is invoked from
            // OnOperationComplete.
            dp.BeginInvoke(connectionString, operation, OnOperationComplete, callback);
        }

        private static void OnOperationComplete(IAsyncResult ar)
        {
            var ara = ar as AsyncResult;
            if (ara != null)
            {
                // Retrieve the delegate.
                var dp = (ExecuteOperationDelegate)ara.AsyncDelegate;
                // EndInvoke completes the asynchronous call and yields ExecuteOperation's result.
                var result = dp.EndInvoke(ar);
                // If the state is null or not an OperationCallback, no callback runs and the
                // result is dropped.
                var callback = ara.AsyncState as OperationCallback;
                if (callback != null)
                    callback(result);
            }
        }

        #endregion



        #region Properties

        /// <summary>
        /// These answers are fixed and returned to License as the key provider; only LicenseKey and
        /// LicenseParameters read data.
        /// </summary>
        public string BaseContainerName
        {
            get { return string.Empty; }
        }

        public bool BypassExpirationCheck
        {
            get
            {
                return true;
            }
        }

        public bool BypassSignatureForEmbedded
        {
            get { return false; }
        }

        public bool DoLoadLicense
        {
            get { return true; }
        }

        public Assembly EmbeddedLicenseAssembly
        {
            // The assembly that contains this class.
            get { return GetType().Assembly; }
        }

        public bool EmbeddedOnly
        {
            get { return false; }
        }

        public string LicenseFileName
        {
            get
            {
                return _licenseFileName;
            }
        }

        public string LicenseKey
        {
            get
            {
                string text;
                // Returns the second line of the license resource, and the first line is skipped;
                // for a file "P\nK" this gives "K". A missing resource gives an empty string, and
                // a one-line file gives null from ReadLine.
                var s = ResourceLoader.GetFileStream(_licenseFileName, false);
                if (s != null)
                {
                    var sr = new System.IO.StreamReader(s);
                    text = sr.ReadLine();
                    text = sr.ReadLine();
                    s.Close();
                }
                else
                    text = "";
                return text;
            }
        }

        public string LicenseParameters
        {
            get
            {
                string text;
                // Returns the first line of the same resource, "P" in the example above, or an
                // empty string when the resource is missing.
                var s = ResourceLoader.GetFileStream(_licenseFileName, false);
                if (s != null)
                {
                    var sr = new System.IO.StreamReader(s);
                    text = sr.ReadLine();
                    s.Close();
                }
                else
                    text = "";
                return text;
            }
        }

        public int MaxContainersNumber
        {
            get { return 20; }
        }

        public bool UseMachineKeyStore
        {
            get
            { return false; }
        }

        public bool UseMachineProtectedStorage
        {
            get { return false; }
        }

        public int ProtectedStorage
        {
            get { return 2; }
        }

        public int ServiceIndex
        {
            get
            {
                return 2;
            }
        }

        #endregion

        /// <summary>
        /// Runs inside the operations domain. It builds a License with a new DomainProcessor as its
        /// key provider and hands it to LicensedAssemblyLoader, whose PayloadAssembly the resolve
        /// handler then returns.
        /// </summary>
        private void LoadAssembly()
        {
            var license = new License(new DomainProcessor());

            LicensedAssemblyLoader.LoadAssemblies(license);

        }

        /// <summary>
        /// NoInlining keeps this body, which references Operations types, from being compiled into
        /// a caller; those types are resolved only when this method is JIT-compiled inside the new
        /// domain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private OperationProcessingResult InternalExecuteOperation(string connectionString, object[] operation)
        {
            var result = new OperationProcessingResult();

            try
            {
                //64 bit machine is very slow to call assembly methods. This slowness begins when passing delegates from one method to another inside 
                //the assembly. So to avoid this it's better to call two methods from separate assemblies. Works well with domain unloading.

                var processor = new OperationsDomainProcessor();
                result = processor.ExecuteOperation(connectionString, operation);
            }
            catch (Exception exc)
            {
                // Errors raised by the operations processor inside the domain are folded into the
                // result in the same way as in ExecuteOperation.
                result.Code = OperationProcessingCode.Error;
                result.Exception = exc;
            }
            return result;
        }

    }
}
