using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.Forms
{
    /// <summary>
    /// Names a new order importer for ImportPurchaseForm: its name in the list and its class, an
    /// assembly-qualified type name implementing Cylarel.Licensing.DataExchange.IStringImporter.
    /// </summary>
    public class RegisterNewProcessorForm : DialogForm
    {
        private TextBox txtName;
        private TextBox txtType;

        public RegisterNewProcessorForm()
        {
            this.Text = "Register Importer";
            this.Height = 160;
            this.txtName = AddField("Name:", new TextBox());
            this.txtType = AddField("Class (type, assembly):", new TextBox());
        }

        public string ProcessorName
        {
            get { return txtName.Text.Trim(); }
        }

        public string ProcessorType
        {
            get { return txtType.Text.Trim(); }
        }
    }
}
