namespace Cylarel.Licensing.LicenseManager.Views
{
    partial class CustomerListView
    {
        private global::System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Cylarel.Licensing.LicenseManager.Views.CustomerListView));
            this.m_dsDesignTime = new global::Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
            this.label1 = new global::System.Windows.Forms.Label();
            this.label2 = new global::System.Windows.Forms.Label();
            this.nudTop = new global::System.Windows.Forms.NumericUpDown();
            this.txtComments = new global::System.Windows.Forms.TextBox();
            this.txtFax = new global::System.Windows.Forms.TextBox();
            this.txtPhone = new global::System.Windows.Forms.TextBox();
            this.txtPostCode = new global::System.Windows.Forms.TextBox();
            this.cbCountry = new global::System.Windows.Forms.ComboBox();
            this.m_bsCountry = new global::System.Windows.Forms.BindingSource(this.components);
            this.cbState = new global::System.Windows.Forms.ComboBox();
            this.m_bsState = new global::System.Windows.Forms.BindingSource(this.components);
            this.txtCity = new global::System.Windows.Forms.TextBox();
            this.txtAddress = new global::System.Windows.Forms.TextBox();
            this.txtCompany = new global::System.Windows.Forms.TextBox();
            this.txtLastName = new global::System.Windows.Forms.TextBox();
            this.txtFirstName = new global::System.Windows.Forms.TextBox();
            this.txtSalutation = new global::System.Windows.Forms.TextBox();
            this.txtEMail = new global::System.Windows.Forms.TextBox();
            this.txtName = new global::System.Windows.Forms.TextBox();
            global::System.Windows.Forms.Label commentsLabel;
            global::System.Windows.Forms.Label faxLabel;
            global::System.Windows.Forms.Label phoneLabel;
            global::System.Windows.Forms.Label postCodeLabel;
            global::System.Windows.Forms.Label countryLabel;
            global::System.Windows.Forms.Label stateLabel;
            global::System.Windows.Forms.Label cityLabel;
            global::System.Windows.Forms.Label addressLabel;
            global::System.Windows.Forms.Label companyLabel;
            global::System.Windows.Forms.Label lastNameLabel;
            global::System.Windows.Forms.Label firstNameLabel;
            global::System.Windows.Forms.Label salutationLabel;
            global::System.Windows.Forms.Label eMailLabel;
            global::System.Windows.Forms.Label nameLabel;
            this.cmdClearCountry = new global::System.Windows.Forms.Button();
            this.cmdClearState = new global::System.Windows.Forms.Button();
            this.label3 = new global::System.Windows.Forms.Label();
            this.cbProduct = new global::System.Windows.Forms.ComboBox();
            this.m_bsProduct = new global::System.Windows.Forms.BindingSource(this.components);
            this.cmdClearProduct = new global::System.Windows.Forms.Button();
            this.nudMajor = new global::System.Windows.Forms.NumericUpDown();
            this.nudMinor = new global::System.Windows.Forms.NumericUpDown();
            this.label4 = new global::System.Windows.Forms.Label();
            this.label5 = new global::System.Windows.Forms.Label();
            this.nudRevision = new global::System.Windows.Forms.NumericUpDown();
            this.label6 = new global::System.Windows.Forms.Label();
            this.nudBuild = new global::System.Windows.Forms.NumericUpDown();
            this.label7 = new global::System.Windows.Forms.Label();
            this.tsMain = new global::System.Windows.Forms.ToolStrip();
            this.tsbCustomerSearch = new global::System.Windows.Forms.ToolStripButton();
            this.tsbClearAll = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.tsbSendNotification = new global::System.Windows.Forms.ToolStripButton();
            this.label8 = new global::System.Windows.Forms.Label();
            this.label9 = new global::System.Windows.Forms.Label();
            this.label10 = new global::System.Windows.Forms.Label();
            this.nudCustomerID = new global::System.Windows.Forms.NumericUpDown();
            this.nudPurchaseID = new global::System.Windows.Forms.NumericUpDown();
            this.txtUnlockKey = new global::System.Windows.Forms.TextBox();
            this.label11 = new global::System.Windows.Forms.Label();
            this.txtOrderBy = new global::System.Windows.Forms.TextBox();
            commentsLabel = new global::System.Windows.Forms.Label();
            faxLabel = new global::System.Windows.Forms.Label();
            phoneLabel = new global::System.Windows.Forms.Label();
            postCodeLabel = new global::System.Windows.Forms.Label();
            countryLabel = new global::System.Windows.Forms.Label();
            stateLabel = new global::System.Windows.Forms.Label();
            cityLabel = new global::System.Windows.Forms.Label();
            addressLabel = new global::System.Windows.Forms.Label();
            companyLabel = new global::System.Windows.Forms.Label();
            lastNameLabel = new global::System.Windows.Forms.Label();
            firstNameLabel = new global::System.Windows.Forms.Label();
            salutationLabel = new global::System.Windows.Forms.Label();
            eMailLabel = new global::System.Windows.Forms.Label();
            nameLabel = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudTop)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsState)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsProduct)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudMajor)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudMinor)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudRevision)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudBuild)).BeginInit();
            this.tsMain.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudCustomerID)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudPurchaseID)).BeginInit();
            this.SuspendLayout();
            // 
            // m_BindingSource
            // 
            this.m_BindingSource.DataMember = "CustomerList";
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
            // m_dsDesignTime
            // 
            this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
            this.m_dsDesignTime.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nudTop
            // 
            this.nudTop.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.nudTop, "nudTop");
            this.nudTop.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.nudTop.Name = "nudTop";
            this.nudTop.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // txtComments
            // 
            resources.ApplyResources(this.txtComments, "txtComments");
            this.txtComments.Name = "txtComments";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            // 
            // txtPhone
            // 
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtPostCode
            // 
            resources.ApplyResources(this.txtPostCode, "txtPostCode");
            this.txtPostCode.Name = "txtPostCode";
            // 
            // cbCountry
            // 
            this.cbCountry.DataSource = this.m_bsCountry;
            this.cbCountry.DisplayMember = "ShortName";
            this.cbCountry.FormattingEnabled = true;
            resources.ApplyResources(this.cbCountry, "cbCountry");
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.ValueMember = "CountryID";
            // 
            // m_bsCountry
            // 
            this.m_bsCountry.DataMember = "Country";
            this.m_bsCountry.DataSource = this.m_dsDesignTime;
            // 
            // cbState
            // 
            this.cbState.DataSource = this.m_bsState;
            this.cbState.DisplayMember = "ShortName";
            this.cbState.FormattingEnabled = true;
            resources.ApplyResources(this.cbState, "cbState");
            this.cbState.Name = "cbState";
            this.cbState.ValueMember = "StateID";
            // 
            // m_bsState
            // 
            this.m_bsState.DataMember = "CountryCountryRegion";
            this.m_bsState.DataSource = this.m_bsCountry;
            // 
            // txtCity
            // 
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.Name = "txtCompany";
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.Name = "txtLastName";
            // 
            // txtFirstName
            // 
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // txtSalutation
            // 
            resources.ApplyResources(this.txtSalutation, "txtSalutation");
            this.txtSalutation.Name = "txtSalutation";
            // 
            // txtEMail
            // 
            resources.ApplyResources(this.txtEMail, "txtEMail");
            this.txtEMail.Name = "txtEMail";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            // 
            // cmdClearCountry
            // 
            resources.ApplyResources(this.cmdClearCountry, "cmdClearCountry");
            this.cmdClearCountry.Name = "cmdClearCountry";
            this.cmdClearCountry.UseVisualStyleBackColor = true;
            this.cmdClearCountry.Click += new global::System.EventHandler(this.cmdClearCountry_Click);
            // 
            // cmdClearState
            // 
            resources.ApplyResources(this.cmdClearState, "cmdClearState");
            this.cmdClearState.Name = "cmdClearState";
            this.cmdClearState.UseVisualStyleBackColor = true;
            this.cmdClearState.Click += new global::System.EventHandler(this.cmdClearState_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbProduct
            // 
            this.cbProduct.DataSource = this.m_bsProduct;
            this.cbProduct.DisplayMember = "Name";
            this.cbProduct.FormattingEnabled = true;
            resources.ApplyResources(this.cbProduct, "cbProduct");
            this.cbProduct.Name = "cbProduct";
            this.cbProduct.ValueMember = "ProductID";
            // 
            // m_bsProduct
            // 
            this.m_bsProduct.DataMember = "Product";
            this.m_bsProduct.DataSource = this.m_dsDesignTime;
            // 
            // cmdClearProduct
            // 
            resources.ApplyResources(this.cmdClearProduct, "cmdClearProduct");
            this.cmdClearProduct.Name = "cmdClearProduct";
            this.cmdClearProduct.UseVisualStyleBackColor = true;
            this.cmdClearProduct.Click += new global::System.EventHandler(this.cmdClearProduct_Click);
            // 
            // nudMajor
            // 
            resources.ApplyResources(this.nudMajor, "nudMajor");
            this.nudMajor.Name = "nudMajor";
            // 
            // nudMinor
            // 
            resources.ApplyResources(this.nudMinor, "nudMinor");
            this.nudMinor.Name = "nudMinor";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nudRevision
            // 
            resources.ApplyResources(this.nudRevision, "nudRevision");
            this.nudRevision.Name = "nudRevision";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // nudBuild
            // 
            resources.ApplyResources(this.nudBuild, "nudBuild");
            this.nudBuild.Name = "nudBuild";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tsMain
            // 
            this.tsMain.ImageScalingSize = new global::System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tsbCustomerSearch,
            this.tsbClearAll,
            this.toolStripSeparator1,
            this.tsbSendNotification});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsbCustomerSearch
            // 
            this.tsbCustomerSearch.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCustomerSearch.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.CustomerSearch;
            resources.ApplyResources(this.tsbCustomerSearch, "tsbCustomerSearch");
            this.tsbCustomerSearch.Name = "tsbCustomerSearch";
            this.tsbCustomerSearch.Click += new global::System.EventHandler(this.tsbCustomerSearch_Click);
            // 
            // tsbClearAll
            // 
            this.tsbClearAll.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClearAll.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.ClearCondition;
            resources.ApplyResources(this.tsbClearAll, "tsbClearAll");
            this.tsbClearAll.Name = "tsbClearAll";
            this.tsbClearAll.Click += new global::System.EventHandler(this.tsbClearAll_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbSendNotification
            // 
            this.tsbSendNotification.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSendNotification.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.SendLetter;
            resources.ApplyResources(this.tsbSendNotification, "tsbSendNotification");
            this.tsbSendNotification.Name = "tsbSendNotification";
            this.tsbSendNotification.Click += new global::System.EventHandler(this.tsbSendNotification_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // nudCustomerID
            // 
            resources.ApplyResources(this.nudCustomerID, "nudCustomerID");
            this.nudCustomerID.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.nudCustomerID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudCustomerID.Name = "nudCustomerID";
            this.nudCustomerID.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // nudPurchaseID
            // 
            resources.ApplyResources(this.nudPurchaseID, "nudPurchaseID");
            this.nudPurchaseID.Maximum = new decimal(new int[] {
            2000000,
            0,
            0,
            0});
            this.nudPurchaseID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.nudPurchaseID.Name = "nudPurchaseID";
            this.nudPurchaseID.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            // 
            // txtUnlockKey
            // 
            resources.ApplyResources(this.txtUnlockKey, "txtUnlockKey");
            this.txtUnlockKey.Name = "txtUnlockKey";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // txtOrderBy
            // 
            resources.ApplyResources(this.txtOrderBy, "txtOrderBy");
            this.txtOrderBy.Name = "txtOrderBy";
            // 
            // CustomerListView
            // 
            this.Controls.Add(this.txtOrderBy);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtUnlockKey);
            this.Controls.Add(this.nudPurchaseID);
            this.Controls.Add(this.nudCustomerID);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tsMain);
            this.Controls.Add(this.nudMajor);
            this.Controls.Add(this.nudMinor);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudRevision);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudBuild);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmdClearProduct);
            this.Controls.Add(this.cbProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdClearState);
            this.Controls.Add(this.cmdClearCountry);
            this.Controls.Add(commentsLabel);
            this.Controls.Add(this.txtComments);
            this.Controls.Add(faxLabel);
            this.Controls.Add(this.txtFax);
            this.Controls.Add(phoneLabel);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(postCodeLabel);
            this.Controls.Add(this.txtPostCode);
            this.Controls.Add(countryLabel);
            this.Controls.Add(this.cbCountry);
            this.Controls.Add(stateLabel);
            this.Controls.Add(this.cbState);
            this.Controls.Add(cityLabel);
            this.Controls.Add(this.txtCity);
            this.Controls.Add(addressLabel);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(companyLabel);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(lastNameLabel);
            this.Controls.Add(this.txtLastName);
            this.Controls.Add(firstNameLabel);
            this.Controls.Add(this.txtFirstName);
            this.Controls.Add(salutationLabel);
            this.Controls.Add(this.txtSalutation);
            this.Controls.Add(eMailLabel);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(nameLabel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.nudTop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormToolStrip = this.tsMain;
            this.HelpUrl = @"Cylarel.LicenseGenerator.Customers.CustomerListView.htm";
            this.Name = "CustomerListView";
            resources.ApplyResources(this, "$this");
            ((global::System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudTop)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsState)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.m_bsProduct)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudMajor)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudMinor)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudRevision)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudBuild)).EndInit();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudCustomerID)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.nudPurchaseID)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private global::Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet m_dsDesignTime;
        private global::System.Windows.Forms.Label label1;
        private global::System.Windows.Forms.Label label2;
        private global::System.Windows.Forms.NumericUpDown nudTop;
        private global::System.Windows.Forms.TextBox txtComments;
        private global::System.Windows.Forms.TextBox txtFax;
        private global::System.Windows.Forms.TextBox txtPhone;
        private global::System.Windows.Forms.TextBox txtPostCode;
        private global::System.Windows.Forms.ComboBox cbCountry;
        private global::System.Windows.Forms.ComboBox cbState;
        private global::System.Windows.Forms.TextBox txtCity;
        private global::System.Windows.Forms.TextBox txtAddress;
        private global::System.Windows.Forms.TextBox txtCompany;
        private global::System.Windows.Forms.TextBox txtLastName;
        private global::System.Windows.Forms.TextBox txtFirstName;
        private global::System.Windows.Forms.TextBox txtSalutation;
        private global::System.Windows.Forms.TextBox txtEMail;
        private global::System.Windows.Forms.TextBox txtName;
        private global::System.Windows.Forms.Button cmdClearCountry;
        private global::System.Windows.Forms.Button cmdClearState;
        private global::System.Windows.Forms.Label label3;
        private global::System.Windows.Forms.ComboBox cbProduct;
        private global::System.Windows.Forms.Button cmdClearProduct;
        private global::System.Windows.Forms.NumericUpDown nudMajor;
        private global::System.Windows.Forms.NumericUpDown nudMinor;
        private global::System.Windows.Forms.Label label4;
        private global::System.Windows.Forms.Label label5;
        private global::System.Windows.Forms.NumericUpDown nudRevision;
        private global::System.Windows.Forms.Label label6;
        private global::System.Windows.Forms.NumericUpDown nudBuild;
        private global::System.Windows.Forms.Label label7;
        private global::System.Windows.Forms.BindingSource m_bsCountry;
        private global::System.Windows.Forms.BindingSource m_bsState;
        private global::System.Windows.Forms.BindingSource m_bsProduct;
        private global::System.Windows.Forms.ToolStrip tsMain;
        private global::System.Windows.Forms.ToolStripButton tsbCustomerSearch;
        private global::System.Windows.Forms.ToolStripButton tsbClearAll;
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private global::System.Windows.Forms.ToolStripButton tsbSendNotification;
        private global::System.Windows.Forms.Label label8;
        private global::System.Windows.Forms.Label label9;
        private global::System.Windows.Forms.Label label10;
        private global::System.Windows.Forms.NumericUpDown nudCustomerID;
        private global::System.Windows.Forms.NumericUpDown nudPurchaseID;
        private global::System.Windows.Forms.TextBox txtUnlockKey;
        private global::System.Windows.Forms.Label label11;
        private global::System.Windows.Forms.TextBox txtOrderBy;

    }
}
