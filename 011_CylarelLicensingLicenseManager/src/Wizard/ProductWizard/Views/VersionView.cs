/*
 * Edits a product version (four number parts, description and default file name) held as
 * attributes on the view's XML element, mxViewData. InitiateView fills the controls once, with
 * m_bInitializeData set so the change events it raises do not count as edits. SettingChanged marks
 * the data dirty on later user edits. ApplyChanges writes the controls back. While the checkbox is
 * ticked, which is the default, it also creates RSA key pairs, signs a SHA-1 hash of the product
 * name, version and company, and stores the signature, the key columns and a generated RC2 key as
 * attributes.
 */
using System;
using System.Windows.Forms;
using Cylarel.TreeView;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Database;
using System.Security.Cryptography;
using System.Data;

namespace Cylarel.Licensing.LicenseManager.Wizard.ProductWizard.Views
{
    /// <summary>
    /// Summary description for VersionView.
    /// </summary>
    public class VersionView : WizardDataViewBase
    {
        /// <summary>
        /// Holds designer components, if any; Dispose releases them only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Controls
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown nudMajor;
        private System.Windows.Forms.NumericUpDown nudMinor;
        private System.Windows.Forms.TextBox txtDefaultFileName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudRevision;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nudBuild;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox chkGenerateCrypto;
        #endregion

        #region Constructor / Dispose
        /// <summary>
        /// Default constructor
        /// </summary>
        public VersionView()
        {
            InitializeComponent();
        }
        #endregion

        #region IView Members

        /// <summary>
        /// Initializes the viewelement with nodedata, and wizard reference.
        /// Called when data from first init, regardles of whenver the view will be shown or not.
        /// </summary>
        /// <param name="axElement">This views xml element (the contents of the parent xmlelement ViewElement)</param>
        /// <param name="aoWizard">A reference to the XmlWizard, for instance for navigation.</param>
        /// <param name="abFromRefresh">This view is hidden, and referenced from previous.</param>
        public override void InitiateView(XmlElement axElement, XmlWizard aoWizard, bool abFromRefresh)
        {
            base.InitiateView(axElement, aoWizard, abFromRefresh);

            // A refresh skips loading, so values the user has already entered in the controls are
            // kept.
            if (!abFromRefresh)
            {
                // Assigning control values fires ValueChanged and TextChanged, which reach
                // SettingChanged; this flag stops those programmatic changes from setting
                // m_bDataChanged.
                m_bInitializeData = true;

                // Assigning a NumericUpDown Value outside its Minimum..Maximum range throws
                // ArgumentOutOfRangeException, so each stored part must fit the range the designer
                // resources set.
                nudMajor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0);
                nudMinor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0);
                nudBuild.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0);
                nudRevision.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0);

                txtDescription.Text = mxViewData.GetAttribute("Description");
                txtDefaultFileName.Text = mxViewData.GetAttribute("DefaultFileName");

                // Cleared here so that edits made from now on mark the data as changed.
                m_bInitializeData = false;
            }
        }

        /// <summary>
        /// The scripter has finished loading data and is about to show the view.
        /// </summary>
        /// <param name="axElement">This views xml element (the contents of the parent xmlelement ViewElement)</param>
        /// <param name="abFromRefresh">This view is hidden, and referenced from previous.</param>
        /// <param name="aeDirection">Which way did the wizard flow (forward or backward)</param>
        public override void ShowView(XmlElement axElement, bool abFromRefresh, ViewDirection aeDirection)
        {
            // The direction argument is not passed on; focus always starts on the major number.
            base.ShowView(axElement, abFromRefresh);
            nudMajor.Focus();
        }


        /// <summary>
        /// Apply changes to the xml-document. Updates the attributes of the element(s).
        /// </summary>
        public override void ApplyChanges()
        {
            base.ApplyChanges();

            // The version parts must be written before the signing below, because VersionHash
            // reads them from mxViewData, not from the controls.
            mxViewData.SetAttribute("Major", nudMajor.Value.ToString());
            mxViewData.SetAttribute("Minor", nudMinor.Value.ToString());
            mxViewData.SetAttribute("Build", nudBuild.Value.ToString());
            mxViewData.SetAttribute("Revision", nudRevision.Value.ToString());

            mxViewData.SetAttribute("Description", txtDescription.Text);
            mxViewData.SetAttribute("DefaultFileName", txtDefaultFileName.Text);
            // Every call with the box ticked makes new keys and a new signature, replacing any
            // written by an earlier call.
            if (chkGenerateCrypto.Checked)
            {
                try
                {
                    RSACryptoServiceProvider RSA = new RSACryptoServiceProvider();
                    // The table is used only to get a typed row whose columns receive key
                    // parameters; the row is never added to the table.
                    MSAccessLicenseManagerDataSet.VersionDataTable itmp = new MSAccessLicenseManagerDataSet.VersionDataTable();

                    MSAccessLicenseManagerDataSet.VersionRow row = itmp.NewVersionRow();

                    //Store both private and public key
                    CryptoHelper.LoadRSAFromString(row, RSA.ToXmlString(true),"XML_");

                    //Sign <Product/> hash with private key
                    byte[] signature = RSA.SignHash(VersionHash, CryptoConfig.MapNameToOID("SHA1"));

                    //Store product signature
                    mxViewData.SetAttribute("Signature", System.Convert.ToBase64String(signature));

                    // The signature above comes from the first key pair. This is a separate new
                    // pair, loaded into the same row with an empty prefix instead of "XML_".
                    RSA = new RSACryptoServiceProvider();
                    CryptoHelper.LoadRSAFromString(row, RSA.ToXmlString(true), "");
                    
                    //store RSA key columns.
                    foreach (DataColumn cn in itmp.Columns)
                    {
                        // Only columns whose name contains "RSA_" are copied, each into an
                        // attribute of the same name; a DBNull value becomes an empty string.
                        if (cn.ColumnName.Contains("RSA_"))
                            mxViewData.SetAttribute(cn.ColumnName, row[cn].ToString());
                    }

                    //generate - not save - crypo's
                    mxViewData.SetAttribute("RC2_Key",CryptoHelper.GenerateCryptoKey(1));
                }
                catch (CryptographicException exc)
                {
                    // After a crypto failure the error is only shown. Attributes written before
                    // the exception, such as Signature, remain, and the method still finishes.
                    ProductWizardForm owner = (ProductWizardForm)this.FindForm();
                    // The resource string is used as a format pattern, with the exception message
                    // as argument {0}.
                    string sMessage = string.Format(owner.m_rmMessages.GetString("CryptoParametersException"), exc.Message);
                    MessageBox.Show(sMessage, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Cleared on every path, including after a crypto failure.
            m_bDataChanged = false;
        }

        /// <summary>
        /// Get the viewelements view-banner text.
        /// </summary>
        public override string BannerText
        {
            get
            {
                // Requires the view to be hosted on a ProductWizardForm; the title comes from that
                // form's message resources.
                ProductWizardForm owner = (ProductWizardForm)this.FindForm();
                return owner.m_rmMessages.GetString("VersionTitle");
            }
        }

        #region Events and handlers
        /// <summary>
        /// Shared by all edit controls. The numeric fields also route Leave here, so merely leaving
        /// one marks the data changed.
        /// </summary>
        private void SettingChanged(object sender, EventArgs e)
        {
            if (!m_bInitializeData)
            {
                m_bDataChanged = true;
            }
        }

        private void VersionView_HelpRequested(object sender, HelpEventArgs hlpevent)
        {

        }
        private byte[] VersionHash
        {
            get
            {
                System.Security.Cryptography.SHA1Managed sha1 = new SHA1Managed();
                string signed = "{0}, Ver. {1}.{2}.{3}.{4} (C) {5}";

                signed = string.Format(signed, BackNode.GetAttribute("Name"),mxViewData.GetAttribute("Major"), mxViewData.GetAttribute("Minor"), mxViewData.GetAttribute("Build"), mxViewData.GetAttribute("Revision"), BackNode.GetAttribute("Company"));

                byte[] hashedData = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(signed));
                return hashedData;
            }
        }
        #endregion

        /// <summary>
        /// If present, get store for a different xml-node than the next in sequence.
        /// </summary>
        public override XmlElement NextNode
        {
            get
            {
                // Navigation continues with the element's first child; this is null when the
                // element has no children.
                return (XmlElement)mxViewData.FirstChild;
            }
        }
        #endregion

        #region Info 
        /// <summary>
        /// Indicates if this view contains a help-file. <see cref="HelpUrl"/>
        /// </summary>
        public override string HelpFile
        {
            get
            {
                // The help file is shared app-wide; HelpUrl, set in InitializeComponent, picks the
                // topic within it.
                return MainForm.m_sHelpFile;
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VersionView));
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.nudMajor = new System.Windows.Forms.NumericUpDown();
            this.nudMinor = new System.Windows.Forms.NumericUpDown();
            this.txtDefaultFileName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudRevision = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.nudBuild = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkGenerateCrypto = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudMajor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRevision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBuild)).BeginInit();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // nudMajor
            // 
            resources.ApplyResources(this.nudMajor, "nudMajor");
            this.nudMajor.Name = "nudMajor";
            this.nudMajor.ValueChanged += new System.EventHandler(this.SettingChanged);
            this.nudMajor.Leave += new System.EventHandler(this.SettingChanged);
            // 
            // nudMinor
            // 
            resources.ApplyResources(this.nudMinor, "nudMinor");
            this.nudMinor.Name = "nudMinor";
            this.nudMinor.ValueChanged += new System.EventHandler(this.SettingChanged);
            this.nudMinor.Leave += new System.EventHandler(this.SettingChanged);
            // 
            // txtDefaultFileName
            // 
            resources.ApplyResources(this.txtDefaultFileName, "txtDefaultFileName");
            this.txtDefaultFileName.Name = "txtDefaultFileName";
            this.txtDefaultFileName.TextChanged += new System.EventHandler(this.SettingChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // nudRevision
            // 
            resources.ApplyResources(this.nudRevision, "nudRevision");
            this.nudRevision.Name = "nudRevision";
            this.nudRevision.ValueChanged += new System.EventHandler(this.SettingChanged);
            this.nudRevision.Leave += new System.EventHandler(this.SettingChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // nudBuild
            // 
            resources.ApplyResources(this.nudBuild, "nudBuild");
            this.nudBuild.Name = "nudBuild";
            this.nudBuild.ValueChanged += new System.EventHandler(this.SettingChanged);
            this.nudBuild.Leave += new System.EventHandler(this.SettingChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // chkGenerateCrypto
            // 
            resources.ApplyResources(this.chkGenerateCrypto, "chkGenerateCrypto");
            this.chkGenerateCrypto.Checked = true;
            this.chkGenerateCrypto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkGenerateCrypto.Name = "chkGenerateCrypto";
            this.chkGenerateCrypto.UseVisualStyleBackColor = true;
            this.chkGenerateCrypto.CheckedChanged += new System.EventHandler(this.SettingChanged);
            // 
            // VersionView
            // 
            this.Controls.Add(this.chkGenerateCrypto);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.nudMajor);
            this.Controls.Add(this.nudMinor);
            this.Controls.Add(this.txtDefaultFileName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.nudRevision);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.nudBuild);
            this.Controls.Add(this.label4);
            this.HelpUrl = "Cylarel.LicenseGenerator.NewProductWizard.htm";
            this.Name = "VersionView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.nudMajor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRevision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBuild)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
