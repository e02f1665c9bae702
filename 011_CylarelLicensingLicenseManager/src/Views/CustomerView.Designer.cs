namespace Cylarel.Licensing.LicenseManager.Views
{
    partial class CustomerView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Database.MSAccessLicenseManagerDataSet m_dsDesignTime;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label commentsLabel;
            System.Windows.Forms.Label faxLabel;
            System.Windows.Forms.Label phoneLabel;
            System.Windows.Forms.Label postCodeLabel;
            System.Windows.Forms.Label countryLabel;
            System.Windows.Forms.Label stateLabel;
            System.Windows.Forms.Label cityLabel;
            System.Windows.Forms.Label addressLabel;
            System.Windows.Forms.Label companyLabel;
            System.Windows.Forms.Label lastNameLabel;
            System.Windows.Forms.Label firstNameLabel;
            System.Windows.Forms.Label salutationLabel;
            System.Windows.Forms.Label eMailLabel;
            System.Windows.Forms.Label nameLabel;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label9;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerView));
            this.m_dsDesignTime = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
            this.m_bsState = new System.Windows.Forms.BindingSource(this.components);
            this.m_bsCountry = new System.Windows.Forms.BindingSource(this.components);
            this.txtComments = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtSalutation = new System.Windows.Forms.TextBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbDeleteCustomer = new System.Windows.Forms.ToolStripButton();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.containerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmiDeleteCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.lblCustomerID = new System.Windows.Forms.Label();
            commentsLabel = new System.Windows.Forms.Label();
            faxLabel = new System.Windows.Forms.Label();
            phoneLabel = new System.Windows.Forms.Label();
            postCodeLabel = new System.Windows.Forms.Label();
            countryLabel = new System.Windows.Forms.Label();
            stateLabel = new System.Windows.Forms.Label();
            cityLabel = new System.Windows.Forms.Label();
            addressLabel = new System.Windows.Forms.Label();
            companyLabel = new System.Windows.Forms.Label();
            lastNameLabel = new System.Windows.Forms.Label();
            firstNameLabel = new System.Windows.Forms.Label();
            salutationLabel = new System.Windows.Forms.Label();
            eMailLabel = new System.Windows.Forms.Label();
            nameLabel = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsState)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).BeginInit();
            this.tsMain.SuspendLayout();
            this.msMain.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BindingSource
            // 
            this.m_BindingSource.DataMember = "CustomerView";
            this.m_BindingSource.DataSource = this.m_dsDesignTime;
            // 
            // commentsLabel
            // 
            resources.ApplyResources(commentsLabel, "commentsLabel");
            commentsLabel.Name = "commentsLabel";
            // 
            // faxLabel
            // 
            resources.ApplyResources(faxLabel, "faxLabel");
            faxLabel.Name = "faxLabel";
            // 
            // phoneLabel
            // 
            resources.ApplyResources(phoneLabel, "phoneLabel");
            phoneLabel.Name = "phoneLabel";
            // 
            // postCodeLabel
            // 
            resources.ApplyResources(postCodeLabel, "postCodeLabel");
            postCodeLabel.Name = "postCodeLabel";
            // 
            // countryLabel
            // 
            resources.ApplyResources(countryLabel, "countryLabel");
            countryLabel.Name = "countryLabel";
            // 
            // stateLabel
            // 
            resources.ApplyResources(stateLabel, "stateLabel");
            stateLabel.Name = "stateLabel";
            // 
            // cityLabel
            // 
            resources.ApplyResources(cityLabel, "cityLabel");
            cityLabel.Name = "cityLabel";
            // 
            // addressLabel
            // 
            resources.ApplyResources(addressLabel, "addressLabel");
            addressLabel.Name = "addressLabel";
            // 
            // companyLabel
            // 
            resources.ApplyResources(companyLabel, "companyLabel");
            companyLabel.Name = "companyLabel";
            // 
            // lastNameLabel
            // 
            resources.ApplyResources(lastNameLabel, "lastNameLabel");
            lastNameLabel.Name = "lastNameLabel";
            // 
            // firstNameLabel
            // 
            resources.ApplyResources(firstNameLabel, "firstNameLabel");
            firstNameLabel.Name = "firstNameLabel";
            // 
            // salutationLabel
            // 
            resources.ApplyResources(salutationLabel, "salutationLabel");
            salutationLabel.Name = "salutationLabel";
            // 
            // eMailLabel
            // 
            resources.ApplyResources(eMailLabel, "eMailLabel");
            eMailLabel.Name = "eMailLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // m_dsDesignTime
            // 
            this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
            this.m_dsDesignTime.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_bsState
            // 
            this.m_bsState.DataMember = "CountryCountryRegion";
            this.m_bsState.DataSource = this.m_bsCountry;
            // 
            // m_bsCountry
            // 
            this.m_bsCountry.DataMember = "Country";
            this.m_bsCountry.DataSource = this.m_dsDesignTime;
            // 
            // txtComments
            // 
            resources.ApplyResources(this.txtComments, "txtComments");
            this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Comments", true));
            this.txtComments.Name = "txtComments";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Fax", true));
            this.txtFax.Name = "txtFax";
            // 
            // txtPhone
            // 
            this.txtPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Phone", true));
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtPostCode
            // 
            resources.ApplyResources(this.txtPostCode, "txtPostCode");
            this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "PostCode", true));
            this.txtPostCode.Name = "txtPostCode";
            // 
            // cbCountry
            // 
            this.cbCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_BindingSource, "Country", true));
            this.cbCountry.DataSource = this.m_bsCountry;
            this.cbCountry.DisplayMember = "ShortName";
            this.cbCountry.FormattingEnabled = true;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.ValueMember = "CountryID";
            // 
            // cbState
            // 
            this.cbState.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_BindingSource, "State", true));
            this.cbState.DataSource = this.m_bsState;
            this.cbState.DisplayMember = "ShortName";
            this.cbState.FormattingEnabled = true;
            resources.ApplyResources(this.cbState, "cbState");
            this.cbState.Name = "cbState";
            this.cbState.ValueMember = "StateID";
            // 
            // txtCity
            // 
            this.txtCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "City", true));
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Address", true));
            this.txtAddress.Name = "txtAddress";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Company", true));
            this.txtCompany.Name = "txtCompany";
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "LastName", true));
            this.txtLastName.Name = "txtLastName";
            // 
            // txtFirstName
            // 
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "FirstName", true));
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // txtSalutation
            // 
            this.txtSalutation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Salutation", true));
            resources.ApplyResources(this.txtSalutation, "txtSalutation");
            this.txtSalutation.Name = "txtSalutation";
            // 
            // txtEMail
            // 
            resources.ApplyResources(this.txtEMail, "txtEMail");
            this.txtEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "EMail", true));
            this.txtEMail.Name = "txtEMail";
            // 
            // txtName
            // 
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Name", true));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // tsMain
            // 
            this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteCustomer});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsbDeleteCustomer
            // 
            this.tsbDeleteCustomer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteCustomer.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
            resources.ApplyResources(this.tsbDeleteCustomer, "tsbDeleteCustomer");
            this.tsbDeleteCustomer.Name = "tsbDeleteCustomer";
            this.tsbDeleteCustomer.Click += new System.EventHandler(this.tsmiDeleteCustomer_Click);
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.containerToolStripMenuItem});
            resources.ApplyResources(this.msMain, "msMain");
            this.msMain.Name = "msMain";
            // 
            // containerToolStripMenuItem
            // 
            this.containerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeleteCustomer});
            this.containerToolStripMenuItem.Name = "containerToolStripMenuItem";
            resources.ApplyResources(this.containerToolStripMenuItem, "containerToolStripMenuItem");
            // 
            // tsmiDeleteCustomer
            // 
            this.tsmiDeleteCustomer.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
            this.tsmiDeleteCustomer.Name = "tsmiDeleteCustomer";
            resources.ApplyResources(this.tsmiDeleteCustomer, "tsmiDeleteCustomer");
            this.tsmiDeleteCustomer.Click += new System.EventHandler(this.tsmiDeleteCustomer_Click);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiDeleteCustomer});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            // 
            // tscmiDeleteCustomer
            // 
            this.tscmiDeleteCustomer.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
            this.tscmiDeleteCustomer.Name = "tscmiDeleteCustomer";
            resources.ApplyResources(this.tscmiDeleteCustomer, "tscmiDeleteCustomer");
            this.tscmiDeleteCustomer.Click += new System.EventHandler(this.tsmiDeleteCustomer_Click);
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Address2", true));
            this.txtAddress2.Name = "txtAddress2";
            // 
            // lblCustomerID
            // 
            resources.ApplyResources(this.lblCustomerID, "lblCustomerID");
            this.lblCustomerID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "CustomerID", true));
            this.lblCustomerID.Name = "lblCustomerID";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // CustomerView
            // 
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.lblCustomerID);
            this.Controls.Add(label9);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.msMain);
            this.Controls.Add(label1);
            this.Controls.Add(addressLabel);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(companyLabel);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(commentsLabel);
            this.Controls.Add(faxLabel);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(phoneLabel);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(stateLabel);
            this.Controls.Add(postCodeLabel);
            this.Controls.Add(countryLabel);
            this.Controls.Add(this.cbCountry);
            this.Controls.Add(lastNameLabel);
            this.Controls.Add(this.cbState);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(cityLabel);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(firstNameLabel);
            this.Controls.Add(salutationLabel);
            this.Controls.Add(this.txtSalutation);
            this.Controls.Add(eMailLabel);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.txtName);
            this.FormMenuStrip = this.msMain;
            this.FormToolStrip = this.tsMain;
            this.HelpUrl = "Cylarel.LicenseGenerator.Customers.CustomerView.htm";
            this.Name = "CustomerView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsState)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.BindingSource m_bsState;
        private System.Windows.Forms.BindingSource m_bsCountry;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtSalutation;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbDeleteCustomer;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem containerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteCustomer;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tscmiDeleteCustomer;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.Label lblCustomerID;
    }
}
