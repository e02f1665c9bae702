/*
 * Connects a remote activation service to the local license database so an administrator can log
 * in, compare the service's products, versions, license types and e-mail configurations with local
 * trees, and manage the service's user accounts. The constructor builds a dialog-owned
 * DatabaseManager and swaps it into the static ManagerBaseView.m_DatabaseManager; FormClosing puts
 * the previous one back, so code that reads that static while the dialog is open sees this
 * dialog's copy. All service calls go through one proxy that shares a CookieContainer, so the
 * session opened by Login carries over to later calls. Controls stay disabled until Login returns
 * a valid UserInfo, and then RefreshProductList, RefreshEMailList and RefreshUserList fill the
 * lists. Logout, also reached through OK, disables and clears everything whether or not the server
 * call succeeds.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cylarel.Licensing;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Views;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Resources;
using System.Xml;
using Cylarel.Licensing.LicenseManager.com.weltatix.www;
using System.Net;
using System.Resources;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement
{
    /// <summary>
    /// This dialog provides functionality for managing the interface to an activation service. It allows you to agree on different synchronized staus
    /// between a local configuration and the server side configuration.
    /// </summary>
    public partial class ActivationServiceForm : Form
    {
        #region Fields

        /// <summary>
        /// Settings passed in by the caller; they supply the service URL that is both shown in the
        /// label and used as the proxy's Url.
        /// </summary>
        private Properties.Settings m_oSettings;
        /// <summary>
        /// Manager created and owned by this dialog and loaded with products and e-mail
        /// configurations in the constructor; both local trees bind to its DataSet.
        /// </summary>
        private DatabaseManager m_DatabaseManager;
        /// <summary>
        /// The manager that ManagerBaseView.m_DatabaseManager held before this dialog replaced it;
        /// FormClosing writes it back.
        /// </summary>
        private DatabaseManager m_OriginalDatabaseManager;
        /// <summary>
        /// Created once and given to the proxy so cookies returned by Login are sent with every
        /// later call on the same proxy.
        /// </summary>
        private CookieContainer m_CookieContainer;
        private com.weltatix.www.ActivationService m_ActivationService;
        /// <summary>
        /// Keeps the last product list; the Tag of each product node points into this document, and
        /// later refreshes swap its root element instead of creating a new document.
        /// </summary>
        private XmlDocument m_xmlWebProducts;
        /// <summary>
        /// Keeps the last e-mail configuration list in the same way as m_xmlWebProducts, for the
        /// e-mail tree.
        /// </summary>
        private XmlDocument m_xmlWebEMails;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Creates a new <see cref="ActivationServiceForm"/>.
        /// </summary>
        internal ActivationServiceForm(DatabaseManager aoDatabaseManager, Properties.Settings aoSettings)
        {
            // Has to run first, because every later line reads or writes designer controls.
            InitializeComponent();

            this.m_oSettings = aoSettings;

            m_DatabaseManager = new DatabaseManager();
            // Initialized from the static settings, license and messages on ManagerBaseView rather
            // than from the aoSettings argument.
            m_DatabaseManager.InitializeDatabase(ManagerBaseView.m_Settings, ManagerBaseView.m_License, ManagerBaseView.m_rmMessages);
            m_DatabaseManager.FillProduct();
            m_DatabaseManager.FillEMailConfig();

            // Order matters: the current static manager has to be captured before the next line
            // overwrites it, or FormClosing would restore this dialog's own copy.
            m_OriginalDatabaseManager = ManagerBaseView.m_DatabaseManager;
            ManagerBaseView.m_DatabaseManager = m_DatabaseManager;
            ManagerBaseView.m_OriginalDatabaseManager = m_OriginalDatabaseManager;

            lblActivationServiceURL.Text = this.m_oSettings.Cylarel_Licensing_ActivationService;

            m_CookieContainer = new CookieContainer();
            m_ActivationService = new Cylarel.Licensing.LicenseManager.com.weltatix.www.ActivationService();
            // Assigned before any call is made, so the session cookie that Login sets is kept for
            // the user and product calls that follow.
            m_ActivationService.CookieContainer = m_CookieContainer;
            m_ActivationService.Url = this.m_oSettings.Cylarel_Licensing_ActivationService;

            // Starts in the logged-out state, which also empties the lists and text boxes; only a
            // successful login enables them.
            EnableControls(false);
            this.Text = String.Format(Messages.ActivationService_Title, Messages.ActivationService_NotLoggedIn);

            // Both local trees share one DataSet, so a change made through either of them is
            // visible in the other.
            m_dtvLocal.DataSource = m_DatabaseManager.DataSet;
            m_dtvLocalEMail.DataSource = m_DatabaseManager.DataSet;
        }

        #endregion

        #region Event-Handling

        /// <summary>
        /// Keeps the OK button centered within the button panel.
        /// </summary>
        private void pnlButtons_Resize(object sender, EventArgs e)
        {
            // Integer division centers the button; for example a 300-pixel panel and a 75-pixel
            // button give Left = 112.
            cmdOK.Left = (pnlButtons.Width - cmdOK.Width) / 2;
        }

        /// <summary>
        /// Refreshes the tree-view and all content of it.
        /// </summary>
        internal void RefreshProductList()
        {
            // Cleared before the call, so when the request fails the tree is left empty instead of
            // showing stale products.
            m_tvActivation.Nodes.Clear();
            try
            {
                XmlElement productList = this.m_ActivationService.GetProductList();
                // The first call creates the document. Later calls use ReplaceChild, which needs
                // the document element that the first call appended.
                if (m_xmlWebProducts == null)
                {
                    m_xmlWebProducts = new XmlDocument();
                    // ImportNode with deep = true copies the returned element into this document;
                    // an element owned by another document cannot be appended directly.
                    m_xmlWebProducts.AppendChild(m_xmlWebProducts.ImportNode(productList, true));
                }
                else
                {
                    m_xmlWebProducts.ReplaceChild(m_xmlWebProducts.ImportNode(productList, true), m_xmlWebProducts.DocumentElement);
                }

                // The "//Product" path matches Product elements at any depth under the root.
                XmlNodeList productNodeList = m_xmlWebProducts.SelectNodes("//Product");
                foreach (XmlElement productNode in productNodeList)
                {
                    String name = productNode.GetAttribute("Name");
                    // Image 1 marks a product. The "..." child only makes the node expandable, so
                    // BeforeExpand fires and replaces it with the real versions.
                    TreeNode treeNode = new TreeNode(name, 1, 1, new TreeNode[] { new TreeNode("...", 2, 2) });

                    // BeforeExpand reads the LocalName of this element to decide what to load
                    // under the node.
                    treeNode.Tag = productNode;
                    m_tvActivation.Nodes.Add(treeNode);
                }
            }
            catch (Exception exp)
            {
                // Any failure, whether network, server or XML, is shown as the full exception
                // text, and the tree stays empty.
                MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the tree-view (used for synchronizing e-mail configurations) and all content of it.
        /// </summary>
        internal void RefreshEMailList()
        {
            m_tvServiceEMail.Nodes.Clear();
            try
            {
                XmlElement productList = this.m_ActivationService.GetEMailList();
                if (m_xmlWebEMails == null)
                {
                    m_xmlWebEMails = new XmlDocument();
                    m_xmlWebEMails.AppendChild(m_xmlWebEMails.ImportNode(productList, true));
                }
                else
                {
                    m_xmlWebEMails.ReplaceChild(m_xmlWebEMails.ImportNode(productList, true), m_xmlWebEMails.DocumentElement);
                }

                // Each EMailConfig element becomes one root node with image 3 and no placeholder
                // child. This tree has no BeforeExpand handler, so these nodes are leaves.
                XmlNodeList eMailNodeList = m_xmlWebEMails.SelectNodes("//EMailConfig");
                foreach (XmlElement eMailNode in eMailNodeList)
                {
                    TreeNode treeNode = new TreeNode(eMailNode.GetAttribute("Name"), 3, 3);

                    treeNode.Tag = eMailNode;
                    m_tvServiceEMail.Nodes.Add(treeNode);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes the list of users of the activation service.
        /// </summary>
        private void RefreshUserList()
        {
            // Cleared first, so a failed request leaves the list empty instead of stale.
            lbUserList.Items.Clear();
            try
            {
                // Names are added in the order the service returns them. A null array throws
                // inside the foreach, and the catch reports it.
                String[] userList = this.m_ActivationService.GetUserList();
                foreach (String user in userList)
                {
                    lbUserList.Items.Add(user);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets states of controls according an opened or closed connection.
        /// </summary>
        private void EnableControls(bool abEnabled)
        {
            // Only service-side controls are switched; the login name, password, Login and Logout
            // controls stay usable in both states.
            lbUserList.Enabled = abEnabled;
            txtUserName.Enabled = abEnabled;
            txtUserPassword.Enabled = abEnabled;
            txtNewPassword.Enabled = abEnabled;
            txtConfirmPassword.Enabled = abEnabled;
            cmdAddUser.Enabled = abEnabled;
            cmdDelete.Enabled = abEnabled;
            cmdChangePassword.Enabled = abEnabled;
            m_tvActivation.Enabled = abEnabled;
            m_tvServiceEMail.Enabled = abEnabled;

            // On disable, lists, trees and text boxes are also emptied, so no data from the
            // previous session stays visible after logout.
            if (!abEnabled)
            {
                lbUserList.Items.Clear();
                txtUserName.Text = "";
                txtUserPassword.Text = "";
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
                m_tvActivation.Nodes.Clear();
                m_tvServiceEMail.Nodes.Clear();
            }
        }

        /// <summary>
        /// Login button has been pressed, sends login information to server side.
        /// </summary>
        private void cmdLogin_Click(object sender, EventArgs e)
        {
            // When the login name or the password is empty, the click does nothing and shows no
            // message.
            if ((txtLoginName.Text != String.Empty) && (txtPassword.Text != String.Empty))
            {
                try
                {
                    UserInfo userInfo = this.m_ActivationService.Login(txtLoginName.Text, txtPassword.Text);
                    // The refreshes run only when IsValid is true. Each one catches its own
                    // errors, so a failing product list still lets the e-mail and user lists load.
                    if (userInfo.IsValid)
                    {
                        this.EnableControls(true);
                        this.RefreshProductList();
                        this.RefreshEMailList();
                        this.RefreshUserList();
                        this.Text = String.Format(Messages.ActivationService_Title, Messages.ActivationService_LoggedIn);
                    }
                    else
                    {
                        MessageBox.Show(Messages.ActivationService_IllegalUserName, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Logout button has been pressed, sends logout request to server side.
        /// </summary>
        private void cmdLogout_Click(object sender, EventArgs e)
        {
            try
            {
                // The empty catch lets a failed or rejected Logout go unreported, and the finally
                // block returns the dialog to the logged-out state in every case.
                try
                {
                    this.m_ActivationService.Logout();
                }
                catch
                {
                }
            }
            finally
            {
                EnableControls(false);
                this.Text = String.Format(Messages.ActivationService_Title, Messages.ActivationService_NotLoggedIn);
            }
        }

        /// <summary>
        /// Add user button has been pressed, adds the specified username with password to list of users of the activation service.
        /// </summary>
        private void cmdAddUser_Click(object sender, EventArgs e)
        {
            if (this.txtUserName.Text != String.Empty)
            {
                try
                {
                    // An empty new password is sent without any check; a non-empty one must equal
                    // the confirmation, so "abc" against "abd" shows the confirm-password message
                    // and creates no user.
                    if ((this.txtNewPassword.Text == String.Empty) || (this.txtNewPassword.Text == this.txtConfirmPassword.Text))
                    {
                        this.m_ActivationService.CreateUser(this.txtUserName.Text, this.txtNewPassword.Text);
                        RefreshUserList();
                    }
                    else
                    {
                        MessageBox.Show(Messages.ActivationService_ConfirmPassword, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Selects an user from the list.
        /// </summary>
        private void lbUserList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list has been cleared or nothing is selected; in that
            // case the text boxes keep their contents.
            if (lbUserList.SelectedIndex > -1)
            {
                // Copies the name into txtUserName, which Delete and Change Password act on, and
                // clears the password boxes so no password is carried over to another user.
                txtUserName.Text = (String)lbUserList.SelectedItem;
                txtUserPassword.Text = "";
                txtNewPassword.Text = "";
                txtConfirmPassword.Text = "";
            }
        }

        /// <summary>
        /// Delete user button has been pressed, removes the selected username from list of users of the activation service.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Deletes whatever name is in the text box, whether it was selected from the list
                // or typed in.
                if (this.txtUserName.Text != String.Empty)
                {
                    this.m_ActivationService.DeleteUser(this.txtUserName.Text);
                    this.RefreshUserList();
                    this.txtUserName.Text = "";
                    this.txtUserPassword.Text = "";
                    this.txtNewPassword.Text = "";
                    this.txtConfirmPassword.Text = "";
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Change password button has been pressed, changes the password for the selected username within the list of users of the activation service.
        /// </summary>
        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            if (this.txtUserName.Text != String.Empty)
            {
                try
                {
                    if ((this.txtNewPassword.Text == String.Empty) || (this.txtNewPassword.Text == this.txtConfirmPassword.Text))
                    {
                        // Sends the current password from txtUserPassword together with the new
                        // one, following the same empty-or-matching rule as Add User.
                        this.m_ActivationService.ChangePassword(this.txtUserName.Text, this.txtUserPassword.Text, this.txtNewPassword.Text);
                        RefreshUserList();
                    }
                    else
                    {
                        MessageBox.Show(Messages.ActivationService_ConfirmPassword, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception exp)
                {
                    MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Resizes the select-local-product tree according to size of the dialog.
        /// </summary>
        private void tpSynchronization_Resize(object sender, EventArgs e)
        {
            // The local panel takes half the width left after the command panel; for example a
            // 600-pixel page with an 80-pixel command panel gives 260.
            pnlLocal.Width = (tpSynchronization.Width - pnlCommands.Width) / 2;
        }

        /// <summary>
        /// Resizes the select-local-e-mail tree according to size of the dialog.
        /// </summary>
        private void tpEMail_Resize(object sender, EventArgs e)
        {
            // Same split as the synchronization page: half of the width that remains after the
            // e-mail command panel.
            pnlLocalEMail.Width = (tpEMail.Width - pnlEMailCommands.Width) / 2;
        }

        /// <summary>
        /// Intializes the dialog.
        /// </summary>
        private void ActivationServiceForm_Load(object sender, EventArgs e)
        {
            // When the resource stream is missing, the tree is given an empty XmlDocument as its
            // structure.
            XmlDocument structure = new XmlDocument();
            System.IO.Stream xmlSteam = ResourceLoader.GetFileStream("SychronizeProductStructure.xml", false);
            if (xmlSteam != null)
            {
                structure.Load(xmlSteam);
            }

            m_dtvLocal.Structure = structure;
            m_dtvLocal.ShowTree();
            // The product tree starts with nothing selected.
            m_dtvLocal.SelectNode(null);

            structure = new XmlDocument();
            xmlSteam = ResourceLoader.GetFileStream("SynchronizeEMailConfigStructure.xml", false);
            if (xmlSteam != null)
            {
                structure.Load(xmlSteam);
            }
            m_dtvLocalEMail.Structure = structure;
            m_dtvLocalEMail.ShowTree();
            // The e-mail tree selects its first root node when there is one, and otherwise
            // nothing.
            if (m_dtvLocalEMail.Nodes.Count > 0)
            {
                m_dtvLocalEMail.SelectNode(m_dtvLocalEMail.Nodes[0]);
            }
            else
            {
                m_dtvLocalEMail.SelectNode(null);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the current used activation tree.
        /// </summary>
        internal System.Windows.Forms.TreeView ActivationTreeView
        {
            // Falls back to the product tree for any other tab, such as the Users page.
            get
            {
                System.Windows.Forms.TreeView treeView = m_tvActivation;

                if (tcActivation.SelectedTab.Equals(this.tpSynchronization))
                {
                    treeView = m_tvActivation;
                }
                else if (tcActivation.SelectedTab.Equals(this.tpEMail))
                {
                    treeView = m_tvServiceEMail;
                }

                return (treeView);
            }
        }

        /// <summary>
        /// Gets the refernce to the activation service which might be used for more detailed manipulations.
        /// </summary>
        internal com.weltatix.www.ActivationService ActivationService
        {
            get
            {
                return (this.m_ActivationService);
            }
        }

        #endregion

        #region Event-Handling

        /// <summary>
        /// Fills the tree-view with more detailed informations.
        /// </summary>
        private void m_tvActivation_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Every node in m_tvActivation carries an XmlElement in Tag, set when it was created,
            // so this cast holds for product, version and license type nodes.
            XmlElement xmlElement = (XmlElement)e.Node.Tag;
            // The current children, usually the "..." placeholder, are copied before anything is
            // cleared so the catch can restore them.
            TreeNode[] previousNodes = new TreeNode[e.Node.Nodes.Count];
            e.Node.Nodes.CopyTo(previousNodes, 0);

            try
            {
            // Only Product and Version nodes load children. License type nodes have no children
            // and never expand, and any other name does nothing.
            switch (xmlElement.LocalName)
            {
                case "Product":
                    {
                        e.Node.Nodes.Clear();

                        // The service is given the product element itself to identify the product
                        // whose versions it should return.
                        XmlElement versionList = this.m_ActivationService.GetVersionList(xmlElement);
                        XmlNodeList nodeList = versionList.SelectNodes("Version");
                        foreach (XmlElement element in nodeList)
                        {
                            String name = String.Format("{0}.{1}.{2}.{3}", element.GetAttribute("Major"), element.GetAttribute("Minor"), element.GetAttribute("Build"), element.GetAttribute("Revision"));
                            // Image 2 marks a version, and an image-0 placeholder lets the version
                            // expand into its license types.
                            TreeNode treeNode = new TreeNode(name, 2, 2, new TreeNode[] { new TreeNode("...", 0, 0) });

                            treeNode.Tag = element;
                            e.Node.Nodes.Add(treeNode);
                        }
                    }
                    break;
                case "Version":
                    {
                        e.Node.Nodes.Clear();

                        XmlElement elementList = this.m_ActivationService.GetLicenseTypeList(xmlElement);
                        // SelectNodes("LicenseType") without a leading slash matches only direct
                        // children of the returned element.
                        XmlNodeList nodeList = elementList.SelectNodes("LicenseType");
                        foreach (XmlElement element in nodeList)
                        {
                            TreeNode treeNode = new TreeNode(element.GetAttribute("Name"), 0, 0);

                            treeNode.Tag = element;
                            e.Node.Nodes.Add(treeNode);
                        }
                    }
                    break;
            }
            }
            catch (Exception exp)
            {
                // The children shown before the expand are put back, so the node can be expanded again.
                e.Node.Nodes.Clear();
                e.Node.Nodes.AddRange(previousNodes);
                // Cancelling keeps the node collapsed while the restored placeholder lets the user
                // try the expand again.
                e.Cancel = true;
                MessageBox.Show(exp.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// OK button has been pressed.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is OK, so the dialog closes after this handler has logged
            // out through the same path as the Logout button.
            if (this.m_ActivationService != null)
            {
                this.cmdLogout_Click(sender, e);
            }
        }

        /// <summary>
        /// Form is being closed.
        /// </summary>
        private void ActivationServiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Puts back the manager that was current before the dialog opened.
            // ManagerBaseView.m_OriginalDatabaseManager keeps the value the constructor gave it.
            ManagerBaseView.m_DatabaseManager = m_OriginalDatabaseManager;
        }

        #endregion
    }
}
