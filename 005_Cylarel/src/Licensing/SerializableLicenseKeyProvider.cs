using System;
using System.Xml;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;
using System.Text;

namespace Cylarel.Licensing
{
    /// <summary>
    /// The fields are public so that XmlSerializer, which only handles public members, can write
    /// and read them; the interface properties are get-only and would not serialize on their own.
    /// </summary>
    public class SerializableLicenseKeyProvider : ILicenseKeyProvider
    {
        /// <summary>
        /// Renaming any public field changes its XML element name, so previously saved XML would no
        /// longer load into that field.
        /// </summary>
        public string m_sBaseContainerName;
        public bool m_bBypassExpirationCheck;
        public bool m_bBypassSignatureForEmbedded;
        public bool m_bDoLoadLicense;
        public bool m_bEmbeddedOnly;
        public string m_sLicenseFileName;
        public string m_sLicenseKey;
        public string m_sLicenseParameters;
        public int m_iMaxContainersNumber;
        public int m_iProtectedStorage;
        public int m_iServiceIndex;
        public bool m_bUseMachineKeyStore;
        public bool m_bUseMachineProtectedStorage;
        /// <summary>
        /// This field is serialized with the others, but no property of this class exposes it.
        /// </summary>
        public string m_sOrigin;
        

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableLicenseKeyProvider"/> class.
        /// </summary>
        public SerializableLicenseKeyProvider()
        { 
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerializableLicenseKeyProvider"/> class
        /// with the values of another key provider, so that they can be sent as XML
        /// </summary>
        /// <param name="provider">The key provider to copy</param>
        public SerializableLicenseKeyProvider(ILicenseKeyProvider provider)
        {
            m_sBaseContainerName = provider.BaseContainerName;
            m_bBypassExpirationCheck = provider.BypassExpirationCheck;
            m_bBypassSignatureForEmbedded = provider.BypassSignatureForEmbedded;
            m_bDoLoadLicense = provider.DoLoadLicense;
            m_bEmbeddedOnly = provider.EmbeddedOnly;
            m_sLicenseFileName = provider.LicenseFileName;
            m_sLicenseKey = provider.LicenseKey;
            m_sLicenseParameters = provider.LicenseParameters;
            m_iMaxContainersNumber = provider.MaxContainersNumber;
            m_iProtectedStorage = provider.ProtectedStorage;
            m_iServiceIndex = provider.ServiceIndex;
            m_bUseMachineKeyStore = provider.UseMachineKeyStore;
            m_bUseMachineProtectedStorage = provider.UseMachineProtectedStorage;
        }

        /// <summary>
        /// Creates an instance of the <see cref="Cylarel.Licensing.SerializableLicenseKeyProvider"/> class
        /// </summary>
        /// <param name="serialized">The serialized XML</param>
        /// <returns>An instance of the <see cref="Cylarel.Licensing.SerializableLicenseKeyProvider"/> class</returns>
        public static SerializableLicenseKeyProvider FromXml(string serialized)
        {
            XmlSerializer obj = new XmlSerializer(typeof(SerializableLicenseKeyProvider));
            XmlReaderSettings settings = new XmlReaderSettings();
            // DTDs are rejected and no resolver is set, so the reader never loads external
            // entities or documents while deserializing.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            settings.XmlResolver = null;
            // Disposing the reader does not dispose the StringReader here, but a StringReader
            // holds no unmanaged resources.
            using (XmlReader reader = XmlReader.Create(new StringReader(serialized), settings))
            {
                // Input of the wrong shape makes Deserialize throw InvalidOperationException
                // rather than return null.
                return (SerializableLicenseKeyProvider)obj.Deserialize(reader);
            }
        }

        /// <summary>
        /// Serializes the <see cref="Cylarel.Licensing.SerializableLicenseKeyProvider"/> to an XML string
        /// </summary>
        /// <returns>The XML code for a serialized instance of the provider</returns>
        public string ToXml()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableLicenseKeyProvider));
            StringBuilder returned = new StringBuilder();
            using (StringWriter writer = new StringWriter(returned))
            {
                // The writer is disposed before the builder is read, so all serialized output is
                // in the builder when ToString runs.
                serializer.Serialize(writer, this);
            }

            return returned.ToString();
        }

        /// <summary>
        /// Gets the base container name for the LicenseManager
        /// </summary>
        public string BaseContainerName
        {
            get
            {
                return m_sBaseContainerName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the expiration date of the license should be bypassed
        /// </summary>
        public bool BypassExpirationCheck
        {
            get
            {
                return m_bBypassExpirationCheck;
            }
        }
        /// <summary>
        /// Gets a value indicating whether the signature of the the embedded license should be bypassed
        /// </summary>
        public bool BypassSignatureForEmbedded
        {
            get
            {
                return m_bBypassSignatureForEmbedded;
            }
        }

        /// <summary>
        /// Gets a Boolean value indicating whether the DoLoad argument of the core COM object's method should be set to True
        /// </summary>
        public bool DoLoadLicense
        {
            get
            {
                return m_bDoLoadLicense;
            }
        }

        /// <summary>
        /// Gets a reference to the assembly that may contain embedded license information
        /// </summary>
        /// <value>The assembly.</value>
        public System.Reflection.Assembly EmbeddedLicenseAssembly
        {
            get
            {
                // This always returns null, and no field backs it, so an embedded-license assembly
                // never survives the XML round trip.
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating whether license manager should only attempt to find and validate an embedded license
        /// </summary>
        public bool EmbeddedOnly
        {
            get
            {
                return m_bEmbeddedOnly;
            }
        }
        /// <summary>
        /// Gets the name of the license file to search for
        /// </summary>
        public string LicenseFileName
        {
            get
            {
                return m_sLicenseFileName;
            }
        }
        /// <summary>
        /// Gets the license key used to decrypt a container
        /// </summary>
        public string LicenseKey
        {
            get
            {
                return m_sLicenseKey;
            }
        }

        /// <summary>
        /// Gets the license parameters used to verify signatures of license files
        /// </summary>
        public string LicenseParameters
        {
            get
            {
                return m_sLicenseParameters;
            }
        }

        /// <summary>
        /// Gets the number maximum number of containers to search for/create when loading/saving a license
        /// </summary>
        public int MaxContainersNumber
        {
            get
            {
                return m_iMaxContainersNumber;
            }
        }
        /// <summary>
        /// Gets the protected storage mode to use
        /// </summary>
        public int ProtectedStorage
        {
            get
            {
                return m_iProtectedStorage;
            }
        }

        /// <summary>
        /// Gets the service index used for decrypting a container
        /// </summary>
        public int ServiceIndex
        {
            get
            {
                return m_iServiceIndex;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the key store is in the machine store or the user store
        /// </summary>
        public bool UseMachineKeyStore
        {
            get
            {
                return m_bUseMachineKeyStore;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the machine protected storage should be used or not
        /// </summary>
        public bool UseMachineProtectedStorage
        {
            get
            {
                return m_bUseMachineProtectedStorage;
            }
        }
    }
}
