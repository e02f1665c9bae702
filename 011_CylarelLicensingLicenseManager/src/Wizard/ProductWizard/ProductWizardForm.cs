extern alias LicenseGenerator;

using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Xml;
using Cylarel.TreeView;

namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard
{
    /// <summary>
    /// The License Generator's product wizard (004), which the License Manager opens with its messages
    /// and its own pages: the pages read their titles and button texts from m_rmMessages.
    /// </summary>
    public class ProductWizardForm : LicenseGenerator::Cylarel.LicenseGenerator.Wizards.ProductWizard.ProductWizardForm
    {
        public ResourceManager m_rmMessages;

        public ProductWizardForm(License aoLicense, ResourceManager armMessages)
            : base(aoLicense)
        {
            m_rmMessages = armMessages;
        }

        /// <summary>
        /// The base form loads its data and the License Generator's pages; the wizard then shows this
        /// program's pages (its ProductWizardStructure.xml) over the same data.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            XmlWizard loWizard = Controls.OfType<XmlWizard>().First();
            XmlDocument loStructure = new XmlDocument();
            Stream loStream = ResourceLoader.GetFileStream("ProductWizardStructure.xml", false);
            if (loStream != null)
            {
                loStructure.Load(loStream);
                loWizard.Structure = loStructure;
                loWizard.WizardData = loWizard.WizardData;
            }
        }
    }
}
