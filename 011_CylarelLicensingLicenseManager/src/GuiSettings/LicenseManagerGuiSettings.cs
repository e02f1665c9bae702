/*
 * Holds the saved GUI layout: a list of tab entries and a list of per-license-type docking
 * entries. Parse and ToString turn the whole object into one JSON document, with each nested
 * collection written as a JSON array. TabSettingsCollection has its own Parse and ToString pair,
 * so the tab list can also be stored and restored alone.
 */
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.Serialization.Json;

namespace Cylarel.Licensing.LicenseManager.GuiSettings
{
    [DataContract]
    public class LicenseManagerGuiSettings
    {
        /// <summary>
        /// Both collections can be null after Parse when the JSON leaves them out, because
        /// data-contract deserialization does not run constructors or field initializers.
        /// </summary>
        private TabSettingsCollection _tabSettings;
        private LicenseTypeSalesDocingSettingsCollection _licenseTypeViewSettings;
        [DataMember]
        public TabSettingsCollection TabSettings
        {
            get
            {
                return _tabSettings;
            }
            set
            {
                _tabSettings = value;
            }
        }

        [DataMember]
        public LicenseTypeSalesDocingSettingsCollection LicenseTypeViewSettings
        {
            get
            {
                return _licenseTypeViewSettings;
            }
            set
            {
                _licenseTypeViewSettings = value;
            }
        }

        /// <summary>
        /// Decodes UTF-8 JSON. ReadObject throws on malformed input, and a result of another type
        /// becomes null through the as-cast.
        /// </summary>
        public static LicenseManagerGuiSettings Parse(string json)
        {
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(LicenseManagerGuiSettings));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
            LicenseManagerGuiSettings settings = deserializer.ReadObject(ms) as LicenseManagerGuiSettings;

            return settings;
        }

        /// <summary>
        /// The string returned here is the format Parse expects, so a layout saved through ToString
        /// can be restored with Parse.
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
    /// Serializes as a plain JSON array of TabSettings objects.
    /// </summary>
    public class TabSettingsCollection : ObservableCollection<TabSettings>
    {
        public static TabSettingsCollection Parse(string json)
        {
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(TabSettingsCollection));
            MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(json));
            TabSettingsCollection res = deserializer.ReadObject(ms) as TabSettingsCollection;
            return res;
        }

        /// <summary>
        /// GetType() is used, so a subclass is written under its own contract rather than this one.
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
}
