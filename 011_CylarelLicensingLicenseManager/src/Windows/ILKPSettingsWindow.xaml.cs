/*
 * Edits the ILKP settings stored as XML text on a Version object. The constructor deserializes
 * that text, or starts from a new default object when it is empty, and binds the result as
 * DataContext so the controls edit it in place. OK serializes the bound object back into the same
 * Version's ILKPSettings, so changes reach it only on OK.
 */
using System.Windows;
using System.Windows.Controls;
using Cylarel.Licensing.Operations;
using Cylarel.Licensing.DataServiceClient.DataEntities;
using System.Xml.Serialization;
using System.Text;
using System.IO;

namespace Cylarel.Licensing.LicenseManager.Windows
{
    /// <summary>
    /// Represents window that allow user to configure ILKP operation parameters.
    /// </summary>
    public partial class ILKPSettingsWindow : Window
    {
        Version version;
        public ILKPSettingsWindow(Version edition)
        {
            InitializeComponent();

            this.version = edition;

            // Stays null only if deserialization throws; otherwise one of the two branches assigns
            // it.
            ILKPSettings settings = null;
            // read current settings if present
            if (!string.IsNullOrEmpty(edition.ILKPSettings))
            {
                XmlSerializer ser = new XmlSerializer(typeof(ILKPSettings));
                using (StringReader sr = new StringReader(edition.ILKPSettings))
                {
                    settings = (ILKPSettings)ser.Deserialize(sr);
                }
            }
            else
            {
                // Null or empty stored text gives a fresh default settings object.
                settings = new ILKPSettings();
            }

            this.DataContext = settings;
        }

        void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Reads back the same object bound in the constructor, holding the user's edits.
            ILKPSettings settings = DataContext as ILKPSettings;

            XmlSerializer ser = new XmlSerializer(typeof(ILKPSettings));
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            {
                ser.Serialize(sw, settings);
            }
            // Writes into the Version instance passed to the constructor, so the caller sees the
            // new XML without a copy.
            this.version.ILKPSettings = sb.ToString();

            DialogResult = true;
        }

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel leaves the Version's stored settings unchanged.
            DialogResult = false;
        }
    }
}
