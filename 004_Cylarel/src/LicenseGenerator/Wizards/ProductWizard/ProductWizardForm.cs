/*
 * Shows a fixed dialog hosting an XmlWizard. On load, the wizard's page structure and starting
 * data come from embedded XML resources. The wizard's cancel event closes the dialog: with OK
 * after applying changes when the button reads Finish, or with Cancel once any edits are confirmed
 * as discarded. Afterwards the caller reads the edited data as a product element through Product,
 * which moves and removes nodes in WizardData.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.IO;
using System.Resources;

using Cylarel.Licensing;
using Cylarel.TreeView;
using License = Cylarel.Licensing.License;

namespace Cylarel.LicenseGenerator.Wizards.ProductWizard
{
	/// <summary>
	/// Summary description for ProductWizard.
	/// </summary>
	public class ProductWizardForm : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private XmlWizard m_ProductWizard;

		private License m_License;

		public ProductWizardForm(License aoLicense)
		{
			InitializeComponent();
			// Only Product reads this license, to decide whether the license types are filtered.
			m_License = aoLicense;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProductWizardForm));
			this.m_ProductWizard = new Cylarel.TreeView.XmlWizard();
			this.SuspendLayout();
			// 
			// m_ProductWizard
			// 
			this.m_ProductWizard.BannerBackColor = System.Drawing.Color.White;
			this.m_ProductWizard.BannerBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_ProductWizard.BannerHeight = 64;
			this.m_ProductWizard.BannerImage = ((System.Drawing.Image)(resources.GetObject("m_ProductWizard.BannerImage")));
			this.m_ProductWizard.BannerSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_ProductWizard.ButtonsBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_ProductWizard.ButtonsFlatStyle = System.Windows.Forms.FlatStyle.System;
			this.m_ProductWizard.ButtonsHeight = 48;
			this.m_ProductWizard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_ProductWizard.ImageBackColor = System.Drawing.SystemColors.Control;
			this.m_ProductWizard.ImageBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_ProductWizard.ImageSizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.m_ProductWizard.ImageWidth = 250;
			this.m_ProductWizard.LeftImage = ((System.Drawing.Image)(resources.GetObject("m_ProductWizard.LeftImage")));
			this.m_ProductWizard.Location = new System.Drawing.Point(0, 0);
			this.m_ProductWizard.Name = "m_ProductWizard";
			this.m_ProductWizard.Size = new System.Drawing.Size(786, 434);
			this.m_ProductWizard.Structure = null;
			this.m_ProductWizard.TabIndex = 0;
			this.m_ProductWizard.ViewBorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_ProductWizard.WizardData = null;
			this.m_ProductWizard.CancelEvent += new Cylarel.TreeView.CancelEventHandler(this.m_ProductWizard_CancelEvent);
			// 
			// ProductWizardForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(786, 434);
			this.ControlBox = false;
			this.Controls.Add(this.m_ProductWizard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProductWizardForm";
			this.ShowInTaskbar = false;
			this.Text = "Product Wizard";
			this.Load += new System.EventHandler(this.ProductWizardForm_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events

		private void m_ProductWizard_CancelEvent(object sender, EventArgs e)
		{
			bool bClose = true;

			// The cancel button also serves as the finish button, so its text decides between
			// applying and abandoning.
			if(m_ProductWizard.CancelButton.Text != "Finish") 
			{
				if (m_ProductWizard.DataChanged)
				{
					if (MessageBox.Show("The data has been changed, but wizard has not yet made any changes to your system.\n"
						+ "Are you sure you wish to exit?", "Warning", MessageBoxButtons.YesNo, 
						MessageBoxIcon.Warning) == DialogResult.No)
					{
						bClose = false;
					}
					else
					{
						DialogResult = DialogResult.Cancel;
					}
				}
			}
			else
			{
				// Applying before returning OK means Product later sees the updated WizardData.
				m_ProductWizard.ApplyChanges(m_ProductWizard.WizardData, new int[]{});
				DialogResult = DialogResult.OK;
			}

			if (bClose) Close();
		}
		#endregion

		#region Methods

		private void ProductWizardForm_Load(object sender, System.EventArgs e)
		{
			XmlDocument xmlDocument = new XmlDocument();
			Stream stream = ResourceLoader.GetFileStream("ProductWizardStructure.xml"); 
			// A missing resource leaves an empty document, so Structure is empty and WizardData
			// becomes null.
			if (stream != null) xmlDocument.Load(stream);
			m_ProductWizard.Structure = xmlDocument;

			xmlDocument = new XmlDocument();
			stream = ResourceLoader.GetFileStream("ProductWizardData.xml"); 
			if (stream != null) xmlDocument.Load(stream);
			m_ProductWizard.WizardData = xmlDocument.DocumentElement;
		}

		#endregion

		#region Properties

		public XmlElement Product
		{
			get 
			{
				// The string must equal bool.TrueString ("True") exactly; "true" would not match.
				bool bUnlock = (m_License.GetCustomValue("UnlockOnly") == bool.TrueString);

				XmlElement productNode = (XmlElement)m_ProductWizard.WizardData.SelectSingleNode("Product");

				// The "//" paths search the whole document, not only below productNode.
				XmlElement newProduct = (XmlElement)productNode.SelectSingleNode("//Version");
				XmlElement licenseTypes = (XmlElement)productNode.SelectSingleNode("//LicenseTypes");
				XmlNodeList typeNodes = licenseTypes.SelectNodes("LicenseType");
				foreach(XmlElement node in typeNodes)
				{
					// In unlock-only mode, only types with a Format whose Attribute is UnlockKey
					// are moved under Version; otherwise every type is moved.
					if ((bUnlock && node.SelectSingleNode("Format[@Attribute='UnlockKey']") != null) || (!bUnlock))
					{
						newProduct.AppendChild(node);
						node.SetAttribute("Cylarel.IsNew", bool.TrueString);
					}
				}
				// RemoveChild requires LicenseTypes to be a direct child of Version.
				newProduct.RemoveChild(licenseTypes);

				licenseTypes = (XmlElement)productNode.SelectSingleNode("//Finish");
				// The Finish element is reused through the same variable and removed from its
				// parent wherever it sits.
				licenseTypes.ParentNode.RemoveChild(licenseTypes);
				return productNode;
			}
		}

		#endregion

	}
}
