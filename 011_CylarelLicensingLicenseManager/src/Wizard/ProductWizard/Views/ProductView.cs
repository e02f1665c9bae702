/*
 * A wizard page that edits the Name, Description and Company attributes of the product's XML
 * element. InitiateView copies the attributes into the text boxes while m_bInitializeData is set,
 * so the shared TextChanged handler SettingChanged does not mark the page as changed. Only later
 * edits set m_bDataChanged. ApplyChanges writes the three boxes back and clears that flag, and
 * NextNode hands the wizard the element's first child.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using Cylarel.TreeView;



namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard.Views
{
	public class ProductView : WizardDataViewBase
	{
		private System.Windows.Forms.MaskedTextBox txtName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.MaskedTextBox txtDescription;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.MaskedTextBox txtCompany;
		private System.Windows.Forms.Label label2;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ProductView()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		#region Component Designer generated code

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

		#endregion

        /// <summary>
        /// Sets the View with the default values
        /// </summary>
        /// <param name="axElement"></param>
        /// <param name="aoWizard"></param>
        public override void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh)
		{
            base.InitiateView(axElement, aoWizard, abFromRefresh);
            // On a refresh the boxes keep what the user typed instead of reloading the stored
            // values.
            if (abFromRefresh == false)
            {
                //Compile the value from the configuration data
                m_bInitializeData = true;
                //Data
                this.txtName.Text = mxViewData.GetAttribute("Name");
                // GetAttribute returns an empty string for a missing attribute, so a new product
                // shows blank boxes.
                this.txtDescription.Text = mxViewData.GetAttribute("Description");
                this.txtCompany.Text = mxViewData.GetAttribute("Company");
                // Must be cleared here, or later user edits would never set m_bDataChanged.
                m_bInitializeData = false;
            }
		}

        /// <summary>
        /// Called whenever the control is shown
        /// </summary>
        /// <param name="axElement"></param>
        public override void ShowView(XmlElement axElement, bool abFromRefresh, ViewDirection aeDirection)
        {
            base.ShowView(axElement, abFromRefresh);
            // Moves input to the name box so typing starts there each time the page is shown.
            this.ActiveControl = this.txtName;
            txtName.Focus();
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();
            // SetAttribute creates an attribute that is missing, so all three exist after the
            // first apply, even when empty.
            mxViewData.SetAttribute("Name", txtName.Text);
            mxViewData.SetAttribute("Description", txtDescription.Text);
            mxViewData.SetAttribute("Company", txtCompany.Text);
            // Clearing the flag marks the page as matching its XML until the next edit.
            m_bDataChanged = false;
        }

        /// <summary>
        /// Returns the text to be displayed in the wizard form banner
        /// </summary>
        public override string BannerText
        {
            get
            {
                // Throws if the view is not hosted on a ProductWizardForm. The title text comes
                // from that form's message resources.
                ProductWizardForm oForm = (ProductWizardForm)this.FindForm();
                return oForm.m_rmMessages.GetString("ProductTitle");
            }
        }

        /// <summary>
        /// Set the DataChanged property when a setting change event is fired
        /// </summary>
        private void SettingChanged(object sender, EventArgs e)
        {
            if (!m_bInitializeData)
                m_bDataChanged = true;
        }

        /// <summary>
        /// Returns the first node of the sequence
        /// </summary>
        public override XmlElement NextNode
        {
            // Null when the element has no children. A first child that is not an element, such as
            // a comment, makes the cast throw.
            get { return (XmlElement)mxViewData.FirstChild; }
        }

        /// <summary>
        /// The help file
        /// </summary>
        public override string HelpFile
        {
            get { return MainForm.m_sHelpFile; }
        }

        /// <summary>
        /// All three text boxes share SettingChanged, so an edit in any of them flags the page as
        /// changed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductView));
            this.txtName = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // ProductView
            // 
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.label2);
            this.HelpUrl = "Cylarel.LicenseGenerator.NewProductWizard.htm";
            this.Name = "ProductView";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();

        }
	}
}
