extern alias LicenseGenerator;

using System.Resources;

namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard
{
    /// <summary>
    /// The License Generator's product wizard (004), which the License Manager opens with its messages:
    /// the wizard pages read their titles and button texts from m_rmMessages.
    /// </summary>
    public class ProductWizardForm : LicenseGenerator::Cylarel.LicenseGenerator.Wizards.ProductWizard.ProductWizardForm
    {
        public ResourceManager m_rmMessages;

        public ProductWizardForm(License aoLicense, ResourceManager armMessages)
            : base(aoLicense)
        {
            m_rmMessages = armMessages;
        }
    }
}
