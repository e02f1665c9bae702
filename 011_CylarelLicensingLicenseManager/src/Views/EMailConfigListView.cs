/*
 * Shows the e-mail configuration list view: the constructor builds the designer controls and adds
 * an icon to the inherited image list, and one add handler, shared by the toolbar button, menu
 * item and context menu item, seeds defaults for a new node.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Properties;

namespace Cylarel.Licensing.LicenseManager.Views {
    /// <summary>
    /// List view for EMailConfig
    /// </summary>
    public partial class EMailConfigListView : ManagerBaseView {
        /// <summary>
        /// C'tor
        /// </summary>
        public EMailConfigListView() {
            InitializeComponent();
            m_Images.Add(Cylarel.Licensing.LicenseManager.Properties.Resources.EMailList);
        }

        /// <summary>
        /// Returns the view name
        /// </summary>
        public override string ViewName {
            get {
                return m_rmMessages.GetString("EMailConfigList");
            }
        }

        private void tsmiAddEMailConfiguration_Click(object sender, System.EventArgs e) {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data["Name"] = "New e-Mail Configuration";
            data["EMailConfigListID"] = 0;
            data["SmtpPort"] = 25;
            data["UseSmtpAuthentication"] = false;
            data["IncludeLicenseFile"] = false;
            // Creates an EMailConfig node from these defaults, such as port 25 with authentication
            // and license file inclusion off.
            AddTreeNode("EMailConfig", data, true);
        }
    }
}
