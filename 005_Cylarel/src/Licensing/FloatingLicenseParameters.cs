using System;
using System.IO;
using System.Text;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Contains the parameters of a floating license
    /// </summary>
    [DataContract]
    public class FloatingLicenseParameters
    {
        FloatingLicenseMode m_FloatingLicenseMode;
        string m_sLicense;
        string m_sSessionID;
        ValidationParameters m_ValidationParameters;

        /// <summary>
        /// Initializes a new instance of the FloatingLicenseParameters class
        /// </summary>
        public FloatingLicenseParameters()
        {
        }

        /// <summary>
        /// Gets/sets the floating license mode
        /// </summary>
        [DataMember]
        public FloatingLicenseMode FloatingLicenseMode
        {
            get { return m_FloatingLicenseMode; }
            set { m_FloatingLicenseMode = value; }
        }
        /// <summary>
        /// Gets/sets the license
        /// </summary>
        [DataMember]
        public string License
        {
            get { return m_sLicense; }
            set { m_sLicense = value; }
        }
        /// <summary>
        /// Gets/sets the unique session identifier
        /// </summary>
        [DataMember]
        public string SessionID
        {
            get { return m_sSessionID; }
            set { m_sSessionID = value; }
        }
        /// <summary>
        /// Gets/sets the validation parameters
        /// </summary>
        [DataMember]
        public ValidationParameters ValidationParameters
        {
            get { return m_ValidationParameters; }
            set { m_ValidationParameters = value; }
        }

        /// <summary>
        /// Decrypts an encrypted license string and creates an instance of FloatingLicenseParameters from it
        /// </summary>
        /// <param name="sLicense">The encrypted license string</param>
        /// <param name="provider">The license key provider supplying the key and service index</param>
        /// <param name="proxy">The proxy used to decrypt the string</param>
        /// <returns>The parameters, or null if the license string is empty</returns>
        internal static FloatingLicenseParameters ParseEncryptedLicense(string sLicense, ILicenseKeyProvider provider, ValidationProxy proxy)
        {
            // A null or empty license string gives null instead of an exception, so callers must
            // check the result.
            if (!string.IsNullOrEmpty(sLicense))
            {
                bool bDecrypted;
                // The bDecrypted flag is not checked here, so the text returned by Decrypt is
                // parsed whether or not it reports success.
                sLicense = proxy.Decrypt(sLicense, provider.LicenseKey, provider.ServiceIndex, out bDecrypted);
                // After decryption the text goes through the same unescape and character-decode
                // steps as a FloatingLicenseInfo storage string, in the same order.
                sLicense = Uri.UnescapeDataString(sLicense);
                sLicense = FloatingLicenseHelper.DecodeEncodedNonAsciiCharacters(sLicense);
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(FloatingLicenseParameters));
                MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(sLicense));
                // The "as" cast returns null for a different root type; invalid JSON makes
                // ReadObject throw, and that exception propagates to the caller.
                return serializer.ReadObject(stream) as FloatingLicenseParameters;
            }
            return null;
        }
    }
}
