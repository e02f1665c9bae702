using System;
using System.ComponentModel;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Provides control over creation of licenses for licensed licenses.
    /// </summary>
    public class LicenseProvider : System.ComponentModel.LicenseProvider
    {
        /// <summary>
        /// Creates a new <see cref="LicenseProvider"/> object.
        /// </summary>
        public LicenseProvider()
        {

        }

        /// <summary>
        /// Gets a license for the instance of the component.
        /// </summary>
        /// <param name="context">A <see cref="LicenseContext"/> object.</param>
        /// <param name="type">The <see cref="Type"/> of the object to get a license for. This type must be the exact type of the instance or, from the perspective of the license provider, an unsupported type.</param>
        /// <param name="instance">An instance of the requested object if the object is created; <see langword="null"/> if the object has not been created.</param>
        /// <param name="allowExceptions"><see langword="true"/> if a <see cref="LicenseException"/> should be thrown when the component cannot be granted a license; otherwise, <see langword="false"/>.</param>
        /// <returns>A valid <see cref="License"/> instance if the object is valid; otherwise <see langword="null"/> if <paramref name="allowExceptions"/> is <see langword="false"/>.</returns>
        /// <exception cref="LicenseException">the object cannot be granted a valid license and <paramref name="allowExceptions"/> is <see langword="true"/>.</exception>
        public override System.ComponentModel.License GetLicense(System.ComponentModel.LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            License license = null;
            // Only instances that implement ILicenseKeyProvider can be licensed. A null context, a
            // null instance (no object created yet) or any other type falls through with license
            // still null.
            if (context != null && instance != null && instance is ILicenseKeyProvider)
            {
                try
                {
                    license = CreateLicense(context, type, (ILicenseKeyProvider)instance);
                }
                catch (Exception e)
                {
                    // A failure while building the License becomes a LicenseException that wraps
                    // the original error, but only when the caller allows exceptions. Otherwise
                    // the failure is swallowed and null is returned.
                    if (allowExceptions)
                        throw new LicenseException(type, instance, e.Message, e);
                    else
                        license = null;
                }
            }
            
            // This is reached both when the instance was not eligible and when construction failed
            // quietly. Either way the same context error is thrown if exceptions are allowed, so
            // callers passing false must handle a null result.
            if (license == null)
            {
                if (allowExceptions)
                    throw new LicenseException(type, instance, AppConstants.ERROR_CONTEXT_INV);
            }
            return license;
        }

        /// <summary>
        /// Builds the license of a key provider. A licensed library whose components read their
        /// license as its own License type builds that type here.
        /// </summary>
        protected virtual License CreateLicense(System.ComponentModel.LicenseContext context, Type type, ILicenseKeyProvider keyProvider)
        {
            return new License(context, type, keyProvider);
        }

        /// <summary>
        /// Holds all the required parameters to validate a license.
        /// </summary>
        public class Parameters 
        {
            /// <summary>
            /// The three values are stored exactly as given, with no null or empty check, and
            /// cannot change after construction.
            /// </summary>
            private string m_cryptoparams;
            private string m_cryptokey;
            private string m_StorageName;

            /// <summary>
            /// Creates a new instance of <see cref="Parameters"/> class.
            /// </summary>
            /// <param name="cryptoparams">The crypto parameters to be used for decryption.</param>
            /// <param name="cryptokey">The key to be used for decryption.</param>
            /// <param name="storageName">The name of the file to be used for storing the license.</param>
            public Parameters(string cryptoparams, string cryptokey, string storageName)
            {
                m_cryptoparams = cryptoparams;
                m_cryptokey = cryptokey;
                m_StorageName = storageName;
            }

            /// <summary>
            /// Gets the crypto parameters to be used for decryption.
            /// </summary>
            public string CryptoParams
            {
                get
                {
                    return m_cryptoparams;
                }
            }
            
            /// <summary>
            /// Gets the key to be used for decryption.
            /// </summary>
            public string CryptoKey
            {
                get
                {
                    return m_cryptokey;
                }
            }

            /// <summary>
            /// Gets the file name to be used for storing the license.
            /// </summary>
            public string StorageName
            {
                get
                {
                    return m_StorageName;
                }
            }

        }

    }
}
