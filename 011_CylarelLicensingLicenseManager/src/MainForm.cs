/*
 * Main window of the license manager. The constructor validates the application's own license
 * through the component-model LicenseManager, and wires one DatabaseManager into the three
 * DbTreeViewer tabs (products, customers, e-mail configuration) and into static fields of
 * ManagerBaseView. Load then gates startup on that license before it loads each tree's XML
 * structure and its data. Menu and toolbar handlers add products by hand or through the wizard,
 * save through ApplyChanges, and open settings, the activation service and help; FormClosing
 * offers to save when any tree, checked table or the DataChanged flag reports edits. The form also
 * implements ILicenseKeyProvider, reading two of its values from the lines of Parameters.txt and
 * returning constants for the rest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.IO;
using System.Web;
using System.ComponentModel;
using System.Threading;
using System.Globalization;
using Cylarel.Licensing;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Forms;
using Cylarel.Licensing.LicenseManager.Views;
using Cylarel.Licensing.LicenseManager.Wizard;
using Cylarel.Licensing.LicenseManager.Wizard.ProductWizard;
using Cylarel.Licensing.LicenseManager.ActivationServiceManagement;
using Cylarel.Licensing.LicenseManager.Properties;
using DataRow = System.Data.DataRow;
using DataSet = System.Data.DataSet;
using DataTable = System.Data.DataTable;
using BindingSource = System.Windows.Forms.BindingSource;
using TreeNode = System.Windows.Forms.TreeNode;
using TreeView = System.Windows.Forms.TreeView;
using Cylarel.TreeView;
using Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters;
using Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters;

namespace Cylarel.Licensing.LicenseManager
{
    [LicenseProvider(typeof(LicenseProvider))]
    public partial class MainForm : Form, ILicenseKeyProvider
    {
        #region private
        /// <summary>
        /// Used as the caption of every message box shown by this form.
        /// </summary>
        public static string m_sApplicationName = "License Manager";
        private License m_License;
        private SplashForm m_Splash;
        /// <summary>
        /// Tab that was selected before the latest tab change; tcMain_SelectedIndexChanged reads it
        /// to know which tree's selection to remember, then overwrites it. Load sets it to the
        /// products tab.
        /// </summary>
        private TabPage m_tpCurrentTab;
        /// <summary>
        /// Remembered selection for each tab, restored when the user switches back to that tab.
        /// </summary>
        private TreeNode m_CurrentProductNode;
        private TreeNode m_CurrentCustomerNode;
        private TreeNode m_CurrentEmailNode;
        /// <summary>
        /// Backing field of DataChanged. It is set when a product is added by tsmiNewProduct_Click
        /// and cleared by ApplyChanges.
        /// </summary>
        private bool m_bDataChanged;
        /// <summary>
        /// Lookup for user-facing message texts, loaded in the constructor from the Messages
        /// resources of this assembly.
        /// </summary>
        private System.Resources.ResourceManager m_rmMessages;

        /// <summary>
        /// One Settings instance, shared by reference with the DatabaseManager, ManagerBaseView,
        /// the wizard's format lookup and the settings and activation forms.
        /// </summary>
        private Settings m_Settings = new Settings();
        /// <summary>
        /// Name of the resource file whose first line is returned by LicenseParameters and whose
        /// second line is returned by LicenseKey.
        /// </summary>
        private static readonly string m_sParameters = "Parameters.txt";
        #endregion

        #region ctor

        public MainForm()
        {
            // The UI culture is fixed to en-US before InitializeComponent, so ApplyResources in
            // the designer code picks the en-US resources regardless of the machine's culture.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

            InitializeComponent();

            // The splash is shown before the slow license and database work below, and DoEvents
            // lets it paint while that work blocks the UI thread. It is closed at the end of
            // MainForm_Load.
            m_Splash = new SplashForm();
            m_Splash.Show();
            Application.DoEvents();

            // Validate uses the LicenseProvider attribute on this class and throws a
            // LicenseException when no license can be granted, so a failure here stops
            // construction. The result is cast to the project's License type.
            m_License = (License)global::System.ComponentModel.LicenseManager.Validate(typeof(MainForm), this);
            m_License.CallingAssembly = Assembly.GetCallingAssembly();
            m_License.LicensedAssembly = Assembly.GetExecutingAssembly();


            // The assembly is found from the fully qualified type name, and the Messages resources
            // are then loaded from that assembly.
            Type type = Type.GetType("Cylarel.Licensing.LicenseManager.MainForm, Cylarel.Licensing.LicenseManager");
            Assembly assembly = Assembly.GetAssembly(type);
            m_rmMessages = new ResourceManager("Cylarel.Licensing.LicenseManager.Resources.Messages", assembly);

            // The database must be initialized before the static view fields and the tree data
            // sources below are set, because both read from m_DatabaseManager.
            m_DatabaseManager.InitializeDatabase(m_Settings, m_License, m_rmMessages);

            // These are static fields, so every ManagerBaseView instance shares this one database
            // manager, license, message set and settings object.
            ManagerBaseView.m_DatabaseManager = m_DatabaseManager;
            ManagerBaseView.m_License = m_License;
            ManagerBaseView.m_rmMessages = m_rmMessages;
            ManagerBaseView.m_Settings = m_Settings;

            // All three trees are bound to the same DataSet, so an edit made in one tab is visible
            // to the others and is saved by the single Update call in ApplyChanges.
            m_dtvProducts.DataSource = m_DatabaseManager.DataSet;
            m_dtvCustomer.DataSource = m_DatabaseManager.DataSet;
            m_dtvEMailConfig.DataSource = m_DatabaseManager.DataSet;
        }
        #endregion

        #region MainForm events
        //*****************************************************************
        //
        //  void MainForm_Load()
        //
        //  DESCRIPTION: 
        //      Occurs before the form is displayed - The procedure is
        //      used to initialize the License object and create/open the
        //      database
        //
        //*****************************************************************
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Expired license: the user must enter both keys or the application exits. Execution
            // continues past Application.Exit, so the checks below still run in this call.
            if (m_License.IsExpired)
            {
                EvaluationInfoForm frm = new EvaluationInfoForm();
                frm.License = m_License;
                // The keys are taken only when the dialog returns OK and both keys are non-blank
                // after trimming. For example, an unlock key of "   " counts as empty and leads to
                // the else branch.
                if (frm.ShowDialog() == DialogResult.OK && frm.UnlockKey.Trim() != string.Empty && frm.ActivationKey.Trim() != String.Empty)
                {
                    m_License.UnlockKey = frm.UnlockKey;
                    m_License.ActivationKey = frm.ActivationKey;
                }
                else
                {
                    Application.Exit();
                }
            }

            // Evaluation license: the same dialog is offered, but cancelling it keeps the
            // evaluation running. An expired evaluation license can show the dialog twice, once
            // here and once above.
            if (m_License.IsEvaluation)
            {
                EvaluationInfoForm frm = new EvaluationInfoForm();
                frm.License = m_License;
                if (frm.ShowDialog() == DialogResult.OK && frm.UnlockKey.Trim() != string.Empty && frm.ActivationKey.Trim() != String.Empty)
                {
                    m_License.UnlockKey = frm.UnlockKey;
                    m_License.ActivationKey = frm.ActivationKey;
                }
            }

            // Still invalid after the dialogs above: ask once more, and exit if no keys are given.
            if (!m_License.IsValid)
            {
                EvaluationInfoForm frm = new EvaluationInfoForm();
                frm.License = m_License;
                if (frm.ShowDialog() == DialogResult.OK && frm.UnlockKey.Trim() != string.Empty && frm.ActivationKey.Trim() != String.Empty)
                {
                    m_License.UnlockKey = frm.UnlockKey;
                    m_License.ActivationKey = frm.ActivationKey;
                }
                else
                {
                    Application.Exit();
                }
            }
            
            // The validity is read again here because entering keys in the dialogs above may have
            // changed it.
            if (m_License.IsValid)
            {
                // Prepared before any database fill or limit check, since later handlers call
                // CryptoHelper.CheckLimits with the same license.
                CryptoHelper.Prepare(m_License);

                string s = m_License.UserData;

                m_tpCurrentTab = tpProducts;

                //  Read the in the structure of the products treeviewer and set up 
                //  the treeviewer to display it 
                XmlDocument structure = new XmlDocument();
                // When the structure resource is missing, the tree receives an empty XmlDocument.
                System.IO.Stream fileStream = ResourceLoader.GetFileStream("ProductStructure.xml", false);
                if (fileStream != null)
                {
                    structure.Load(fileStream);
                }

                m_dtvProducts.Structure = structure;

                //  Fill the products treeviewer and set the currently selected node to
                //  the root
                m_DatabaseManager.FillProduct();

                m_dtvProducts.ShowTree();
                // Passing null clears the selection, so no node is selected when the form first
                // appears.
                m_dtvProducts.TreeView.SelectNode(null);

                //  Read the in the structure of the customers treeviewer and set up 
                //  the treeviewer to display it			
                structure = new XmlDocument();
                fileStream = ResourceLoader.GetFileStream("CustomerStructure.xml", false);
                if (fileStream != null)
                {
                    structure.Load(fileStream);
                }

                m_dtvCustomer.Structure = structure;

                //  Add the empty Row to create a new Customer category to 
                //  the zero index and fill the customers treeviewer
                Dictionary<string, object> tableFields = new Dictionary<string, object>();
                // A placeholder CustomerList row with ID 0 is added first. AcceptChanges marks it
                // Unchanged, so a later Update does not insert it and the change checks do not
                // report it.
                tableFields["CustomerListID"] = 0;
                m_DatabaseManager.AddNewRow("CustomerList", tableFields);
                m_DatabaseManager.DataSet.Tables["CustomerList"].AcceptChanges();

                m_dtvCustomer.ShowTree();
                m_dtvCustomer.TreeView.SelectNode(null);

                //  Read the in the structure of the EMailConfig treeviewer and set up 
                //  the treeviewer to display it		
                structure = new XmlDocument();
                fileStream = ResourceLoader.GetFileStream("EMailConfigStructure.xml", false);
                if (fileStream != null)
                {
                    structure.Load(fileStream);
                }

                m_dtvEMailConfig.Structure = structure;

                //  Add the empty Row to create a new EMailConfig category to 
                //  the zero index and fill the EMailConfig treeviewer
                tableFields = new Dictionary<string, object>();
                // Same placeholder step as for customers. It is added before FillEMailConfig, so
                // the placeholder row precedes the loaded rows.
                tableFields["EMailConfigListID"] = 0;
                m_DatabaseManager.AddNewRow("EMailConfigList", tableFields);
                m_DatabaseManager.DataSet.Tables["EMailConfigList"].AcceptChanges();

                m_DatabaseManager.FillEMailConfig();

                m_dtvEMailConfig.ShowTree();
                m_dtvEMailConfig.TreeView.SelectNode(null);
            }
            else
            {
                // The message is followed on a new line by the license's IllegalValidator text.
                MessageBox.Show(
                    m_rmMessages.GetString("LicenseNotValid") + "\n" + m_License.IllegalValidator,
                    m_sApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                if (m_Splash != null)
                { m_Splash.Close(); }

                Application.Exit();
            }

            if (m_Splash != null)
            { m_Splash.Close(); }

        }

        //*****************************************************************
        //
        //  void ApplyChanges()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Applies the changes made to the databasemanager database
        //
        //*****************************************************************
        private void ApplyChanges()
        {
            // Each tree first pushes its pending edits into the shared DataSet. Only after that
            // does Update write them, so calling Update first would skip edits still held by the
            // views.
            m_dtvProducts.TreeView.ApplyChanges(null);
            m_dtvCustomer.TreeView.ApplyChanges(null);
            m_dtvEMailConfig.TreeView.ApplyChanges(null);

            m_DatabaseManager.Update();

            // Cleared only after Update returns; if Update throws, the flag stays set.
            DataChanged = false;
        }

        //*****************************************************************
        //
        //  void tsmiAbout_Click()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Display the About Dialog
        //
        //*****************************************************************
        private void tsmiAbout_Click(object sender, System.EventArgs e)
        {
            AboutForm frm = new AboutForm();
            frm.ShowDialog();
        }

        //*****************************************************************
        //
        //  void tsmiExit_Click()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Close the Program
        //
        //*****************************************************************
        private void tsmiExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        //*****************************************************************
        //
        //  void MainForm_FormClosing()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Tests if data has changed and asks if changes are to be 
        //      accepted when the program closes
        //
        //*****************************************************************
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Checks the three trees, four tables by name and the form flag; any one of them
                // being true triggers the prompt.
                if (m_dtvProducts.DataChanged ||
                    m_dtvCustomer.DataChanged ||
                    m_dtvEMailConfig.DataChanged ||
                    m_DatabaseManager.IsDataTableChanged("LicenseFormat") ||
                    m_DatabaseManager.IsDataTableChanged("CustomValues") ||
                    m_DatabaseManager.IsDataTableChanged("Customer") ||
                    m_DatabaseManager.IsDataTableChanged("CustomerView")
                    || DataChanged)
                {
                    DialogResult result = MessageBox.Show(
                        m_rmMessages.GetString("DataHaveBeenChanged"),
                        m_sApplicationName,
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question);

                    // Cancel keeps the form open, Yes saves and closes, and No closes without
                    // saving.
                    if (result == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                    else if (result == DialogResult.Yes)
                    {
                        ApplyChanges();
                    }
                }
            }
            catch
            { }
        }

        //*****************************************************************
        //
        //  void tsmiSave_Click()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Accept the changes made to the database
        //
        //*****************************************************************
        private void tsmiSave_Click(object sender, System.EventArgs e)
        {
            // Also the Click handler of the toolbar's save button.
            ApplyChanges();
        }

        /// <summary>
        /// Remembers the selection of the tab being left, clears the selection in all three trees,
        /// then restores the selection of the newly selected tab. For example, going from Customers
        /// to Products stores the customer node and reselects the stored product node, if there is
        /// one.
        /// </summary>
        private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            if (m_tpCurrentTab.Equals(this.tpProducts))
            {
                m_CurrentProductNode = this.m_dtvProducts.TreeView.SelectedNode;
            }
            else if (m_tpCurrentTab.Equals(this.tpCustomers))
            {
                m_CurrentCustomerNode = this.m_dtvCustomer.TreeView.SelectedNode;
            }
            else if (m_tpCurrentTab.Equals(this.tpEMailConfig))
            {
                m_CurrentEmailNode = this.m_dtvEMailConfig.TreeView.SelectedNode;
            }

            this.m_dtvProducts.TreeView.SelectNode(null);
            this.m_dtvCustomer.TreeView.SelectNode(null);
            this.m_dtvEMailConfig.TreeView.SelectNode(null);

            if (tcMain.SelectedTab.Equals(tpProducts))
            {
                if (m_CurrentProductNode != null)
                {
                    this.m_dtvProducts.TreeView.SelectNode(m_CurrentProductNode);
                }
            }
            else if (tcMain.SelectedTab.Equals(tpCustomers))
            {
                if (m_CurrentCustomerNode != null)
                {
                    this.m_dtvCustomer.TreeView.SelectNode(m_CurrentCustomerNode);
                }
                else
                {
                    // With nothing remembered, Customers and E-Mail fall back to their first root
                    // node, while Products stays with no selection. Nodes[0] requires the tree to
                    // have at least one root node.
                    this.m_dtvCustomer.TreeView.SelectNode(m_dtvCustomer.TreeView.Nodes[0]);
                }
            }
            else if (tcMain.SelectedTab.Equals(tpEMailConfig))
            {
                if (m_CurrentEmailNode != null)
                {
                    this.m_dtvEMailConfig.TreeView.SelectNode(m_CurrentEmailNode);
                }
                else
                {
                    this.m_dtvEMailConfig.TreeView.SelectNode(m_dtvEMailConfig.TreeView.Nodes[0]);
                }
            }

            // Updated last, so the next change knows which tab's node to store.
            m_tpCurrentTab = tcMain.SelectedTab;
        }

        //*****************************************************************
        //
        //  void tsmiNewProduct_Click()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Add a new product
        //
        //*****************************************************************
        private void tsmiNewProduct_Click(object sender, System.EventArgs e)
        {
            // Adds nothing when CheckLimits returns false. This handler is also used by the
            // toolbar's new-product button.
            if (CryptoHelper.CheckLimits(m_DatabaseManager, "Product", m_License, m_rmMessages))
            {


                m_DatabaseManager.AddNewProduct();

                // The new node's index is the last position in the Product table. For example,
                // with two products, the row just added makes Count 3, and the node is bound to
                // index 2.
                BindingSource source = new BindingSource(m_DatabaseManager.DataSet, "Product");

                this.m_dtvProducts.TreeView.AddTreeNode(null, "Product", source.Count - 1, null);
                // Selects the last root node, which is the one just added.
                this.m_dtvProducts.TreeView.SelectNode(this.m_dtvProducts.TreeView.Nodes[this.m_dtvProducts.TreeView.Nodes.Count - 1]);

                DataChanged = true;

                if (m_License.IsEvaluation)
                {
                    // Under an evaluation license, the LimitedUnlockKey custom value is set to an
                    // empty string after each product is added.
                    m_License.SetCustomValue("LimitedUnlockKey", "");
                }

            }
        }

        //*****************************************************************
        //
        //  void tsmiRunProductWizard_Click()
        //
        //  PARAMETERS
        //      None
        //
        //  DESCRIPTION: 
        //      Add a new product with the product wizard
        //
        //*****************************************************************
        private void tsmiRunProductWizard_Click(object sender, System.EventArgs e)
        {
            if (CryptoHelper.CheckLimits(m_DatabaseManager, "Product", m_License, m_rmMessages))
            {
                ProductWizardForm pf = new ProductWizardForm(m_License, m_rmMessages);

                if (pf.ShowDialog() == DialogResult.OK)
                {
                    // Builds one Product row, one Version row under it, a LicenseType row for each
                    // LicenseType element, and LicenseFormat rows under each license type. Each
                    // child row takes its parent's ID from the row created before it.
                    XmlElement product = pf.Product;
                    DataRow row;
                    row = m_DatabaseManager.AddNewProduct();
                    row["Name"] = product.GetAttribute("Name");
                    row["Description"] = product.GetAttribute("Description");
                    row["Company"] = product.GetAttribute("Company");

                    XmlElement version = (XmlElement)product.SelectSingleNode("Version");
                    Dictionary<string, object> tableFields = new Dictionary<string, object>();
                    tableFields["ProductID"] = row["ProductID"];
                    tableFields["VersionID"] = 0;
                    // The second argument to GetInteger is 1 for Major and 0 for Minor, Build and
                    // Revision.
                    tableFields["Major"] = ResourceLoader.GetInteger(version.GetAttribute("Major"), 1);
                    tableFields["Minor"] = ResourceLoader.GetInteger(version.GetAttribute("Minor"), 0);
                    tableFields["Build"] = ResourceLoader.GetInteger(version.GetAttribute("Build"), 0);
                    tableFields["Revision"] = ResourceLoader.GetInteger(version.GetAttribute("Revision"), 0);
                    tableFields["Description"] = version.GetAttribute("Description");
                    tableFields["DefaultFileName"] = version.GetAttribute("DefaultFileName");
                    // Signature and RC2_Key are copied only when the attribute exists, so the row
                    // keeps its default when they are absent.
                    if (version.HasAttribute("Signature"))
                    {
                        tableFields["Signature"] = version.GetAttribute("Signature");
                    }
                    if (version.HasAttribute("RC2_Key"))
                    {
                        tableFields["RC2_Key"] = version.GetAttribute("RC2_Key");
                    }
                    // Any attribute whose name contains "RSA_" is copied into a field of the same
                    // name. For example, an attribute RSA_X becomes field RSA_X, so the Version
                    // table needs a matching column.
                    foreach (XmlAttribute attr in version.Attributes)
                    {
                        if (attr.Name.Contains("RSA_"))
                        {
                            tableFields[attr.Name] = attr.Value;
                        }
                    }

                    row = m_DatabaseManager.AddNewRow("Version", tableFields);

                    XmlNodeList xmllicenseTypes = version.SelectNodes("LicenseType");


                    foreach (XmlElement licenseTypeElem in xmllicenseTypes)
                    {
                        tableFields = new Dictionary<string, object>();
                        tableFields["Name"] = licenseTypeElem.GetAttribute("Name");
                        tableFields["VersionID"] = row["VersionID"];
                        DataRow licenseTypeRow = m_DatabaseManager.AddNewRow("LicenseType", tableFields);

                        XmlNodeList formats = licenseTypeElem.SelectNodes("Format");

                        foreach (XmlElement frmt in formats)
                        {

                            // The wizard element supplies only the Attribute name. The rest of the
                            // format row comes from the matching Format element in the settings'
                            // LicenseFormats; configFrmt is null when there is no match.
                            string xpath = string.Format("Format[@Attribute='{0}']", frmt.GetAttribute("Attribute"));

                            XmlElement configFrmt = (XmlElement)m_Settings.LicenseFormats.SelectSingleNode(xpath);

                            tableFields = new Dictionary<string, object>();
                            tableFields["LicenseID"] = licenseTypeRow["LicenseID"];
                            tableFields["Attribute"] = configFrmt.GetAttribute("Attribute");
                            tableFields["Validator"] = configFrmt.GetAttribute("Validator");
                            tableFields["Label"] = configFrmt.GetAttribute("Label");
                            tableFields["Control"] = configFrmt.GetAttribute("Control");
                            // True only when the setting is exactly "True", the text of
                            // bool.TrueString. For example, "true" gives false.
                            tableFields["Readonly"] = configFrmt.GetAttribute("Readonly") == bool.TrueString;
                            m_DatabaseManager.AddNewRow("LicenseFormat", tableFields);

                        }
                    }

                    // Same node addition as in tsmiNewProduct_Click: the new product is the last
                    // row, at index Count - 1.
                    BindingSource source = new BindingSource(m_DatabaseManager.DataSet, "Product");

                    this.m_dtvProducts.TreeView.AddTreeNode(null, "Product", source.Count - 1, null);
                    this.m_dtvProducts.TreeView.SelectNode(this.m_dtvProducts.TreeView.Nodes[this.m_dtvProducts.TreeView.Nodes.Count - 1]);

                    if (m_License.IsEvaluation)
                    {
                        m_License.SetCustomValue("LimitedUnlockKey", "");
                    }


                }

            }
        }

        /// <summary>
        /// Compiled help file used by the Contents, Index and F1 handlers.
        /// </summary>
        internal static readonly string m_sHelpFile = "Cylarel.Licensing.chm";

        private void tsmiContents_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, m_sHelpFile);
        }

        private void tsmiIndex_Click(object sender, EventArgs e)
        {
            Help.ShowHelpIndex(this, m_sHelpFile);
        }


        /// <summary>
        /// F1 opens the help topic for the tab that is currently selected.
        /// </summary>
        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (tcMain.SelectedTab.Equals(this.tpProducts))
                Help.ShowHelp(this, m_sHelpFile, HelpNavigator.Topic, "Cylarel.LicenseGenerator.Products.htm");
            else if (tcMain.SelectedTab.Equals(this.tpCustomers))
                Help.ShowHelp(this, m_sHelpFile, HelpNavigator.Topic, "Cylarel.LicenseGenerator.Customers.htm");
            else if (tcMain.SelectedTab.Equals(this.tpEMailConfig))
                Help.ShowHelp(this, m_sHelpFile, HelpNavigator.Topic, "Cylarel.LicenseGenerator.EMailConfig.htm");



        }

        private void tsmiOptions_Click(object sender, EventArgs e)
        {
            ApplicationSettingsForm frm = new ApplicationSettingsForm(m_DatabaseManager, m_Settings);
            frm.ShowDialog();
        }

        private void tsmiActivationService_Click(object sender, EventArgs e)
        {
            // Pending DataSet changes are written before the activation service dialog opens.
            // Edits still held in the trees are not pushed first here, unlike in ApplyChanges.
            m_DatabaseManager.Update();

            DbTreeViewer tv = null;
            if (this.tcMain.SelectedTab.Equals(this.tpProducts))
                tv = this.m_dtvProducts;
            else if (this.tcMain.SelectedTab.Equals(this.tpCustomers))
                tv = this.m_dtvCustomer;
            else if (this.tcMain.SelectedTab.Equals(this.tpEMailConfig))
                tv = this.m_dtvEMailConfig;

            // The selected node and its text are captured before the dialog, so both can be
            // restored afterwards.
            TreeNode node = null;
            string nodename = null;
            if (tv != null)
            {
                node = tv.TreeView.SelectedNode;
                nodename = node != null ? node.Text : "";
            }


            ActivationServiceForm frm = new ActivationServiceForm(m_DatabaseManager, m_Settings);
            frm.ShowDialog();

            if (tv != null && node != null)
            {
                // Setting null first makes the reassignment an actual selection change, so the
                // tree raises its selection events for the node again. The node's text is then put
                // back to the value captured before the dialog.
                tv.TreeView.SelectedNode = null;
                tv.TreeView.SelectedNode = node;
                tv.TreeView.SelectedNode.Text = nodename;
            }

        }

        private void tsmiUpgradeEdition_Click(object sender, EventArgs e)
        {
            if (this.m_License != null)
            {
                // The unlock keys are cleared and the application exits, so the key dialogs in
                // MainForm_Load appear on the next start.
                this.m_License.ClearUnlockKeys();
                MessageBox.Show(
                    m_rmMessages.GetString("RestartAppToEnterNewKeys"),
                    m_sApplicationName,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                Application.Exit();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// True when a product was added through the menu or toolbar since the last save.
        /// FormClosing checks it together with the trees' own change flags.
        /// </summary>
        public bool DataChanged
        {
            set { m_bDataChanged = value; }
            get { return m_bDataChanged; }
        }


        /// <summary>
        /// Gets License Parameters
        /// </summary>
        public string LicenseParameters
        {
            get
            {
                string sParams = "";
                Stream stream = ResourceLoader.GetFileStream(m_sParameters, false);
                if (stream != null)
                {
                    System.IO.StreamReader oReader = new System.IO.StreamReader(stream);
                    // Only the first line is returned. It is an empty string when the resource is
                    // missing, and null when the resource exists but is empty, because ReadLine
                    // returns null at the end of the stream.
                    sParams = oReader.ReadLine();
                    stream.Close();
                }

                return sParams;
            }
        }

        /// <summary>
        /// Gets LicensKey
        /// </summary>
        public string LicenseKey
        {
            get
            {
                string sKey = "";
                Stream stream = ResourceLoader.GetFileStream(m_sParameters, false);
                if (stream != null)
                {
                    System.IO.StreamReader oReader = new System.IO.StreamReader(stream);
                    // The first line is read and discarded, and the second line is returned. It is
                    // null when the resource has fewer than two lines.
                    sKey = oReader.ReadLine();
                    sKey = oReader.ReadLine();
                    stream.Close();
                }

                return sKey;
            }
        }

        public string LicenseFileName
        {
            get { return "Cylarel.Licensing.License.lic"; }
        }


        /// <summary>
        /// The members below answer ILicenseKeyProvider with constant values, except HttpServer,
        /// which forwards to the license.
        /// </summary>
        public bool BypassExpirationCheck
        {
            get
            {
                return true;
            }
        }

        public bool UseMachineKeyStore
        {
            get
            {
                return false;
            }
        }

        public int ServiceIndex
        {
            get
            {
                return 1;
            }
        }

        public int ProtectedStorage
        {
            get
            {
                return 0;
            }
        }

        public HttpServerUtility HttpServer
        {
            get
            {
                // Forwards to the license object. It reads null, and setting it has no effect,
                // while m_License is null, which is the case until the constructor's Validate call
                // returns.
                if (m_License != null)
                    return m_License.HttpServer;

                return null;
            }
            set
            {
                if (m_License != null)
                    m_License.HttpServer = value;
            }

        }

        public bool EmbeddedOnly
        {
            get
            {
                return false;
            }
        }

        public bool BypassSignatureForEmbedded
        {
            get
            {
                return false;
            }
        }

        public Assembly EmbeddedLicenseAssembly
        {
            get
            {
                return null;
            }
        }

        public bool UseMachineProtectedStorage
        {
            get
            {
                return false;
            }
        }

        public string BaseContainerName
        {
            get
            {
                return string.Empty;
            }
        }

        public bool DoLoadLicense
        {
            get
            {
                return true;
            }
        }

        public int MaxContainersNumber
        {
            get
            {
                return 20;
            }
        }

        #endregion
    }
}
