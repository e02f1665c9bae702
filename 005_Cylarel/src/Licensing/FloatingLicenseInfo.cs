using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing
{
    /// <summary>
    /// Contains information about a license key that is required to complete a floating license activation
    /// </summary>
    [DataContract]
    public class FloatingLicenseInfo
    {
        string m_sActivationKey;
        string m_sAssemblyFullName;
        string m_sCompanyName;
        int m_nCustomerID;
        string m_sLicenseFile;
        int m_nLicenseID;
        string m_sOrigin;
        ObservableCollection<Run> m_Runs;
        ValidationParameters m_ValidationParameters;

        /// <summary>
        /// Gets/sets the license key
        /// </summary>
        [DataMember]
        public string ActivationKey
        {
            get { return m_sActivationKey; }
            set { m_sActivationKey = value; }
        }
        /// <summary>
        /// Gets/sets the full name of the assembly the license is for 
        /// </summary>
        [DataMember]
        public string AssemblyFullName
        {
            get { return m_sAssemblyFullName; }
            set { m_sAssemblyFullName = value; }
        }
        /// <summary>
        /// Gets/sets the company name
        /// </summary>
        [DataMember]
        public string CompanyName
        {
            get { return m_sCompanyName; }
            set { m_sCompanyName = value; }
        }
        /// <summary>
        /// Gets/sets the customer's ID
        /// </summary>
        [DataMember]
        public int CustomerID
        {
            get { return m_nCustomerID; }
            set { m_nCustomerID = value; }
        }
        /// <summary>
        /// Gets/sets the license file
        /// </summary>
        [DataMember]
        public string LicenseFile
        {
            get { return m_sLicenseFile; }
            set { m_sLicenseFile = value; }
        }
        /// <summary>
        /// Gets/sets the unique ID of the license to be activated
        /// </summary>
        [DataMember]
        public int LicenseID
        {
            get { return m_nLicenseID; }
            set { m_nLicenseID = value; }
        }
        /// <summary>
        /// Gets/sets the online validation mode
        /// </summary>
        [DataMember]
        public string OnlineValidation
        {
            // This property is backed by m_sOrigin, so OnlineValidation and the field name
            // describe the same value.
            get { return m_sOrigin; }
            set { m_sOrigin = value; }
        }
        /// <summary>
        /// Gets/sets the runs
        /// </summary>
        [DataMember]
        public System.Collections.ObjectModel.ObservableCollection<Run> Runs
        {
            get { return m_Runs; }
            // The setter is private, so only deserialization assigns the collection; a new
            // instance has Runs set to null until a stored string is read.
            private set { m_Runs = value; }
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
        /// Creates an instance of the FloatingLicenseInfo class from the serialized json string
        /// </summary>
        /// <param name="sSerialized">Serialized storage string</param>
        /// <returns>An instance of FloatingLicenseInfo the string was serialized from</returns>
        public static FloatingLicenseInfo FromStorageString(string sSerialized)
        {
            // The storage string is percent-escaped and non-ASCII characters are encoded
            // separately, so the two steps run in the reverse order of ToStorageString; swapping
            // them would leave encoded sequences inside the JSON.
            sSerialized = Uri.UnescapeDataString(sSerialized);
            sSerialized = FloatingLicenseHelper.DecodeEncodedNonAsciiCharacters(sSerialized);
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(FloatingLicenseInfo));
            // UTF-8 must match the encoding ToStorageString uses to turn the serialized bytes into
            // text.
            MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(sSerialized));
            // The "as" cast yields null rather than throwing if the JSON describes another type;
            // malformed JSON still throws from ReadObject.
            return serializer.ReadObject(stream) as FloatingLicenseInfo;
        }
        /// <summary>
        /// Stores this instance of FloatingLicenseInfo into a serialized json string
        /// </summary>
        /// <returns>A string with the serialized instance</returns>
        public string ToStorageString()
        {
            MemoryStream stream;
            byte[] data;
            
            stream = new MemoryStream();
            // this.GetType() is used, so a derived instance writes its runtime type, while
            // FromStorageString always reads as FloatingLicenseInfo.
            new DataContractJsonSerializer(this.GetType()).WriteObject(stream, this);
            data = stream.ToArray();
            stream.Close();

            // Non-ASCII characters are encoded before escaping, and the result is safe to keep as
            // plain ASCII text; FromStorageString undoes these steps in the opposite order.
            return Uri.EscapeDataString(FloatingLicenseHelper.EncodeNonAsciiCharacters(Encoding.UTF8.GetString(data, 0, data.Length)));
        }
    }
}
