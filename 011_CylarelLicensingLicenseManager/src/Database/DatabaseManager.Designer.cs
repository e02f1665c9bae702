namespace Cylarel.Licensing.LicenseManager.Database
{
    partial class DatabaseManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private MSAccessLicenseManagerDataSet m_dsMSAccess;
        private MSSqlLicenseManagerDataSet m_dsMSSql;
        private MSAccessLicenseManagerDataSetTableAdapters.ProductTableAdapter m_taAccessProduct;
        private MSSqlLicenseManagerDataSetTableAdapters.ProductTableAdapter m_taSqlProduct;
        private MSAccessLicenseManagerDataSetTableAdapters.VersionTableAdapter m_taAccessVersion;
        private MSSqlLicenseManagerDataSetTableAdapters.VersionTableAdapter m_taSqlVersion;
        private MSAccessLicenseManagerDataSetTableAdapters.EMailConfigTableAdapter m_taAccessEMailConfig;
        private MSSqlLicenseManagerDataSetTableAdapters.EMailConfigTableAdapter m_taSqlEMailConfig;
        private MSAccessLicenseManagerDataSetTableAdapters.LicenseTypeTableAdapter m_taAccessLicenseType;
        private MSSqlLicenseManagerDataSetTableAdapters.LicenseTypeTableAdapter m_taSqlLicenseType;
        private MSAccessLicenseManagerDataSetTableAdapters.LicenseFormatTableAdapter m_taAccessLicenseFormat;
        private MSSqlLicenseManagerDataSetTableAdapters.LicenseFormatTableAdapter m_taSqlLicenseFormat;
        private MSAccessLicenseManagerDataSetTableAdapters.CustomValuesTableAdapter m_taAccessCustomValues;
        private MSSqlLicenseManagerDataSetTableAdapters.CustomValuesTableAdapter m_taSqlCustomValues;
        private MSAccessLicenseManagerDataSetTableAdapters.PurchaseTableAdapter m_taAccessPurchase;
        private MSSqlLicenseManagerDataSetTableAdapters.PurchaseTableAdapter m_taSqlPurchase;
        private MSAccessLicenseManagerDataSetTableAdapters.CustomerTableAdapter m_taAccessCustomer;
        private MSSqlLicenseManagerDataSetTableAdapters.CustomerTableAdapter m_taSqlCustomer;
        private MSAccessLicenseManagerDataSetTableAdapters.CountryRegionTableAdapter m_taAccessCountryRegion;
        private MSSqlLicenseManagerDataSetTableAdapters.CountryRegionTableAdapter m_taSqlCountryRegion;
        private MSAccessLicenseManagerDataSetTableAdapters.CountryTableAdapter m_taAccessCountry;
        private MSSqlLicenseManagerDataSetTableAdapters.CountryTableAdapter m_taSqlCountry;
        private MSAccessLicenseManagerDataSetTableAdapters.CustomerViewTableAdapter m_taAccessCustomerView;
        private MSSqlLicenseManagerDataSetTableAdapters.CustomerViewTableAdapter m_taSqlCustomerView;
        private MSAccessLicenseManagerDataSetTableAdapters.PurchaseLicenseViewTableAdapter m_taAccessPurchaseLicenseView;
        private MSSqlLicenseManagerDataSetTableAdapters.PurchaseLicenseViewTableAdapter m_taSqlPurchaseLicenseView;

        private License m_License;
        private string m_sConnectionString;
        private System.Resources.ResourceManager m_rmMessages;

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
            this.m_dsMSAccess = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
            this.m_dsMSSql = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSet();
            this.m_taAccessProduct = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.ProductTableAdapter();
            this.m_taSqlProduct = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.ProductTableAdapter();
            this.m_taAccessVersion = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.VersionTableAdapter();
            this.m_taSqlVersion = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.VersionTableAdapter();
            this.m_taAccessEMailConfig = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.EMailConfigTableAdapter();
            this.m_taSqlEMailConfig = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.EMailConfigTableAdapter();
            this.m_taAccessLicenseType = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.LicenseTypeTableAdapter();
            this.m_taSqlLicenseType = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.LicenseTypeTableAdapter();
            this.m_taAccessLicenseFormat = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.LicenseFormatTableAdapter();
            this.m_taSqlLicenseFormat = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.LicenseFormatTableAdapter();
            this.m_taAccessCustomValues = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.CustomValuesTableAdapter();
            this.m_taSqlCustomValues = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.CustomValuesTableAdapter();
            this.m_taAccessPurchase = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.PurchaseTableAdapter();
            this.m_taSqlPurchase = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.PurchaseTableAdapter();
            this.m_taAccessCustomer = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.CustomerTableAdapter();
            this.m_taSqlCustomer = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.CustomerTableAdapter();
            this.m_taAccessCountryRegion = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.CountryRegionTableAdapter();
            this.m_taSqlCountryRegion = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.CountryRegionTableAdapter();
            this.m_taAccessCountry = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.CountryTableAdapter();
            this.m_taSqlCountry = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.CountryTableAdapter();
            this.m_taAccessCustomerView = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.CustomerViewTableAdapter();
            this.m_taSqlCustomerView = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.CustomerViewTableAdapter();
            this.m_taAccessPurchaseLicenseView = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters.PurchaseLicenseViewTableAdapter();
            this.m_taSqlPurchaseLicenseView = new Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters.PurchaseLicenseViewTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsMSAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsMSSql)).BeginInit();
            // 
            // m_dsMSAccess
            // 
            this.m_dsMSAccess.DataSetName = "MSAccessLicenseManagerDataSet";
            this.m_dsMSAccess.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_dsMSSql
            // 
            this.m_dsMSSql.DataSetName = "MSSqlLicenseManagerDataSet";
            this.m_dsMSSql.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // m_taAccessProduct
            // 
            this.m_taAccessProduct.ClearBeforeFill = true;
            // 
            // m_taSqlProduct
            // 
            this.m_taSqlProduct.ClearBeforeFill = true;
            // 
            // m_taAccessVersion
            // 
            this.m_taAccessVersion.ClearBeforeFill = false;
            // 
            // m_taSqlVersion
            // 
            this.m_taSqlVersion.ClearBeforeFill = false;
            // 
            // m_taAccessEMailConfig
            // 
            this.m_taAccessEMailConfig.ClearBeforeFill = true;
            // 
            // m_taSqlEMailConfig
            // 
            this.m_taSqlEMailConfig.ClearBeforeFill = true;
            // 
            // m_taAccessLicenseType
            // 
            this.m_taAccessLicenseType.ClearBeforeFill = false;
            // 
            // m_taSqlLicenseType
            // 
            this.m_taSqlLicenseType.ClearBeforeFill = false;
            // 
            // m_taAccessLicenseFormat
            // 
            this.m_taAccessLicenseFormat.ClearBeforeFill = false;
            // 
            // m_taSqlLicenseFormat
            // 
            this.m_taSqlLicenseFormat.ClearBeforeFill = false;
            // 
            // m_taAccessCustomValues
            // 
            this.m_taAccessCustomValues.ClearBeforeFill = false;
            // 
            // m_taSqlCustomValues
            // 
            this.m_taSqlCustomValues.ClearBeforeFill = false;
            // 
            // m_taAccessPurchase
            // 
            this.m_taAccessPurchase.ClearBeforeFill = false;
            // 
            // m_taSqlPurchase
            // 
            this.m_taSqlPurchase.ClearBeforeFill = false;
            // 
            // m_taAccessCustomer
            // 
            this.m_taAccessCustomer.ClearBeforeFill = false;
            // 
            // m_taSqlCustomer
            // 
            this.m_taSqlCustomer.ClearBeforeFill = false;
            // 
            // m_taAccessCountryRegion
            // 
            this.m_taAccessCountryRegion.ClearBeforeFill = true;
            // 
            // m_taSqlCountryRegion
            // 
            this.m_taSqlCountryRegion.ClearBeforeFill = true;
            // 
            // m_taAccessCountry
            // 
            this.m_taAccessCountry.ClearBeforeFill = true;
            // 
            // m_taSqlCountry
            // 
            this.m_taSqlCountry.ClearBeforeFill = true;
            // 
            // m_taAccessCustomerView
            // 
            this.m_taAccessCustomerView.ClearBeforeFill = true;
            // 
            // m_taSqlCustomerView
            // 
            this.m_taSqlCustomerView.ClearBeforeFill = true;
            // 
            // m_taAccessPurchaseLicenseView
            // 
            this.m_taAccessPurchaseLicenseView.ClearBeforeFill = false;
            // 
            // m_taSqlPurchaseLicenseView
            // 
            this.m_taSqlPurchaseLicenseView.ClearBeforeFill = false;
            ((System.ComponentModel.ISupportInitialize)(this.m_dsMSAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsMSSql)).EndInit();

        }

        #endregion
    }
}
