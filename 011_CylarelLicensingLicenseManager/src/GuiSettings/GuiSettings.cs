/*
 * Converts a list of per-license docking-layout entries to and from JSON with
 * DataContractJsonSerializer. Parse decodes a UTF-8 string into the collection, and ToString
 * encodes the collection back the same way, so the output of one can be fed to the other. Each
 * entry pairs an integer license ID with a docking-settings string, which is stored as it is.
 */
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing.LicenseManager.GuiSettings
{
    public class LicenseTypeSalesDocingSettingsCollection : ObservableCollection<LicenseTypeSalesDocingSettings>
    {
        /// <summary>
        /// A malformed string makes ReadObject throw. If the decoded object is of another type, the
        /// as-cast returns null instead of throwing.
        /// </summary>
        public static LicenseTypeSalesDocingSettingsCollection Parse(string json)
        {
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(LicenseTypeSalesDocingSettingsCollection));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
            LicenseTypeSalesDocingSettingsCollection res = deserializer.ReadObject(ms) as LicenseTypeSalesDocingSettingsCollection;

            return res;
        }

        /// <summary>
        /// Any ToString call returns JSON, including string formatting and concatenation. GetType()
        /// makes a subclass serialize under its own contract.
        /// </summary>
        public override string ToString()
        {
            MemoryStream ms = new MemoryStream();
            DataContractJsonSerializer serializer = new DataContractJsonSerializer(this.GetType());

            serializer.WriteObject(ms, this);
            byte[] json = ms.ToArray();
            ms.Close();
            string res = Encoding.UTF8.GetString(json, 0, json.Length);
            return res;
        }

    }
    /// <summary>
    /// Only the members marked DataMember go into the JSON, so a new property stays out of saved
    /// settings until it is marked.
    /// </summary>
    [DataContract]
    public class LicenseTypeSalesDocingSettings
    {
        private int _licenseID;
        private string _dockingSettings;
        [DataMember]
        public int LicenseID
        {
            get
            {
                return _licenseID;
            }
            set
            {
                _licenseID = value;
            }
        }

        [DataMember]
        public string DockingSettings
        {
            get
            {
                return _dockingSettings;
            }
            set
            {
                _dockingSettings = value;
            }
        }
    }
}
