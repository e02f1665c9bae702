/*
 * Edits one purchase in the license manager tree: bound controls show the purchase row and its
 * linked customer, a grid shows custom values, and generated controls show the fields of an XML
 * license. DisassembleLicense decodes LicenseEncoded through the version view, reconciles the
 * Customer element with the license type's format rows, and builds one label and control per
 * format. AssembleLicense reverses this and re-encodes the license; ApplyChanges decides when that
 * is needed. The license type, version and product views are the node's parent, grandparent and
 * great-grandparent. Menu actions find or create the customer, save the license, make unlock and
 * activation keys, and mail XSLT-rendered letters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Forms;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.TreeView;
namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Edits a purchase, its customer and its license.
    /// </summary>
    public class PurchaseView : ManagerBaseView
    {
        #region Private Members

        /// <summary>
        /// Working copy of the decoded license. DisassembleLicense rebuilds it each time the view
        /// is shown. AssembleLicense, CreatePurchaseXMLDocument and EnableContextMenu read it
        /// afterwards. When it is created from scratch its root element is named "Cylarel.License".
        /// </summary>
        XmlDocument m_xmlLicenseDoc = new XmlDocument();
        /// <summary>
        /// Name of the relation from this view's table to Customer. InitiateView resolves it once
        /// and makes it m_bsCustomer's DataMember, so the customer source follows the current
        /// purchase row.
        /// </summary>
        string      m_sCustomerRelationName;
        /// <summary>
        /// The Customer element inside m_xmlLicenseDoc. The generated controls keep its attributes
        /// in their Tag, so it must belong to the same document that AssembleLicense later encodes.
        /// After DisassembleLicense it is never null.
        /// </summary>
        XmlElement  m_xCustomerElement;
        /// <summary>
        /// Set by DisposeView and cleared by AfterShowView. While it is true,
        /// dtpPurchaseDate_ValueChanged leaves the tree node text alone, so value changes raised
        /// during hiding and showing do not rename the node.
        /// </summary>
        bool        m_bDontChangeNodeName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlPurchase;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpPurchaseDate;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Typed data set used only by the designer bindings in InitializeComponent. At run time
        /// InitiateView points m_bsCustomer, m_bsCountry and m_bsLicenseCustomValues at the
        /// manager's data instead.
        /// </summary>
        private MSAccessLicenseManagerDataSet m_dsDesignTime;
        private System.Windows.Forms.TextBox txtActivationKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdClearActivationKey;
        private System.Windows.Forms.TextBox txtIncome;
        private System.Windows.Forms.Panel pnlCustomer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtName;
        /// <summary>
        /// Child source of the purchase binding through the Customer relation. Its Current is the
        /// customer linked to the current purchase, or null when no customer row matches.
        /// </summary>
        private System.Windows.Forms.BindingSource m_bsCustomer;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtSalutation;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.ComboBox cbState;
        /// <summary>
        /// Chained to m_bsCountry through a relation from Country to CountryRegion, so cbState
        /// lists only the regions of the country selected in cbCountry.
        /// </summary>
        private System.Windows.Forms.BindingSource m_bsState;
        private System.Windows.Forms.BindingSource m_bsCountry;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.TextBox txtPostCode;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.TextBox txtComments;
        private System.Windows.Forms.SplitContainer scLicenseFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView m_dgvLicenseCustomValues;
        /// <summary>
        /// Feeds the custom value grid from the LicenseCustomValues table. DisassembleLicense
        /// clears that table and refills it for each shown purchase, and AssembleLicense writes its
        /// rows back into the license XML.
        /// </summary>
        private System.Windows.Forms.BindingSource m_bsLicenseCustomValues;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbDeleteSale;
        private System.Windows.Forms.ToolStripButton tsbCustomerSearch;
        private System.Windows.Forms.ToolStripButton tsbSaveToFile;
        private System.Windows.Forms.ToolStripButton tsbGenerateUnlockKey;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem containerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearchCustomer;
        private System.Windows.Forms.ToolStripMenuItem tsmiSaveLicenseToFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiGenerateUnlockKey;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendEMail;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteSale;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tscmiSearchCustomer;
        private System.Windows.Forms.ToolStripMenuItem tscmiSaveLicenseToFile;
        private System.Windows.Forms.ToolStripMenuItem tscmiGenerateUnlockKey;
        private System.Windows.Forms.ToolStripMenuItem tscmiSendEMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tscmiDeleteSale;
        private System.Windows.Forms.Panel pnlLicenseFormats;
        private System.Windows.Forms.SaveFileDialog sfdLicense;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn customValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtPurchaseComments;
        private System.Windows.Forms.Button cmdCreateActivationKey;
        private System.Windows.Forms.Label lblCustomerID;
        private System.Windows.Forms.Label lblPurchaseID;
        private System.Windows.Forms.ToolStripSplitButton tsbSendConfirmation;
        private System.Windows.Forms.ToolStripMenuItem tsbSendConfirmationEMail;
        private System.Windows.Forms.ToolStripMenuItem tsbSendArbitraryEMail;
        private System.Windows.Forms.ToolStripMenuItem tscmiSendConfirmationEMail;
        private System.Windows.Forms.ToolStripMenuItem tscmiSelectEMailToSend;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendConfirmationEMail;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendArbitraryEMail;

        #endregion

        #region Constructors

		/// <summary>
		/// Builds the designer controls first, then adds the Purchase resource image to the
		/// inherited m_Images collection.
		/// </summary>
		public PurchaseView()
        {
            this.InitializeComponent();
            m_Images.Add(Properties.Resources.Purchase);
        }

        #endregion

        #region Base Class Member Overrides
        
        /// <summary>
        /// The base call runs first; the lines after it use m_DatabaseManager and m_BindingSource.
        /// Relation names are looked up at run time instead of using the designer's names.
        /// m_bsState keeps m_bsCountry as its source and only gets the run-time relation as its
        /// member.
        /// </summary>
        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
            m_sCustomerRelationName = m_DatabaseManager.GetRelationName(this.TableName, "Customer");
            m_bsCustomer.DataSource = m_BindingSource;
            m_bsCustomer.DataMember = m_sCustomerRelationName;
            m_bsCountry.DataSource  = m_DatabaseManager.DataSet;
            m_bsState.DataMember    = m_DatabaseManager.GetRelationName("Country", "CountryRegion");
            m_bsLicenseCustomValues.DataSource = m_DatabaseManager.DataSet;
        }
        
        public override void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            // After the base has positioned the row, the license is decoded and the generated
            // controls rebuilt. The context menu is refreshed after that, because its unlock key
            // item depends on the decoded document.
            base.ShowView(aiPosition, aoTreeNode, abFromRefresh);

            DisassembleLicense();

            this.EnableContextMenu();

            // Sets IsVisible on the shown purchase; ApplyChanges assembles the license only for
            // rows with this flag. If the row was Unchanged, AcceptChanges puts it back to
            // Unchanged, so showing a row does not mark it as modified. Example: Unchanged, then
            // flag set gives Modified, then AcceptChanges gives Unchanged again. An Added or
            // Modified row keeps its state.
            DataRowView ldvPurchase = (DataRowView)m_BindingSource.Current;
            if (ldvPurchase != null)
            {
                DataRowState ldrsCurrent = ldvPurchase.Row.RowState;
                ldvPurchase.Row["IsVisible"] = true;
                if (ldrsCurrent == DataRowState.Unchanged)
                    ldvPurchase.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// Re-enables node renaming and clears the change flag after the view is filled. Events
        /// raised by the generated controls during ShowView therefore do not count as user edits.
        /// </summary>
        public override void AfterShowView(bool abFromRefresh)
        {
            base.AfterShowView(abFromRefresh);
            m_bDontChangeNodeName = false;
            m_bDataChanged = false;
        }

        /// <summary>
        /// Counterpart of ShowView. It first blocks node renaming, so later ValueChanged events do
        /// not rewrite the node text.
        /// </summary>
        public override void DisposeView()
        {
            base.DisposeView();
            m_bDontChangeNodeName = true;

            // Clears IsVisible with the same AcceptChanges step as ShowView, so a hidden purchase
            // is not assembled by ApplyChanges and does not look modified.
            DataRowView ldvPurchase = (DataRowView)m_BindingSource.Current;
            if (ldvPurchase != null)
            {
                DataRowState ldrsCurrent = ldvPurchase.Row.RowState;
                ldvPurchase.Row["IsVisible"] = false;
                if (ldrsCurrent == DataRowState.Unchanged)
                    ldvPurchase.Row.AcceptChanges();
            }
        }

        /// <summary>
        /// The Generate Unlock Key button is shown, and its menu and context items enabled, only
        /// when the license XML has a Format element whose Attribute is "UnlockKey", that is, when
        /// the license type defines such a field.
        /// </summary>
        public override void EnableContextMenu()
        {
            base.EnableContextMenu();
            tsbGenerateUnlockKey.Visible        = (m_xmlLicenseDoc != null && m_xmlLicenseDoc.SelectSingleNode("//Format[@Attribute='UnlockKey']") != null);
            tsmiGenerateUnlockKey.Enabled       = tsbGenerateUnlockKey.Visible;
            tscmiGenerateUnlockKey.Enabled      = tsbGenerateUnlockKey.Visible;
        }

        /// <summary>
        /// Adds this view's DataChanged flag to the base check. The flag is set by
        /// Control_ValueChanged, because edits in the generated controls change only the XML and no
        /// bound column.
        /// </summary>
        public override bool IsDataChanged(int aiPosition)
        {
            return base.IsDataChanged(aiPosition) || this.DataChanged;
        }

        /// <summary>
        /// Commits pending grid and customer edits, makes sure a customer is linked, and lets the
        /// base apply the purchase. It then re-encodes the license only if something that goes into
        /// it has changed.
        /// </summary>
        public override void ApplyChanges()
        {
            int                 i;
            DataRowView         drvData;

            // A pending custom value row is committed only if its Name is non-empty. An unnamed
            // row, such as a blank new grid row, is cancelled, so nameless values never reach the
            // XML. An empty grid just cancels.
            if (m_bsLicenseCustomValues.Count > 0)
            {
                drvData = (DataRowView)m_bsLicenseCustomValues.Current;
                if (!drvData.Row.IsNull("Name") && !string.IsNullOrEmpty((string)drvData["Name"]))
                    m_bsLicenseCustomValues.EndEdit();
                else
                    m_bsLicenseCustomValues.CancelEdit();
            }
            else
                m_bsLicenseCustomValues.CancelEdit();

            DataRowView         drvPurchase = (DataRowView)m_BindingSource.Current;
            if (drvPurchase != null)
            {
                // A purchase without CustomerID gets one here. CustomerSearch(false) links the
                // single match, offers a choice, or silently creates a new customer from the
                // customer text boxes.
                if (drvPurchase.Row.IsNull("CustomerID"))
                    CustomerSearch(false);

                // Customer edits are committed before base.ApplyChanges, so the customer row state
                // checked below reflects them.
                DataRowView     drvCustomer = (DataRowView)m_bsCustomer.Current;
                if (drvCustomer != null)
                    m_bsCustomer.EndEdit();

                base.ApplyChanges();

                // True when the view flagged edits, when the purchase or customer row is Added or
                // Modified, or when no customer row is current. Example: unchanged purchase and
                // customer with no control edits gives false, unless the custom value checks below
                // set it.
                bool            lbAssemble = m_bDataChanged ||
                                             drvPurchase.Row.RowState == DataRowState.Added ||
                                             drvPurchase.Row.RowState == DataRowState.Modified ||
                                             (drvCustomer == null ||
                                             drvCustomer.Row.RowState == DataRowState.Added ||
                                             drvCustomer.Row.RowState == DataRowState.Modified);
                // A different number of CustomValue elements and grid rows means rows were added
                // or removed. A removal shows up only here, because the loop below looks for Added
                // or Modified rows.
                if (m_xmlLicenseDoc != null && 
                    m_xmlLicenseDoc.SelectNodes("//CustomValue").Count != m_bsLicenseCustomValues.Count)
                    lbAssemble = true;

                // Stops at the first Added or Modified custom value. The loop moves the grid
                // source's Position, leaving it on the last row examined.
                for (i = 0; i < m_bsLicenseCustomValues.Count; i++)
                {
                    m_bsLicenseCustomValues.Position = i;
                    drvData = (DataRowView)m_bsLicenseCustomValues.Current;

                    if (drvData.Row.RowState == DataRowState.Added ||
                        drvData.Row.RowState == DataRowState.Modified)
                    {
                        lbAssemble = true;
                        break;
                    }
                }

                // Assembles only the purchase flagged as shown. AssembleLicense reads the
                // generated controls, and those belong to the purchase shown in the view.
                if (lbAssemble && Convert.ToBoolean(drvPurchase.Row["IsVisible"]))
                    this.AssembleLicense();
            }
        }

        /// <summary>
        /// Has the same "Name - date" form as the tree node text and the delete prompt; the "s"
        /// format writes the date as yyyy-MM-ddTHH:mm:ss. Without a customer the name part is "No
        /// Name Purchase"; without a purchase row the text is just "No Name Purchase".
        /// </summary>
        public override string ViewName
        {
            get 
            {
                DataRowView     drvSale = (DataRowView)m_BindingSource.Current;
                if (drvSale != null)
                {
                    DataRowView drvCustomer = (DataRowView)m_bsCustomer.Current;
                    if (drvCustomer != null)
                        return string.Format("{0} - {1:s}", drvCustomer["Name"], drvSale["PurchaseDate"]);
                    else
                        return string.Format("{0} - {1:s}", "No Name Purchase", drvSale["PurchaseDate"]);
                }
                else
                    return "No Name Purchase";
            }
        }

        #endregion
        #region Private functions

        /// <summary>
        /// Reads the license type view from the parent node's tag and the version view from the
        /// grandparent's tag. Format rows come from the license type's LicenseFormats source;
        /// decoding is done by the version view.
        /// </summary>
        void DisassembleLicense()
        {
            DataRowView         drvPurchase = (DataRowView)m_BindingSource.Current;
            TreeNode            loLicParent = m_TreeNode.Parent;
            DbTreeNodeProperties loProp     = (DbTreeNodeProperties)loLicParent.Tag;
            LicenseTypeView     loLicense   = (LicenseTypeView)loProp.View;
            BindingSource       loBd        = loLicense.LicenseFormats;
            TreeNode            loProdParent= loLicParent.Parent;
            DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
            VersionView         loVersion   = (VersionView)loProdProp.View;

            // Clear out custom values...
            m_DatabaseManager.DataSet.Tables["LicenseCustomValues"].Rows.Clear();

            // Storage of LicenseEncoded depends on the database. Under MSAccess the column already
            // holds text; otherwise it holds bytes that are Base64-encoded first, so DecodeLicense
            // gets a string in both cases. A null column falls to the fresh skeleton below.
            if (!drvPurchase.Row.IsNull("LicenseEncoded"))
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                    m_xmlLicenseDoc = loVersion.DecodeLicense(drvPurchase["LicenseEncoded"].ToString());
                else
                    m_xmlLicenseDoc = loVersion.DecodeLicense(Convert.ToBase64String((byte[])drvPurchase["LicenseEncoded"]));
                
                // A decoded document without a root element is replaced by the same empty skeleton
                // used for purchases that have no license yet.
                if (m_xmlLicenseDoc.DocumentElement != null)
                {
                    m_xCustomerElement = (XmlElement)m_xmlLicenseDoc.SelectSingleNode("//Customer");

                    // A license with no Customer element gets an empty one under the root, so the
                    // attribute handling below always has a target.
                    if (m_xCustomerElement == null)
                        m_xCustomerElement = (XmlElement)m_xmlLicenseDoc.DocumentElement.AppendChild(
                                                        m_xmlLicenseDoc.CreateElement("Customer"));
                    // Customer attributes without a matching Attribute among the license type's
                    // format rows are removed, together with their Format element under the root.
                    // Example: the license stores Customer@Seats and a Format for Seats, but the
                    // format rows no longer list Seats; both are dropped.
                    XmlNodeList xAttributes = m_xCustomerElement.SelectNodes("@*");
                    foreach (XmlAttribute xAttribute in xAttributes)
                    {
                        if (loBd.Find("Attribute", xAttribute.LocalName) < 0)
                        {
                            m_xCustomerElement.RemoveAttributeNode(xAttribute);
                            string lsXPath = string.Format("Format[@Attribute=\"{0}\"]", xAttribute.LocalName);
                            XmlElement lxFormat;
                            if ((lxFormat = (XmlElement)m_xmlLicenseDoc.DocumentElement.SelectSingleNode(lsXPath)) != null)
                                lxFormat.ParentNode.RemoveChild(lxFormat);
                        }
                    }

                    // Copies every CustomValue element, at any depth, into LicenseCustomValues
                    // through AddTreeNode. One dictionary is reused, since both keys are
                    // overwritten on each pass.
                    xAttributes = m_xmlLicenseDoc.DocumentElement.SelectNodes("//CustomValue");
                    Dictionary<string, object> keyValueList = new Dictionary<string, object>();
                    foreach (XmlElement lxAttribute in xAttributes)
                    {
                        keyValueList["Name"]        = lxAttribute.GetAttribute("Name");
                        keyValueList["CustomValue"] = lxAttribute.GetAttribute("Value");
                        AddTreeNode("LicenseCustomValues", keyValueList, false);
                    }
                }
                else
                {
                    m_xmlLicenseDoc = new XmlDocument();
                    m_xmlLicenseDoc.AppendChild(m_xmlLicenseDoc.CreateElement("Cylarel.License"));
                    m_xCustomerElement = (XmlElement)m_xmlLicenseDoc.DocumentElement.AppendChild(
                                                    m_xmlLicenseDoc.CreateElement("Customer"));
                }
            }
            else
            {
                // A purchase with null LicenseEncoded starts from a root "Cylarel.License" holding
                // an empty Customer element.
                m_xmlLicenseDoc = new XmlDocument();
                m_xmlLicenseDoc.AppendChild(m_xmlLicenseDoc.CreateElement("Cylarel.License"));
                m_xCustomerElement = (XmlElement)m_xmlLicenseDoc.DocumentElement.AppendChild(
                                                    m_xmlLicenseDoc.CreateElement("Customer"));
            }

            // Add the default custom values that are still missing
            BindingSource   loCustomValues = loLicense.CustomValues;
            // Each default custom value of the license type whose Name is not yet in the grid is
            // added with its default value. Names already loaded from the license keep their
            // stored values. This loop moves the Position of loCustomValues.
            for (int i = 0; i < loCustomValues.Count; i++)
            {
                loCustomValues.Position = i;
                DataRowView drvCustom = (DataRowView)loCustomValues.Current;
                if (m_bsLicenseCustomValues.Find("Name", drvCustom["Name"]) < 0)
                {
                    Dictionary<string, object> keyValueList = new Dictionary<string, object>();
                    keyValueList["Name"]        = drvCustom["Name"];
                    keyValueList["CustomValue"] = drvCustom["CustomValue"];
                    AddTreeNode("LicenseCustomValues", keyValueList, false);
                }
            }
            // Marks all loaded rows Unchanged, so the Added and Modified scan in ApplyChanges sees
            // only real user edits.
            m_DatabaseManager.DataSet.Tables["LicenseCustomValues"].AcceptChanges();

            // Fields are laid out in two columns, at x 4 and x 300, with rows 24 pixels apart.
            // Trace: field 1 at (4,0), field 2 at (300,0), field 3 at (4,24), field 4 at (300,24).
            int y = 0, x = 4;
            // Old controls are cleared because their Tags point into the document that was just
            // replaced.
            pnlLicenseFormats.Controls.Clear();

            // Searched with "//", so the root is found even if the decoded document has a
            // different top element above it.
            XmlElement lxRootElement = (XmlElement)m_xmlLicenseDoc.SelectSingleNode("//Cylarel.License");
            for (int i = 0; i < loBd.Count; i++)
            {
                loBd.Position = i;
                DataRowView         drvData   = (DataRowView)loBd.Current;
                string      lsAttributeName = drvData["Attribute"].ToString();

                // Every format attribute gets a Customer attribute, empty when new, so
                // AddFieldLabelPair always receives an existing XmlAttribute to bind to.
                if (!m_xCustomerElement.HasAttribute(lsAttributeName)) 
                    m_xCustomerElement.SetAttribute(lsAttributeName, "");

                string lsXPath = string.Format("Format[@Attribute=\"{0}\"]", lsAttributeName);
                // A format with no Format element under the root gets a new one, filled from the
                // format row by FillLicenseFormat. Existing Format elements are left as decoded.
                if (lxRootElement.SelectSingleNode(lsXPath) == null)
                {
                    XmlElement lxFormat = (XmlElement)lxRootElement.AppendChild(m_xmlLicenseDoc.CreateElement("Format"));
                    this.FillLicenseFormat(drvData.Row, lxFormat);
                }

                // ActivationKey is edited through txtActivationKey, which is bound to the purchase
                // row, so it gets no generated control. AssembleLicense copies it into the
                // Customer element.
                if (lsAttributeName != "ActivationKey")
                {
                    // Label width is 130, control width 150, no combo items are passed, and the
                    // read-only flag comes from the format row.
                    this.AddFieldLabelPair(x, y, 130, 150, drvData["Label"].ToString(), drvData["Control"].ToString(),
                        m_xCustomerElement.Attributes[lsAttributeName], null, Convert.ToBoolean(drvData["Readonly"]));
                    // Toggles between the two columns; y grows only after the right-hand column
                    // has been filled.
                    x = (x == 4) ? 300 : 4;
                    y = (x == 300) ? y : y + 24;
                }
            }
        }

        /// <summary>
        /// Does nothing when the node has no parent. Otherwise it rewrites ProductDescription from
        /// the product, version and license type rows. It then fills Customer from the controls and
        /// the customer row, and rebuilds CustomValue elements from the grid. Finally it encodes
        /// the result into LicenseEncoded.
        /// </summary>
        void AssembleLicense()
        {
            if (m_TreeNode.Parent != null)
            {
                // If no root exists yet, DisassembleLicense runs first, so the skeleton and the
                // generated controls are in place.
                if (m_xmlLicenseDoc.DocumentElement == null)
                    DisassembleLicense();

                // Reuses an existing ProductDescription element anywhere in the document,
                // otherwise appends one under the root.
                XmlElement      lxProductDescription = (XmlElement)m_xmlLicenseDoc.SelectSingleNode("//ProductDescription");

                if (lxProductDescription == null)
                    lxProductDescription = (XmlElement)m_xmlLicenseDoc.DocumentElement.AppendChild(
                                                        m_xmlLicenseDoc.CreateElement("ProductDescription"));

                TreeNode            loLicParent = m_TreeNode.Parent;
                DbTreeNodeProperties loProp     = (DbTreeNodeProperties)loLicParent.Tag;
                LicenseTypeView     loLicense   = (LicenseTypeView)loProp.View;
                TreeNode            loProdParent= loLicParent.Parent;
                DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
                VersionView         loVersion   = (VersionView)loProdProp.View;
                // The product view comes from the great-grandparent node, one level above the
                // version.
                TreeNode            loPrjParent = loProdParent.Parent;
                DbTreeNodeProperties loPrjProp  = (DbTreeNodeProperties)loPrjParent.Tag;
                ProductView         loProduct   = (ProductView)loPrjProp.View;

                DataRowView drvProduct  = (DataRowView)loProduct.BindingSource.Current;
                DataRowView drvVersion  = (DataRowView)loVersion.BindingSource.Current;
                DataRowView drvLicType  = (DataRowView)loLicense.BindingSource.Current;
                DataRowView drvPurchase = (DataRowView)this.BindingSource.Current;

                lxProductDescription.SetAttribute("Name", drvProduct["Name"].ToString());
                lxProductDescription.SetAttribute("Description", drvProduct["Description"].ToString());
                lxProductDescription.SetAttribute("Company", drvProduct["Company"].ToString());
                lxProductDescription.SetAttribute("Version", string.Format("{0}.{1}.{2}.{3}", drvVersion["Major"],
                    drvVersion["Minor"], drvVersion["Build"], drvVersion["Revision"]));
                lxProductDescription.SetAttribute("AssemblyQName", drvVersion["AssemblyQName"].ToString());
                lxProductDescription.SetAttribute("License", drvLicType["Name"].ToString());
                lxProductDescription.SetAttribute("LicenseID", drvLicType["LicenseID"].ToString());

                // The version's UnlockKeyMask is encoded with its CryptoProvider and RC2_Key and
                // stored as UKM. A failure only shows a message. Assembly continues, leaving any
                // earlier UKM value in place.
                try
                {
                    string lsUKM = CryptoHelper.EncodeString(Convert.ToInt32(drvVersion["CryptoProvider"]), 
                        drvVersion["UnlockKeyMask"].ToString(), drvVersion["RC2_Key"].ToString());
                    lxProductDescription.SetAttribute("UKM", lsUKM);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format(m_rmMessages.GetString("LicenseEncodeException"), ex.Message), MainForm.m_sApplicationName,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // Control values go into the Customer attributes first. A non-empty activation key
                // then overwrites ActivationKey; an empty text box leaves the attribute as it was.
                UpdateElementAttributes(m_xCustomerElement);
                if (!string.IsNullOrEmpty(txtActivationKey.Text))
                    m_xCustomerElement.SetAttribute("ActivationKey", txtActivationKey.Text);

                // Ensures a customer is linked before the customer row is read; CustomerSearch may
                // link an existing customer or create one.
                if (drvPurchase.Row.IsNull("CustomerID"))
                    CustomerSearch(false);

                DataRowView drvCustomer = (DataRowView)m_bsCustomer.Current;

                // Copies the UnlockKey attribute, which a generated UnlockKey field may have set,
                // into the purchase row. GetAttribute yields an empty string when the attribute is
                // absent.
                drvPurchase.Row["UnlockKey"] = m_xCustomerElement.GetAttribute("UnlockKey");

                // Passes the customer row to FillAllAttributes together with the Customer element.
                // CreatePurchaseXMLDocument uses the same helper to fill its elements.
                m_DatabaseManager.FillAllAttributes(drvCustomer, m_xCustomerElement);

                // Every existing CustomValue element is removed, working from the last index down.
                // They are then recreated in grid order, so the XML mirrors the grid, duplicate
                // names included.
                XmlNodeList xCustomValues = m_xmlLicenseDoc.SelectNodes("//CustomValue");
                for (int i = xCustomValues.Count - 1; i >= 0; i--)
                    xCustomValues[i].ParentNode.RemoveChild(xCustomValues[i]);
                
                for (int i = 0; i < m_bsLicenseCustomValues.Count; i++)
                {
                    m_bsLicenseCustomValues.Position = i;
                    DataRowView         drvCustomValue = (DataRowView)m_bsLicenseCustomValues.Current;

                    XmlElement lxAttribute = (XmlElement)m_xmlLicenseDoc.DocumentElement.AppendChild(
                                                        m_xmlLicenseDoc.CreateElement("CustomValue"));
                    lxAttribute.SetAttribute("Name", drvCustomValue["Name"].ToString());
                    lxAttribute.SetAttribute("Value", drvCustomValue["CustomValue"].ToString());
                }

                // Stores the encoded text as is under MSAccess, and as the bytes of the Base64
                // result otherwise, the mirror of the decoding in DisassembleLicense.
                if (loVersion != null)
                {
                    if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                        drvPurchase.Row["LicenseEncoded"] = loVersion.EncodeLicense(m_xmlLicenseDoc);
                    else
                        drvPurchase.Row["LicenseEncoded"] = Convert.FromBase64String(loVersion.EncodeLicense(m_xmlLicenseDoc));
                }
            }
        }
        
        /// <summary>
        /// Places a bold label at (aiX, aiY) and the control 10 pixels past the label. asType has
        /// the form "TypeName;arg1;arg2;arg3", with TypeName looked up in the Windows Forms
        /// assembly. Returns the new control, or null when asType is blank, in which case only the
        /// label is added.
        /// </summary>
        Control AddFieldLabelPair(int aiX, int aiY, int aiLabelWidth, int aiWidth, string asLabel, string asType,
            XmlAttribute attribute, object[] aaItems, bool abReadonly)
        {
            Label loLabel;
            loLabel = new Label();
            loLabel.Text        = asLabel;
            loLabel.TextAlign   = ContentAlignment.MiddleLeft;
            loLabel.Font        = new Font(this.pnlLicenseFormats.Font, this.pnlLicenseFormats.Font.Style | FontStyle.Bold);
            loLabel.Location    = new Point(aiX, aiY);
            loLabel.Size        = new Size(aiLabelWidth, 20);
            this.pnlLicenseFormats.Controls.Add(loLabel);

            Control loControl = null;
            if (asType.Trim() != string.Empty)
            {
                // For NumericUpDown the extra parts are minimum, maximum and increment. Example:
                // "System.Windows.Forms.NumericUpDown;1;10;2" gives a range from 1 to 10 in steps
                // of 2.
                string[] larrParams = asType.Split(';');

                // Only types in the assembly that holds TextBox resolve. An unknown name throws
                // the TypeLoadException below, and that exception leaves DisassembleLicense part
                // way through the field loop.
                Assembly objAssembly = typeof(System.Windows.Forms.TextBox).Assembly;
                Type     objType     = objAssembly.GetType(larrParams[0]);
                if (objType != null)
                {
                    loControl = (Control)Activator.CreateInstance(objType);
                    loControl.Font      = this.pnlLicenseFormats.Font;
                    loControl.Location  = new Point(aiX + aiLabelWidth + 10, aiY);
                    // Check boxes keep their default size. Every other control gets the given
                    // width, and a height of 21 for combo boxes or 20 otherwise.
                    if (!(loControl is CheckBox))
                    {
                        if (loControl is ComboBox)
                            loControl.Size      = new Size(aiWidth, 21);
                        else
                            loControl.Size      = new Size(aiWidth, 20);

                        // Switches on the full type name. Any other Control type is placed and
                        // tagged but gets no value and no change handler.
                        switch (larrParams[0])
                        {
                            case "System.Windows.Forms.TextBox":
                                TextBox loTBox = (TextBox)loControl;
                                // The text starts from the attribute value, and later edits raise
                                // Control_ValueChanged.
                                loTBox.Text = attribute.Value;
                                loTBox.TextChanged += new EventHandler(Control_ValueChanged);
                                break;
                            case "System.Windows.Forms.ComboBox":
                                ComboBox loCBox = (ComboBox)loControl;
                                // DropDownList limits the combo box to its items; SelectedItem is
                                // then matched against the attribute value.
                                loCBox.DropDownStyle = ComboBoxStyle.DropDownList;
                                loCBox.Items.AddRange(aaItems);
                                loCBox.SelectedItem = attribute.Value;
                                loCBox.SelectedIndexChanged += new EventHandler(Control_ValueChanged);
                                break;
                            case "System.Windows.Forms.NumericUpDown":
                                NumericUpDown loNumericUpDown = (NumericUpDown)loControl;
                                // When a part is missing, the fallback value is used directly: 0
                                // for the minimum, int.MaxValue for the maximum, 1 for the
                                // increment. The same numbers are passed to GetInteger as its
                                // second argument.
                                if (larrParams.Length > 1)
                                    loNumericUpDown.Minimum = ResourceLoader.GetInteger(larrParams[1], 0);
                                else
                                    loNumericUpDown.Minimum = 0;

                                if (larrParams.Length > 2)
                                    loNumericUpDown.Maximum = ResourceLoader.GetInteger(larrParams[2], int.MaxValue);
                                else
                                    loNumericUpDown.Maximum = int.MaxValue;

                                if (larrParams.Length > 3)
                                    loNumericUpDown.Increment = ResourceLoader.GetInteger(larrParams[3], 1);
                                else
                                    loNumericUpDown.Increment = 1;

                                // An unparsable value, or one outside the range, raises an
                                // exception and falls back to Minimum. Example: "abc", or 50 with
                                // a maximum of 10, both show the minimum.
                                try
                                {
                                    loNumericUpDown.Value = decimal.Parse(attribute.Value);
                                }
                                catch (Exception)
                                {
                                    loNumericUpDown.Value = loNumericUpDown.Minimum;
                                }
                                loNumericUpDown.ValueChanged += new EventHandler(Control_ValueChanged);;
                                break;
                            case "System.Windows.Forms.DateTimePicker":
                                DateTimePicker loDtp = (DateTimePicker)loControl;
                                // Short date format; the time of day is not edited here.
                                loDtp.Format = DateTimePickerFormat.Short;
                                // A value that DateTime.Parse cannot read, including the empty
                                // default, shows the current date instead.
                                try
                                {
                                    loDtp.Value = DateTime.Parse(attribute.Value);
                                }
                                catch (Exception)
                                {
                                    loDtp.Value = DateTime.Now;
                                }
                                loDtp.ValueChanged += new EventHandler(Control_ValueChanged);;
                                break;
                        }
                    }
                    else
                    {
                        // Starts checked. A read-only box stays checked and disabled with no
                        // handler, whatever the stored value. An editable box shows checked only
                        // when the value is exactly "True", the text Boolean.ToString writes back.
                        CheckBox lcbCheckBox = (CheckBox)loControl;
                        lcbCheckBox.Checked = true;
                        lcbCheckBox.Enabled = !abReadonly;
                        if (lcbCheckBox.Enabled)
                        {
                            lcbCheckBox.Checked = (attribute.Value == Boolean.TrueString);
                            lcbCheckBox.CheckedChanged += new EventHandler(Control_ValueChanged);
                        }
                    }
                }
                else
                    throw new TypeLoadException("Couldn't find " + asType + " class definition.");
            }
            // The XmlAttribute goes into Tag. UpdateElementAttributes, the unlock key handler and
            // the activation key handler find fields through it.
            if (loControl != null)
            {
                loControl.Tag = attribute;
                this.pnlLicenseFormats.Controls.Add(loControl);
            }
            return loControl;
        }

        /// <summary>
        /// Writes each tagged control's value into the XmlAttribute or CDATA section held in its
        /// Tag. The output is text for TextBox and ComboBox, "True" or "False" for CheckBox, the
        /// decimal text for NumericUpDown, and an end-of-day timestamp for DateTimePicker.
        /// </summary>
        void UpdateElementAttributes(XmlElement axCustomer)
        {
            string      lsValue;
            DateTime    ldtValue;
            foreach (Control c in this.pnlLicenseFormats.Controls)
            {
                if (c.Tag != null)
                {
                    // A tagged control of any other type writes an empty string.
                    lsValue = "";
                    if (c is TextBox || c is ComboBox)
                        lsValue = c.Text;
                    else if (c is CheckBox)
                        lsValue = ((CheckBox)c).Checked.ToString();
                    else if (c is NumericUpDown)
                        lsValue = ((NumericUpDown)c).Value.ToString();
                    else if (c is DateTimePicker)
                    {
                        ldtValue = ((DateTimePicker)c).Value;
                        // Dates are stored as the last moment of the chosen day. A pick at 09:30
                        // becomes T23:59:59 of that day; the "s" format drops the milliseconds.
                        ldtValue = new DateTime(ldtValue.Year, ldtValue.Month, ldtValue.Day, 23, 59, 59, 999);
                        lsValue = ldtValue.ToString("s");
                    }

                    if (c.Tag is XmlAttribute)
                    {
                        XmlAttribute myAttribute = (XmlAttribute)c.Tag;
                        myAttribute.Value = lsValue;
                    }
                    else if (c.Tag is XmlCDataSection)
                    {
                        XmlCDataSection cdata = (XmlCDataSection)c.Tag;
                        cdata.Data = lsValue;
                    }
                }
            }
        }

        /// <summary>
        /// Builds an AND filter from every non-empty customer field: text fields through
        /// MapLikeValue, country and state as equality through MapDbValue. It counts matches first.
        /// More than one opens a dialog with at most 250 rows ordered by Customer_Name; one is
        /// linked directly; none creates a new customer from the fields.
        /// </summary>
        void CustomerSearch(bool abInformNew)
        {
            string lsSQL = "Select TOP 250 * From CustomerView";
            string lsWhere = "";

            // The name column is Customer_Name in CustomerView; the other fields use their own
            // column names.
            if (txtName.Text.Trim() != string.Empty)
                lsWhere += "Customer_Name" + m_DatabaseManager.MapLikeValue(txtName.Text.Trim());

            if (txtEMail.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "EMail" + m_DatabaseManager.MapLikeValue(txtEMail.Text.Trim());
            }

            if (txtFirstName.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "FirstName" + m_DatabaseManager.MapLikeValue(txtFirstName.Text.Trim());
            }

            if (txtLastName.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "LastName" + m_DatabaseManager.MapLikeValue(txtLastName.Text.Trim());
            }

            if (txtSalutation.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Salutation" + m_DatabaseManager.MapLikeValue(txtSalutation.Text.Trim());
            }

            if (txtCompany.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Company" + m_DatabaseManager.MapLikeValue(txtCompany.Text.Trim());
            }

            if (txtAddress.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Address" + m_DatabaseManager.MapLikeValue(txtAddress.Text.Trim());
            }

            if (txtCity.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "City" + m_DatabaseManager.MapLikeValue(txtCity.Text.Trim());
            }

            if (txtPostCode.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "PostCode" + m_DatabaseManager.MapLikeValue(txtPostCode.Text.Trim());
            }

            if (txtPhone.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Phone" + m_DatabaseManager.MapLikeValue(txtPhone.Text.Trim());
            }

            if (txtFax.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Fax" + m_DatabaseManager.MapLikeValue(txtFax.Text.Trim());
            }

            if (txtComments.Text.Trim() != string.Empty)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Comments" + m_DatabaseManager.MapLikeValue(txtComments.Text.Trim());
            }

            // SelectedIndex -1 means no selection, so an empty combo box adds no condition.
            if (cbCountry.SelectedIndex != -1)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "Country=" + m_DatabaseManager.MapDbValue(cbCountry.SelectedValue);
            }

            if (cbState.SelectedIndex != -1)
            {
                if (lsWhere != string.Empty)
                    lsWhere += " AND ";
                lsWhere += "State=" + m_DatabaseManager.MapDbValue(cbState.SelectedValue);
            }

            if (lsWhere != string.Empty)
                lsSQL += " Where " + lsWhere;

            lsSQL += " Order By Customer_Name";

            // The count uses the same WHERE clause, so the branch taken agrees with the list and
            // the single-id query below.
            int liCount = (int)m_DatabaseManager.ExecuteScalar(
                "Select count(*) From CustomerView" + (lsWhere != string.Empty ? (" Where " + lsWhere) : ""), null);
            if (liCount > 1)
            {
                // Null from ExecuteReader skips the dialog, and the purchase stays unlinked.
                DbDataReader      DataReader = m_DatabaseManager.ExecuteReader(lsSQL);

                if (DataReader != null)
                {
                    SelectCustomerForm loDlg = new SelectCustomerForm(DataReader);
                    if (loDlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only the first checked item is used. Cancelling or checking nothing
                        // leaves the purchase unchanged.
                        if (loDlg.lvCustomer.CheckedItems.Count > 0)
                        {

                            ListViewItem loItem = loDlg.lvCustomer.CheckedItems[0];
                            // The customer id is read from the sixth column of the dialog's list.
                            int liCustomerID = Int32.Parse(loItem.SubItems[5].Text);

                            // Loads the chosen customer into the data set, so the relation and the
                            // Find below can see it.
                            m_DatabaseManager.FillCustomer(liCustomerID);

                            DataRowView loDRV = (DataRowView)m_BindingSource.Current;
                            // Pending purchase edits are committed before CustomerID is assigned.
                            loDRV.EndEdit();
                            loDRV.Row["CustomerID"] = liCustomerID;

                            // Moves the customer source onto the linked customer; Find returns -1
                            // when the id is not in the related rows.
                            m_bsCustomer.Position = -1;
                            m_bsCustomer.Position = m_bsCustomer.Find("CustomerID", liCustomerID);
                        }
                    }
                    // The reader is closed only after the dialog, which receives the open reader.
                    DataReader.Close();
                }
            }
            else if (liCount == 1)
            {
                // Exactly one match, so the same filter returns that customer's id directly.
                int liCustomerID = (int)m_DatabaseManager.ExecuteScalar(
                    "Select CustomerID From CustomerView" + (lsWhere != string.Empty ? (" Where " + lsWhere) : ""), null);
                m_DatabaseManager.FillCustomer(liCustomerID);

                DataRowView loDRV = (DataRowView)m_BindingSource.Current;
                loDRV.EndEdit();
                loDRV.Row["CustomerID"] = liCustomerID;

                m_bsCustomer.Position = -1;
                m_bsCustomer.Position = m_bsCustomer.Find("CustomerID", liCustomerID);
            }
            else // No Customers
            {
                // Only interactive searches announce that a new customer is being created;
                // ApplyChanges and AssembleLicense create one silently.
                if (abInformNew)
                    MessageBox.Show(m_rmMessages.GetString("CustomerNotFound"), MainForm.m_sApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                // The new customer takes the trimmed text box values. Country and state fall back
                // to the settings' defaults when nothing is selected.
                Dictionary<string, Object> keyValueList = new Dictionary<string, object>();
                keyValueList["Name"]        = txtName.Text.Trim();
                keyValueList["EMail"]       = txtEMail.Text.Trim();
                keyValueList["FirstName"]   = txtFirstName.Text.Trim();
                keyValueList["LastName"]    = txtLastName.Text.Trim();
                keyValueList["Salutation"]  = txtSalutation.Text.Trim();
                keyValueList["Company"]     = txtCompany.Text.Trim();
                keyValueList["Address"]     = txtAddress.Text.Trim();
                keyValueList["City"]        = txtCity.Text.Trim();
                keyValueList["PostCode"]    = txtPostCode.Text.Trim();
                keyValueList["Phone"]       = txtPhone.Text.Trim();
                keyValueList["Fax"]         = txtFax.Text.Trim();
                keyValueList["Comments"]    = txtComments.Text.Trim();
                if (cbCountry.SelectedIndex != -1)
                    keyValueList["Country"] = cbCountry.SelectedValue;
                else
                    keyValueList["Country"] = m_Settings.DefaultCountry;
                if (cbState.SelectedIndex != -1)
                    keyValueList["State"]   = cbState.SelectedValue;
                else
                    keyValueList["State"]   = m_Settings.DefaultState;

                DataRowView loDRV = (DataRowView)m_BindingSource.Current;
                loDRV.EndEdit();
                // AddTreeNode returns the new Customer row; its CustomerID then links the
                // purchase.
                DataRow         ldr = AddTreeNode("Customer", keyValueList, false);

                loDRV.Row["CustomerID"] = ldr["CustomerID"];

                m_bsCustomer.Position = -1;
                m_bsCustomer.Position = m_bsCustomer.Find("CustomerID", ldr["CustomerID"]);
            }
        }

        /// <summary>
        /// Shared change handler for every generated control; it sets the flag that IsDataChanged
        /// reports.
        /// </summary>
        void Control_ValueChanged(object sender, EventArgs e)
        {
            this.DataChanged = true;
        }

        #endregion

        private void pnlPurchase_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shared by the toolbar, menu and context menu. It passes true so the user is told when no
        /// customer matched.
        /// </summary>
        private void tsmiSearchCustomer_Click(object sender, EventArgs e)
        {
            this.CustomerSearch(true);
        }

        /// <summary>
        /// Also wired to txtName.TextChanged. It keeps the node text as "Name - date", the format
        /// ViewName uses, and skips updates during init mode or while the view is being hidden.
        /// </summary>
        private void dtpPurchaseDate_ValueChanged(object sender, EventArgs e)
        {
            if (m_bInitMode == false && m_bDontChangeNodeName == false)
            {
                string lsNodeName = string.Format("{0} - {1:s}", this.txtName.Text, this.dtpPurchaseDate.Value);
                m_TreeNode.Text = lsNodeName;
            }
        }

        /// <summary>
        /// Refreshes the unlock key items each time the context menu opens, since a load may have
        /// changed the license formats.
        /// </summary>
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            this.EnableContextMenu();
        }

        /// <summary>
        /// The prompt reads "Purchase: " (localized) followed by the same "Name - date" text as the
        /// node.
        /// </summary>
        private void tsmiDeleteSale_Click(object sender, EventArgs e)
        {
            DeleteViewNode(m_rmMessages.GetString("Purchase") + ": " + 
                string.Format("{0} - {1:s}", this.txtName.Text, this.dtpPurchaseDate.Value));
        }

        /// <summary>
        /// Assembles first, so the file holds the current state. The file name is suggested from
        /// the version's DefaultFileName. On a write error the user can answer Yes to retry the
        /// same path without seeing the dialog again, or No to stop. The stream is closed in
        /// finally on every pass.
        /// </summary>
        private void tsmiSaveLicenseToFile_Click(object sender, EventArgs e)
        {
            this.AssembleLicense();
            TreeNode            loLicParent = m_TreeNode.Parent;
            DbTreeNodeProperties loProp     = (DbTreeNodeProperties)loLicParent.Tag;
            LicenseTypeView     loLicense   = (LicenseTypeView)loProp.View;
            TreeNode            loProdParent= loLicParent.Parent;
            DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
            VersionView         loVersion   = (VersionView)loProdProp.View;
            
            DataRowView         drvVersion  = (DataRowView)loVersion.BindingSource.Current;
            sfdLicense.FileName = drvVersion.Row.IsNull("DefaultFileName") ? "" : drvVersion["DefaultFileName"].ToString();
            if (this.sfdLicense.ShowDialog() == DialogResult.OK)
            {
                bool lbRepeat = true;
                while (lbRepeat)
                {
                    FileStream  fs = null;

                    try
                    {
                        DataRowView drvPurchase = (DataRowView)this.BindingSource.Current;
                        byte[]      edata;
                        // Under MSAccess the column's text is Base64-decoded; otherwise its bytes
                        // are written unchanged.
                        if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                            edata = Convert.FromBase64String(drvPurchase.Row["LicenseEncoded"].ToString());
                        else
                            edata = (byte[])drvPurchase.Row["LicenseEncoded"];
                        // FileMode.Create overwrites an existing file.
                        fs = File.Open(sfdLicense.FileName, FileMode.Create, FileAccess.Write);
                        fs.Write(edata, 0, edata.Length);
                        lbRepeat = false;
                    }
                    catch (Exception ex)
                    {
                        string s = string.Format(m_rmMessages.GetString("SaveLicenseFileException"), ex.Message, sfdLicense.FileName);
                        if (MessageBox.Show(s,
                            MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                            lbRepeat = false;
                    }
                    finally
                    {
                        if (fs != null)
                            fs.Close();
                    }
                }
            }
        }
        
        /// <summary>
        /// Takes UserData from the first TextBox tagged with a UserData attribute, empty if none.
        /// After ensuring a customer, it calls GenerateUnlockKey with the license type name, the
        /// customer name and that data, null names becoming empty strings. The result goes into
        /// every TextBox tagged UnlockKey.
        /// </summary>
        private void tsmiGenerateUnlockKey_Click(object sender, EventArgs e)
        {
            TreeNode            loLicParent = m_TreeNode.Parent;
            DbTreeNodeProperties loProp     = (DbTreeNodeProperties)loLicParent.Tag;
            LicenseTypeView     loLicense   = (LicenseTypeView)loProp.View;
            TreeNode            loProdParent= loLicParent.Parent;
            DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
            VersionView         loVersion   = (VersionView)loProdProp.View;

            string              lsUserData = "";
            foreach (Control c in this.pnlLicenseFormats.Controls)
            {
                if (c.Tag != null && c is TextBox && c.Tag is XmlAttribute)
                {
                    XmlAttribute    attribute = (XmlAttribute)c.Tag;
                    if (attribute.LocalName == "UserData")
                    {
                        lsUserData = c.Text;
                        break;
                    }
                }
            }

            DataRowView         drvLicense  = (DataRowView)loLicense.BindingSource.Current;
            DataRowView         drvCustomer = (DataRowView)m_bsCustomer.Current;
            // With no linked customer a silent search runs first; only if that still leaves none
            // is the error shown.
            if (drvCustomer == null)
            {
                CustomerSearch(false);
                drvCustomer = (DataRowView)m_bsCustomer.Current;
            }
            string lsHDPSerial;
            if (drvCustomer != null)
            {
                lsHDPSerial = loVersion.GenerateUnlockKey(drvLicense.Row.IsNull("Name") ? "" : drvLicense["Name"].ToString(),
                    drvCustomer.Row.IsNull("Name") ? "" : drvCustomer["Name"].ToString(), lsUserData);
                foreach (Control c in this.pnlLicenseFormats.Controls)
                {
                    if (c.Tag != null && c is TextBox && c.Tag is XmlAttribute)
                    {
                        XmlAttribute    attribute = (XmlAttribute)c.Tag;
                        if (attribute.LocalName == "UnlockKey")
                        {
                            // Both the attribute and the text are set. The text change raises
                            // Control_ValueChanged, so ApplyChanges will re-encode the license.
                            attribute.Value = lsHDPSerial;
                            c.Text = lsHDPSerial;
                        }
                    }
                }
            }
            else
                MessageBox.Show(m_rmMessages.GetString("CustomerNotCpecified"), MainForm.m_sApplicationName,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Builds the input for the e-mail stylesheets: Version, then LicenseType, then Purchase
        /// holding Customer and License. Each level is filled by FillAllAttributes from its row.
        /// Version also carries ProductName.
        /// </summary>
        private XmlDocument CreatePurchaseXMLDocument(DataRowView ldrvProduct, DataRowView ldrvVersion, DataRowView ldrvLicense, DataRowView ldrvPurchase, DataRowView ldrvCustomer)
        {
            XmlDocument lxPurchaseDoc = new XmlDocument();
            XmlElement lxVersion = (XmlElement)lxPurchaseDoc.AppendChild(lxPurchaseDoc.CreateElement("Version"));
            lxVersion.SetAttribute("ProductName", ldrvProduct["Name"].ToString());
            m_DatabaseManager.FillAllAttributes(ldrvVersion, lxVersion);
            XmlElement lxLicenseType = (XmlElement)lxVersion.AppendChild(lxPurchaseDoc.CreateElement("LicenseType"));
            m_DatabaseManager.FillAllAttributes(ldrvLicense, lxLicenseType);
            XmlElement lxPurchase = (XmlElement)lxLicenseType.AppendChild(lxPurchaseDoc.CreateElement("Purchase"));
            m_DatabaseManager.FillAllAttributes(ldrvPurchase, lxPurchase);

            XmlElement lxCustomer = (XmlElement)lxPurchase.AppendChild(lxPurchaseDoc.CreateElement("Customer"));
            m_DatabaseManager.FillAllAttributes(ldrvCustomer, lxCustomer);
            XmlElement lxLicense = (XmlElement)lxPurchase.AppendChild(lxPurchaseDoc.CreateElement("License"));
            // License gets, for each Format element directly under the Cylarel.License root, the
            // matching Customer attribute value. Formats whose attribute is absent are skipped.
            if (m_xmlLicenseDoc.DocumentElement != null)
            {
                XmlElement root = (XmlElement)this.m_xmlLicenseDoc.SelectSingleNode("//Customer");
                XmlNodeList loNodeList = this.m_xmlLicenseDoc.SelectNodes("//Cylarel.License/Format");
                foreach (XmlElement lxAttribute in loNodeList)
                {
                    string lsAttributeName = lxAttribute.GetAttribute("Attribute");
                    if (root.HasAttribute(lsAttributeName))
                        lxLicense.SetAttribute(lsAttributeName, root.GetAttribute(lsAttributeName));
                }
            }
            return lxPurchaseDoc;
        }

        /// <summary>
        /// Assembles the license, then sends the letter that the version's PurchaseLetterID selects
        /// among the EMailConfig rows. Warnings are shown when no letter is configured or the
        /// customer has no e-mail address. Any failure while building or sending is shown as the
        /// full exception text.
        /// </summary>
        private void tsmiSendConfirmationEMail_Click(object sender, EventArgs e)
        {
            this.AssembleLicense();
            TreeNode loLicParent = m_TreeNode.Parent;
            DbTreeNodeProperties loProp = (DbTreeNodeProperties)loLicParent.Tag;
            LicenseTypeView loLicense = (LicenseTypeView)loProp.View;
            TreeNode loProdParent = loLicParent.Parent;
            DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
            VersionView loVersion = (VersionView)loProdProp.View;
            TreeNode loPrdParent = loProdParent.Parent;
            DbTreeNodeProperties loPrdProp = (DbTreeNodeProperties)loPrdParent.Tag;
            ProductView loProduct = (ProductView)loPrdProp.View;

            DataRowView drvProduct = (DataRowView)loProduct.BindingSource.Current;
            DataRowView drvVersion = (DataRowView)loVersion.BindingSource.Current;
            DataRowView drvLicense = (DataRowView)loLicense.BindingSource.Current;
            DataRowView drvPurchase = (DataRowView)this.BindingSource.Current;
            DataRowView drvCustomer = (DataRowView)m_bsCustomer.Current;

            // A null PurchaseLetterID is read as -1, meaning no confirmation letter is configured.
            int liPurchaseLetterID = drvVersion.Row.IsNull("PurchaseLetterID") ? -1 : (int)drvVersion["PurchaseLetterID"];
            if (liPurchaseLetterID != -1)
            {
                // The customer must have an id and a non-blank EMail.
                if (drvCustomer.Row.IsNull("CustomerID") == false && drvCustomer.Row.IsNull("EMail") == false && drvCustomer["EMail"].ToString().Trim() != string.Empty)
                {
                    StringBuilder mailBody = new StringBuilder();
                    try
                    {
                        XmlDocument lxPurchaseDoc = CreatePurchaseXMLDocument(drvProduct, drvVersion, drvLicense, drvPurchase, drvCustomer);
                        BindingSource bsEMailConfig = new BindingSource(m_DatabaseManager.DataSet, "EMailConfig");
                        // If no EMailConfig row has this EMailID, nothing is sent and no message
                        // appears.
                        int liRow = bsEMailConfig.Find("EMailID", liPurchaseLetterID);
                        if (liRow > -1)
                        {
                            bsEMailConfig.Position = liRow;
                            DataRowView drvConfig = (DataRowView)bsEMailConfig.Current;

                            XmlDocument xEMailHeader = new XmlDocument();
                            xEMailHeader.AppendChild(xEMailHeader.CreateElement("EMailConfig"));
                            // The config row's columns become attributes on an EMailConfig element
                            // and are read back with GetAttribute, which returns an empty string
                            // for a missing one.
                            m_DatabaseManager.FillAllAttributes(drvConfig, xEMailHeader.DocumentElement);

                            XslCompiledTransform xslTransform = new XslCompiledTransform();
                            // Load the stylesheet.
                            Stream xStream = ResourceLoader.GetFileStream(xEMailHeader.DocumentElement.GetAttribute("FilePath"), true);
                            // The exception is caught below and shown like any other send failure.
                            if (xStream == null)
                                throw new FileNotFoundException("e-Mail XSLT file have not been found!", xEMailHeader.DocumentElement.GetAttribute("FilePath"));

                            XmlTextReader reader = new XmlTextReader(xStream);
                            // A null XmlResolver on the reader, plus null settings and resolver
                            // for Load, means the default XSLT settings apply and no outside
                            // documents are fetched while loading.
                            reader.XmlResolver = null;
                            xslTransform.Load(reader, null, null);
                            reader.Close();
                            xStream.Close();

                            // The transform writes through this writer into mailBody, which then
                            // becomes the body.
                            StringWriter results = new StringWriter(mailBody);

                            // Generate license as XML and transform it to XHTML...
                            xslTransform.Transform(new XmlNodeReader(lxPurchaseDoc), null, results);

                            MailAddress from;
                            from = new MailAddress(xEMailHeader.DocumentElement.GetAttribute("FromField"));

                            MailAddress to;
                            to = new MailAddress(drvCustomer["EMail"].ToString());
                            MailMessage mailMessage = new MailMessage(from, to);

                            // CC and BCC are added only when non-empty; the collections' Add
                            // accepts a comma-separated list.
                            if (xEMailHeader.DocumentElement.GetAttribute("CC") != string.Empty)
                                mailMessage.CC.Add(xEMailHeader.DocumentElement.GetAttribute("CC"));
                            if (xEMailHeader.DocumentElement.GetAttribute("BCC") != string.Empty)
                                mailMessage.Bcc.Add(xEMailHeader.DocumentElement.GetAttribute("BCC"));

                            mailMessage.Subject = xEMailHeader.DocumentElement.GetAttribute("Subject");
                            mailMessage.Body = mailBody.ToString();

                            Attachment lxEncodedAttacmentFile = null;
                            // The license is attached only when the config's IncludeLicenseFile is
                            // set. The bytes are taken as in the save-to-file handler, and the
                            // attachment is named after DefaultFileName or "License".
                            if (this.m_xmlLicenseDoc != null && ((bool)drvConfig["IncludeLicenseFile"]))
                            {
                                byte[] edata;
                                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                                    edata = Convert.FromBase64String(drvPurchase.Row["LicenseEncoded"].ToString());
                                else
                                    edata = (byte[])drvPurchase.Row["LicenseEncoded"];
                                ContentType ct = new ContentType("application/octet-stream");
                                lxEncodedAttacmentFile = new Attachment(new MemoryStream(edata), ct);
                                lxEncodedAttacmentFile.ContentDisposition.FileName = drvVersion.Row.IsNull("DefaultFileName") ? 
                                    "License" : drvVersion["DefaultFileName"].ToString();
                                mailMessage.Attachments.Add(lxEncodedAttacmentFile);
                            }

                            // The server name is trimmed. The port comes from SmtpPort, with 25
                            // passed as the fallback.
                            SmtpClient client = new SmtpClient(xEMailHeader.DocumentElement.GetAttribute("SmtpServer").Trim());
                            client.Timeout = 180000; // 180 secs 
                            client.Port = ResourceLoader.GetInteger(xEMailHeader.DocumentElement.GetAttribute("SmtpPort"), 25);

                            // Send EMail with Authentication
                            if ((bool)drvConfig["UseSmtpAuthentication"])
                                client.Credentials = new NetworkCredential(
                                    xEMailHeader.DocumentElement.GetAttribute("SmtpUser"),
                                    xEMailHeader.DocumentElement.GetAttribute("SmtpPassword"));

                            // Send is synchronous, so the view waits until the message is sent or
                            // the timeout expires.
                            client.Send(mailMessage);

                            // Disposing the attachment also disposes its MemoryStream.
                            if (lxEncodedAttacmentFile != null)
                                lxEncodedAttacmentFile.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                else
                    MessageBox.Show(m_rmMessages.GetString("CustomerEMailNotConfigured"),
                        MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                MessageBox.Show(m_rmMessages.GetString("PurchaseConfirmationNotConfigured"),
                    MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Stores an empty string, not DBNull; the read-only text box follows through its binding.
        /// </summary>
        private void cmdClearActivationKey_Click(object sender, EventArgs e)
        {
            DataRowView drvPurchase = (DataRowView)this.BindingSource.Current;
            drvPurchase.Row["ActivationKey"] = "";
        }

        /// <summary>
        /// Asks for the system info as hex text and builds a seed from the unlock key field or the
        /// customer id, plus the LicenseID. The hex is decoded and decrypted with the version's
        /// cipher settings, then read as UTF-8. GenerateActivationKey combines it with the seed,
        /// and the result goes into the purchase's ActivationKey column.
        /// </summary>
        private void cmdCreateActivationKey_Click(object sender, EventArgs e)
        {
            RequestTextForm dlgReq = new RequestTextForm();
            dlgReq.Text = m_rmMessages.GetString("EnterSystemInfo");
            dlgReq.Label = m_rmMessages.GetString("SystemInfo");
            dlgReq.Height = 150;
            if (dlgReq.ShowDialog() == DialogResult.OK)
            {
                TreeNode loLicParent = m_TreeNode.Parent;
                DbTreeNodeProperties loProp = (DbTreeNodeProperties)loLicParent.Tag;
                LicenseTypeView loLicense = (LicenseTypeView)loProp.View;
                TreeNode loProdParent = loLicParent.Parent;
                DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
                VersionView loVersion = (VersionView)loProdProp.View;

                DataRowView drvVersion = (DataRowView)loVersion.BindingSource.Current;
                DataRowView drvLicense = (DataRowView)loLicense.BindingSource.Current;
                DataRowView drvPurchase = (DataRowView)BindingSource.Current;
                DataRowView drvCustomer = (DataRowView)m_bsCustomer.Current;

                Control obUKCTL = null;

                foreach (Control c in this.pnlLicenseFormats.Controls)
                {
                    if (c.Tag != null && c is TextBox && c.Tag is XmlAttribute)
                    {
                        XmlAttribute attribute = (XmlAttribute)c.Tag;
                        if (attribute.LocalName == "UnlockKey")
                        {
                            obUKCTL = c;
                            break;
                        }
                    }
                }
                string activationKey = "";

                // Example: unlock key field text "AB12" and LicenseID 3 give "UK:AB12:3"; with no
                // such field and CustomerID 42 the seed is "CI:42:3".
                if (obUKCTL != null)
                    activationKey = "UK:" + obUKCTL.Text + ":" + drvLicense["LicenseID"].ToString();
                else
                    activationKey = "CI:" + drvCustomer["CustomerID"].ToString() + ":" + drvLicense["LicenseID"].ToString();

                SymmetricAlgorithm lSymm = CryptoHelper.GetSymmetricAlgorithm(Convert.ToInt32(drvVersion["CryptoProvider"]), drvVersion["RC2_Key"].ToString());

                // Each hex pair is one byte, so "0A1F" gives {0x0A, 0x1F}. A non-hex pair, or an
                // odd length whose last Substring runs past the end, stops the loop with bRes
                // false.
                byte[] bSystemInfo = new byte[dlgReq.EnteredText.Length / 2];

                Boolean bRes = true;
                for (int i = 0; i < dlgReq.EnteredText.Length; i += 2)
                {
                    try
                    {
                        string sByte = dlgReq.EnteredText.Substring(i, 2);
                        bSystemInfo[i / 2] = Byte.Parse(sByte, System.Globalization.NumberStyles.HexNumber);
                    }
                    catch (Exception)
                    {
                        bRes = false;
                        break;
                    }
                }

                // On bad hex input nothing is stored and no message is shown.
                if (bRes == true)
                {
                    string sSystemInfo = null;
                    // The decryptor is built from the algorithm's key and settings as returned by
                    // CryptoHelper, and the whole input is processed as one final block.
                    ICryptoTransform lTransform = lSymm.CreateDecryptor();
                    bSystemInfo = lTransform.TransformFinalBlock(bSystemInfo, 0, bSystemInfo.Length);

                    sSystemInfo = Encoding.UTF8.GetString(bSystemInfo);
                    string sKey = loVersion.GenerateActivationKey(sSystemInfo, activationKey);

                    drvPurchase.Row["ActivationKey"] = sKey;
                }
            }
        }

        /// <summary>
        /// Works like the confirmation letter, but the user chooses any number of EMailConfig rows
        /// in a dialog. One message is sent per checked row. The purchase document is rebuilt for
        /// each, and a failure is shown for that row without stopping the rest.
        /// </summary>
        private void tsbSendArbitraryEMail_Click(object sender, EventArgs e)
        {
            this.AssembleLicense();
            TreeNode loLicParent = m_TreeNode.Parent;
            DbTreeNodeProperties loProp = (DbTreeNodeProperties)loLicParent.Tag;
            LicenseTypeView loLicense = (LicenseTypeView)loProp.View;
            TreeNode loProdParent = loLicParent.Parent;
            DbTreeNodeProperties loProdProp = (DbTreeNodeProperties)loProdParent.Tag;
            VersionView loVersion = (VersionView)loProdProp.View;
            TreeNode loPrdParent = loProdParent.Parent;
            DbTreeNodeProperties loPrdProp = (DbTreeNodeProperties)loPrdParent.Tag;
            ProductView loProduct = (ProductView)loPrdProp.View;
            DataRowView drvProduct = (DataRowView)loProduct.BindingSource.Current;
            DataRowView drvVersion = (DataRowView)loVersion.BindingSource.Current;
            DataRowView drvLicense = (DataRowView)loLicense.BindingSource.Current;
            DataRowView drvPurchase = (DataRowView)this.BindingSource.Current;
            DataRowView drvCustomer = (DataRowView)m_bsCustomer.Current;

            // The same customer id and e-mail checks as the confirmation letter; failing them
            // shows the warning and opens no dialog.
            if (drvCustomer.Row.IsNull("CustomerID") == false && drvCustomer.Row.IsNull("EMail") == false && drvCustomer["EMail"].ToString().Trim() != string.Empty)
            {
                SelectEMailConfigForm dlgEMailConfig = new SelectEMailConfigForm(m_DatabaseManager);
                if (dlgEMailConfig.ShowDialog() == DialogResult.OK)
                {
                    foreach (ListViewItem lvi in dlgEMailConfig.CheckedItems)
                    {
                        // Items with a null Tag are skipped.
                        DataRowView drvConfig = (DataRowView)lvi.Tag;
                        if (drvConfig != null)
                        {
                            StringBuilder mailBody = new StringBuilder();
                            try
                            {
                                XmlDocument lxPurchaseDoc = CreatePurchaseXMLDocument(drvProduct, drvVersion, drvLicense, drvPurchase, drvCustomer);

                                XmlDocument xEMailHeader = new XmlDocument();
                                xEMailHeader.AppendChild(xEMailHeader.CreateElement("EMailConfig"));
                                m_DatabaseManager.FillAllAttributes(drvConfig, xEMailHeader.DocumentElement);

                                XslCompiledTransform xslTransform = new XslCompiledTransform();
                                // Load the stylesheet.
                                Stream xStream = ResourceLoader.GetFileStream(xEMailHeader.DocumentElement.GetAttribute("FilePath"), true);
                                if (xStream == null)
                                    throw new FileNotFoundException("e-Mail XSLT file have not been found!", xEMailHeader.DocumentElement.GetAttribute("FilePath"));

                                XmlTextReader reader = new XmlTextReader(xStream);
                                reader.XmlResolver = null;
                                xslTransform.Load(reader, null, null);
                                reader.Close();
                                xStream.Close();

                                StringWriter results = new StringWriter(mailBody);

                                // Generate license as XML and transform it to XHTML...
                                xslTransform.Transform(new XmlNodeReader(lxPurchaseDoc), null, results);

                                MailAddress from;
                                from = new MailAddress(xEMailHeader.DocumentElement.GetAttribute("FromField"));

                                MailAddress to;
                                to = new MailAddress(drvCustomer["EMail"].ToString());
                                MailMessage mailMessage = new MailMessage(from, to);

                                if (xEMailHeader.DocumentElement.GetAttribute("CC") != string.Empty)
                                    mailMessage.CC.Add(xEMailHeader.DocumentElement.GetAttribute("CC"));
                                if (xEMailHeader.DocumentElement.GetAttribute("BCC") != string.Empty)
                                    mailMessage.Bcc.Add(xEMailHeader.DocumentElement.GetAttribute("BCC"));

                                mailMessage.Subject = xEMailHeader.DocumentElement.GetAttribute("Subject");
                                mailMessage.Body = mailBody.ToString();

                                Attachment lxEncodedAttacmentFile = null;
                                if (m_xmlLicenseDoc != null && ((bool)drvConfig["IncludeLicenseFile"]))
                                {
                                    byte[] edata;
                                    if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                                        edata = Convert.FromBase64String(drvPurchase.Row["LicenseEncoded"].ToString());
                                    else
                                        edata = (byte[])drvPurchase.Row["LicenseEncoded"];
                                    ContentType ct = new ContentType("application/octet-stream");
                                    lxEncodedAttacmentFile = new Attachment(new MemoryStream(edata), ct);
                                    lxEncodedAttacmentFile.ContentDisposition.FileName = drvVersion.Row.IsNull("DefaultFileName") ?
                                        "License" : drvVersion["DefaultFileName"].ToString();

                                    mailMessage.Attachments.Add(lxEncodedAttacmentFile);
                                }

                                SmtpClient client = new SmtpClient(xEMailHeader.DocumentElement.GetAttribute("SmtpServer").Trim());
                                client.Timeout = 180000; // 180 secs 
                                client.Port = ResourceLoader.GetInteger(xEMailHeader.DocumentElement.GetAttribute("SmtpPort"), 25);

                                // Send EMail with Authentication
                                if ((bool)drvConfig["UseSmtpAuthentication"])
                                    client.Credentials = new NetworkCredential(
                                        xEMailHeader.DocumentElement.GetAttribute("SmtpUser"),
                                        xEMailHeader.DocumentElement.GetAttribute("SmtpPassword"));

                                client.Send(mailMessage);

                                if (lxEncodedAttacmentFile != null)
                                    lxEncodedAttacmentFile.Dispose();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.ToString());
                            }
                        }
                    }
                }
            }
            else
                MessageBox.Show(m_rmMessages.GetString("CustomerEMailNotConfigured"),
                    MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// The components container disposes the binding sources and context menu created with it;
        /// the base then disposes the controls.
        /// </summary>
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
        /// Designer layout and wiring. Toolbar, menu and context items for the same action share
        /// one handler, and txtName.TextChanged is also hooked to the node-renaming handler.
        /// Purchase fields bind to m_BindingSource and customer fields to m_bsCustomer.
        /// txtActivationKey is read-only, so its value changes only through the two activation key
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label nameLabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseView));
            System.Windows.Forms.Label eMailLabel;
            System.Windows.Forms.Label salutationLabel;
            System.Windows.Forms.Label firstNameLabel;
            System.Windows.Forms.Label lastNameLabel;
            System.Windows.Forms.Label companyLabel;
            System.Windows.Forms.Label addressLabel;
            System.Windows.Forms.Label cityLabel;
            System.Windows.Forms.Label stateLabel;
            System.Windows.Forms.Label countryLabel;
            System.Windows.Forms.Label postCodeLabel;
            System.Windows.Forms.Label phoneLabel;
            System.Windows.Forms.Label faxLabel;
            System.Windows.Forms.Label commentsLabel;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label11;
            this.scLicenseFormat = new System.Windows.Forms.SplitContainer();
            this.pnlLicenseFormats = new System.Windows.Forms.Panel();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbDeleteSale = new System.Windows.Forms.ToolStripButton();
            this.tsbCustomerSearch = new System.Windows.Forms.ToolStripButton();
            this.tsbSaveToFile = new System.Windows.Forms.ToolStripButton();
            this.tsbGenerateUnlockKey = new System.Windows.Forms.ToolStripButton();
            this.tsbSendConfirmation = new System.Windows.Forms.ToolStripSplitButton();
            this.tsbSendConfirmationEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbSendArbitraryEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.containerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearchCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSaveLicenseToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGenerateUnlockKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendConfirmationEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendArbitraryEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDeleteSale = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.m_dgvLicenseCustomValues = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_bsLicenseCustomValues = new System.Windows.Forms.BindingSource(this.components);
            this.m_dsDesignTime = new MSAccessLicenseManagerDataSet();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlPurchase = new System.Windows.Forms.Panel();
            this.lblPurchaseID = new System.Windows.Forms.Label();
            this.cmdCreateActivationKey = new System.Windows.Forms.Button();
            this.txtPurchaseComments = new System.Windows.Forms.TextBox();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.cmdClearActivationKey = new System.Windows.Forms.Button();
            this.txtActivationKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpPurchaseDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlCustomer = new System.Windows.Forms.Panel();
            this.lblCustomerID = new System.Windows.Forms.Label();
            this.m_bsCustomer = new System.Windows.Forms.BindingSource(this.components);
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtComments = new System.Windows.Forms.TextBox();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.txtPostCode = new System.Windows.Forms.TextBox();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.m_bsCountry = new System.Windows.Forms.BindingSource(this.components);
            this.cbState = new System.Windows.Forms.ComboBox();
            this.m_bsState = new System.Windows.Forms.BindingSource(this.components);
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtSalutation = new System.Windows.Forms.TextBox();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmiSearchCustomer = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiSaveLicenseToFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiGenerateUnlockKey = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiSendEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiSendConfirmationEMail = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiSelectEMailToSend = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tscmiDeleteSale = new System.Windows.Forms.ToolStripMenuItem();
            this.sfdLicense = new System.Windows.Forms.SaveFileDialog();
            nameLabel = new System.Windows.Forms.Label();
            eMailLabel = new System.Windows.Forms.Label();
            salutationLabel = new System.Windows.Forms.Label();
            firstNameLabel = new System.Windows.Forms.Label();
            lastNameLabel = new System.Windows.Forms.Label();
            companyLabel = new System.Windows.Forms.Label();
            addressLabel = new System.Windows.Forms.Label();
            cityLabel = new System.Windows.Forms.Label();
            stateLabel = new System.Windows.Forms.Label();
            countryLabel = new System.Windows.Forms.Label();
            postCodeLabel = new System.Windows.Forms.Label();
            phoneLabel = new System.Windows.Forms.Label();
            faxLabel = new System.Windows.Forms.Label();
            commentsLabel = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            this.scLicenseFormat.Panel1.SuspendLayout();
            this.scLicenseFormat.Panel2.SuspendLayout();
            this.scLicenseFormat.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.msMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLicenseCustomValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsLicenseCustomValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
            this.pnlPurchase.SuspendLayout();
            this.pnlCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsState)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BindingSource
            // 
            this.m_BindingSource.DataMember = "Purchase";
            this.m_BindingSource.DataSource = this.m_dsDesignTime;
            // 
            // nameLabel
            // 
            resources.ApplyResources(nameLabel, "nameLabel");
            nameLabel.Name = "nameLabel";
            // 
            // scLicenseFormat
            // 
            resources.ApplyResources(this.scLicenseFormat, "scLicenseFormat");
            this.scLicenseFormat.Name = "scLicenseFormat";
            // 
            // scLicenseFormat.Panel1
            // 
            this.scLicenseFormat.Panel1.Controls.Add(this.pnlLicenseFormats);
            this.scLicenseFormat.Panel1.Controls.Add(this.tsMain);
            this.scLicenseFormat.Panel1.Controls.Add(this.msMain);
            this.scLicenseFormat.Panel1.Controls.Add(this.label5);
            // 
            // scLicenseFormat.Panel2
            // 
            resources.ApplyResources(this.scLicenseFormat.Panel2, "scLicenseFormat.Panel2");
            this.scLicenseFormat.Panel2.Controls.Add(this.m_dgvLicenseCustomValues);
            this.scLicenseFormat.Panel2.Controls.Add(this.label6);
            // 
            // pnlLicenseFormats
            // 
            resources.ApplyResources(this.pnlLicenseFormats, "pnlLicenseFormats");
            this.pnlLicenseFormats.Name = "pnlLicenseFormats";
            // 
            // tsMain
            // 
            this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteSale,
            this.tsbCustomerSearch,
            this.tsbSaveToFile,
            this.tsbGenerateUnlockKey,
            this.tsbSendConfirmation});
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.Name = "tsMain";
            // 
            // tsbDeleteSale
            // 
            this.tsbDeleteSale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteSale.Image = Properties.Resources.trashcan;
            resources.ApplyResources(this.tsbDeleteSale, "tsbDeleteSale");
            this.tsbDeleteSale.Name = "tsbDeleteSale";
            this.tsbDeleteSale.Click += new System.EventHandler(this.tsmiDeleteSale_Click);
            // 
            // tsbCustomerSearch
            // 
            this.tsbCustomerSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCustomerSearch.Image = Properties.Resources.CustomerSearch;
            resources.ApplyResources(this.tsbCustomerSearch, "tsbCustomerSearch");
            this.tsbCustomerSearch.Name = "tsbCustomerSearch";
            this.tsbCustomerSearch.Click += new System.EventHandler(this.tsmiSearchCustomer_Click);
            // 
            // tsbSaveToFile
            // 
            this.tsbSaveToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSaveToFile.Image = Properties.Resources.SaveLicense;
            resources.ApplyResources(this.tsbSaveToFile, "tsbSaveToFile");
            this.tsbSaveToFile.Name = "tsbSaveToFile";
            this.tsbSaveToFile.Click += new System.EventHandler(this.tsmiSaveLicenseToFile_Click);
            // 
            // tsbGenerateUnlockKey
            // 
            this.tsbGenerateUnlockKey.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbGenerateUnlockKey.Image = Properties.Resources.GenUnlock;
            resources.ApplyResources(this.tsbGenerateUnlockKey, "tsbGenerateUnlockKey");
            this.tsbGenerateUnlockKey.Name = "tsbGenerateUnlockKey";
            this.tsbGenerateUnlockKey.Click += new System.EventHandler(this.tsmiGenerateUnlockKey_Click);
            // 
            // tsbSendConfirmation
            // 
            this.tsbSendConfirmation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbSendConfirmation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSendConfirmationEMail,
            this.tsbSendArbitraryEMail});
            this.tsbSendConfirmation.Image = Properties.Resources.SendLetter;
            resources.ApplyResources(this.tsbSendConfirmation, "tsbSendConfirmation");
            this.tsbSendConfirmation.Name = "tsbSendConfirmation";
            this.tsbSendConfirmation.ButtonClick += new System.EventHandler(this.tsmiSendConfirmationEMail_Click);
            // 
            // tsbSendConfirmationEMail
            // 
            this.tsbSendConfirmationEMail.Name = "tsbSendConfirmationEMail";
            resources.ApplyResources(this.tsbSendConfirmationEMail, "tsbSendConfirmationEMail");
            this.tsbSendConfirmationEMail.Click += new System.EventHandler(this.tsmiSendConfirmationEMail_Click);
            // 
            // tsbSendArbitraryEMail
            // 
            this.tsbSendArbitraryEMail.Name = "tsbSendArbitraryEMail";
            resources.ApplyResources(this.tsbSendArbitraryEMail, "tsbSendArbitraryEMail");
            this.tsbSendArbitraryEMail.Click += new System.EventHandler(this.tsbSendArbitraryEMail_Click);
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
            this.tsmiSearchCustomer,
            this.tsmiSaveLicenseToFile,
            this.tsmiGenerateUnlockKey,
            this.tsmiSendEMail,
            this.toolStripMenuItem1,
            this.tsmiDeleteSale});
            this.containerToolStripMenuItem.Name = "containerToolStripMenuItem";
            resources.ApplyResources(this.containerToolStripMenuItem, "containerToolStripMenuItem");
            // 
            // tsmiSearchCustomer
            // 
            this.tsmiSearchCustomer.Image = Properties.Resources.CustomerSearch;
            this.tsmiSearchCustomer.Name = "tsmiSearchCustomer";
            resources.ApplyResources(this.tsmiSearchCustomer, "tsmiSearchCustomer");
            this.tsmiSearchCustomer.Click += new System.EventHandler(this.tsmiSearchCustomer_Click);
            // 
            // tsmiSaveLicenseToFile
            // 
            this.tsmiSaveLicenseToFile.Image = Properties.Resources.SaveLicense;
            this.tsmiSaveLicenseToFile.Name = "tsmiSaveLicenseToFile";
            resources.ApplyResources(this.tsmiSaveLicenseToFile, "tsmiSaveLicenseToFile");
            this.tsmiSaveLicenseToFile.Click += new System.EventHandler(this.tsmiSaveLicenseToFile_Click);
            // 
            // tsmiGenerateUnlockKey
            // 
            this.tsmiGenerateUnlockKey.Image = Properties.Resources.GenUnlock;
            this.tsmiGenerateUnlockKey.Name = "tsmiGenerateUnlockKey";
            resources.ApplyResources(this.tsmiGenerateUnlockKey, "tsmiGenerateUnlockKey");
            this.tsmiGenerateUnlockKey.Click += new System.EventHandler(this.tsmiGenerateUnlockKey_Click);
            // 
            // tsmiSendEMail
            // 
            this.tsmiSendEMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSendConfirmationEMail,
            this.tsmiSendArbitraryEMail});
            this.tsmiSendEMail.Image = Properties.Resources.SendLetter;
            this.tsmiSendEMail.Name = "tsmiSendEMail";
            resources.ApplyResources(this.tsmiSendEMail, "tsmiSendEMail");
            // 
            // tsmiSendConfirmationEMail
            // 
            this.tsmiSendConfirmationEMail.Name = "tsmiSendConfirmationEMail";
            resources.ApplyResources(this.tsmiSendConfirmationEMail, "tsmiSendConfirmationEMail");
            this.tsmiSendConfirmationEMail.Click += new System.EventHandler(this.tsmiSendConfirmationEMail_Click);
            // 
            // tsmiSendArbitraryEMail
            // 
            this.tsmiSendArbitraryEMail.Name = "tsmiSendArbitraryEMail";
            resources.ApplyResources(this.tsmiSendArbitraryEMail, "tsmiSendArbitraryEMail");
            this.tsmiSendArbitraryEMail.Click += new System.EventHandler(this.tsbSendArbitraryEMail_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmiDeleteSale
            // 
            this.tsmiDeleteSale.Image = Properties.Resources.trashcan;
            this.tsmiDeleteSale.Name = "tsmiDeleteSale";
            resources.ApplyResources(this.tsmiDeleteSale, "tsmiDeleteSale");
            this.tsmiDeleteSale.Click += new System.EventHandler(this.tsmiDeleteSale_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_dgvLicenseCustomValues
            // 
            this.m_dgvLicenseCustomValues.AutoGenerateColumns = false;
            this.m_dgvLicenseCustomValues.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.customValueDataGridViewTextBoxColumn});
            this.m_dgvLicenseCustomValues.DataSource = this.m_bsLicenseCustomValues;
            resources.ApplyResources(this.m_dgvLicenseCustomValues, "m_dgvLicenseCustomValues");
            this.m_dgvLicenseCustomValues.Name = "m_dgvLicenseCustomValues";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // customValueDataGridViewTextBoxColumn
            // 
            this.customValueDataGridViewTextBoxColumn.DataPropertyName = "CustomValue";
            resources.ApplyResources(this.customValueDataGridViewTextBoxColumn, "customValueDataGridViewTextBoxColumn");
            this.customValueDataGridViewTextBoxColumn.MaxInputLength = 2000000;
            this.customValueDataGridViewTextBoxColumn.Name = "customValueDataGridViewTextBoxColumn";
            // 
            // m_bsLicenseCustomValues
            // 
            this.m_bsLicenseCustomValues.DataMember = "LicenseCustomValues";
            this.m_bsLicenseCustomValues.DataSource = this.m_dsDesignTime;
            // 
            // m_dsDesignTime
            // 
            this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
            this.m_dsDesignTime.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // eMailLabel
            // 
            resources.ApplyResources(eMailLabel, "eMailLabel");
            eMailLabel.Name = "eMailLabel";
            // 
            // salutationLabel
            // 
            resources.ApplyResources(salutationLabel, "salutationLabel");
            salutationLabel.Name = "salutationLabel";
            // 
            // firstNameLabel
            // 
            resources.ApplyResources(firstNameLabel, "firstNameLabel");
            firstNameLabel.Name = "firstNameLabel";
            // 
            // lastNameLabel
            // 
            resources.ApplyResources(lastNameLabel, "lastNameLabel");
            lastNameLabel.Name = "lastNameLabel";
            // 
            // companyLabel
            // 
            resources.ApplyResources(companyLabel, "companyLabel");
            companyLabel.Name = "companyLabel";
            // 
            // addressLabel
            // 
            resources.ApplyResources(addressLabel, "addressLabel");
            addressLabel.Name = "addressLabel";
            // 
            // cityLabel
            // 
            resources.ApplyResources(cityLabel, "cityLabel");
            cityLabel.Name = "cityLabel";
            // 
            // stateLabel
            // 
            resources.ApplyResources(stateLabel, "stateLabel");
            stateLabel.Name = "stateLabel";
            // 
            // countryLabel
            // 
            resources.ApplyResources(countryLabel, "countryLabel");
            countryLabel.Name = "countryLabel";
            // 
            // postCodeLabel
            // 
            resources.ApplyResources(postCodeLabel, "postCodeLabel");
            postCodeLabel.Name = "postCodeLabel";
            // 
            // phoneLabel
            // 
            resources.ApplyResources(phoneLabel, "phoneLabel");
            phoneLabel.Name = "phoneLabel";
            // 
            // faxLabel
            // 
            resources.ApplyResources(faxLabel, "faxLabel");
            faxLabel.Name = "faxLabel";
            // 
            // commentsLabel
            // 
            resources.ApplyResources(commentsLabel, "commentsLabel");
            commentsLabel.Name = "commentsLabel";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.Controls.Add(this.lblPurchaseID);
            this.pnlPurchase.Controls.Add(label11);
            this.pnlPurchase.Controls.Add(this.cmdCreateActivationKey);
            this.pnlPurchase.Controls.Add(label8);
            this.pnlPurchase.Controls.Add(this.txtPurchaseComments);
            this.pnlPurchase.Controls.Add(this.txtIncome);
            this.pnlPurchase.Controls.Add(this.cmdClearActivationKey);
            this.pnlPurchase.Controls.Add(this.txtActivationKey);
            this.pnlPurchase.Controls.Add(this.label3);
            this.pnlPurchase.Controls.Add(this.label2);
            this.pnlPurchase.Controls.Add(this.dtpPurchaseDate);
            this.pnlPurchase.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlPurchase, "pnlPurchase");
            this.pnlPurchase.Name = "pnlPurchase";
            // 
            // lblPurchaseID
            // 
            resources.ApplyResources(this.lblPurchaseID, "lblPurchaseID");
            this.lblPurchaseID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "PurchaseID", true));
            this.lblPurchaseID.Name = "lblPurchaseID";
            // 
            // cmdCreateActivationKey
            // 
            resources.ApplyResources(this.cmdCreateActivationKey, "cmdCreateActivationKey");
            this.cmdCreateActivationKey.Name = "cmdCreateActivationKey";
            this.cmdCreateActivationKey.UseVisualStyleBackColor = true;
            this.cmdCreateActivationKey.Click += new System.EventHandler(this.cmdCreateActivationKey_Click);
            // 
            // txtPurchaseComments
            // 
            resources.ApplyResources(this.txtPurchaseComments, "txtPurchaseComments");
            this.txtPurchaseComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Comments", true));
            this.txtPurchaseComments.Name = "txtPurchaseComments";
            // 
            // txtIncome
            // 
            resources.ApplyResources(this.txtIncome, "txtIncome");
            this.txtIncome.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Income", true));
            this.txtIncome.Name = "txtIncome";
            // 
            // cmdClearActivationKey
            // 
            resources.ApplyResources(this.cmdClearActivationKey, "cmdClearActivationKey");
            this.cmdClearActivationKey.Name = "cmdClearActivationKey";
            this.cmdClearActivationKey.UseVisualStyleBackColor = true;
            this.cmdClearActivationKey.Click += new System.EventHandler(this.cmdClearActivationKey_Click);
            // 
            // txtActivationKey
            // 
            resources.ApplyResources(this.txtActivationKey, "txtActivationKey");
            this.txtActivationKey.BackColor = System.Drawing.Color.White;
            this.txtActivationKey.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "ActivationKey", true));
            this.txtActivationKey.Name = "txtActivationKey";
            this.txtActivationKey.ReadOnly = true;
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
            // dtpPurchaseDate
            // 
            this.dtpPurchaseDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.m_BindingSource, "PurchaseDate", true));
            this.dtpPurchaseDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dtpPurchaseDate, "dtpPurchaseDate");
            this.dtpPurchaseDate.Name = "dtpPurchaseDate";
            this.dtpPurchaseDate.ValueChanged += new System.EventHandler(this.dtpPurchaseDate_ValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pnlCustomer
            // 
            this.pnlCustomer.Controls.Add(this.lblCustomerID);
            this.pnlCustomer.Controls.Add(label9);
            this.pnlCustomer.Controls.Add(label7);
            this.pnlCustomer.Controls.Add(this.txtAddress2);
            this.pnlCustomer.Controls.Add(commentsLabel);
            this.pnlCustomer.Controls.Add(this.txtComments);
            this.pnlCustomer.Controls.Add(faxLabel);
            this.pnlCustomer.Controls.Add(this.txtFax);
            this.pnlCustomer.Controls.Add(phoneLabel);
            this.pnlCustomer.Controls.Add(this.txtPhone);
            this.pnlCustomer.Controls.Add(postCodeLabel);
            this.pnlCustomer.Controls.Add(this.txtPostCode);
            this.pnlCustomer.Controls.Add(countryLabel);
            this.pnlCustomer.Controls.Add(this.cbCountry);
            this.pnlCustomer.Controls.Add(stateLabel);
            this.pnlCustomer.Controls.Add(this.cbState);
            this.pnlCustomer.Controls.Add(cityLabel);
            this.pnlCustomer.Controls.Add(this.txtCity);
            this.pnlCustomer.Controls.Add(addressLabel);
            this.pnlCustomer.Controls.Add(this.txtAddress);
            this.pnlCustomer.Controls.Add(companyLabel);
            this.pnlCustomer.Controls.Add(this.txtCompany);
            this.pnlCustomer.Controls.Add(lastNameLabel);
            this.pnlCustomer.Controls.Add(this.txtLastName);
            this.pnlCustomer.Controls.Add(firstNameLabel);
            this.pnlCustomer.Controls.Add(this.txtFirstName);
            this.pnlCustomer.Controls.Add(salutationLabel);
            this.pnlCustomer.Controls.Add(this.txtSalutation);
            this.pnlCustomer.Controls.Add(eMailLabel);
            this.pnlCustomer.Controls.Add(this.txtEMail);
            this.pnlCustomer.Controls.Add(nameLabel);
            this.pnlCustomer.Controls.Add(this.txtName);
            this.pnlCustomer.Controls.Add(this.label4);
            resources.ApplyResources(this.pnlCustomer, "pnlCustomer");
            this.pnlCustomer.Name = "pnlCustomer";
            // 
            // lblCustomerID
            // 
            resources.ApplyResources(this.lblCustomerID, "lblCustomerID");
            this.lblCustomerID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "CustomerID", true));
            this.lblCustomerID.Name = "lblCustomerID";
            // 
            // m_bsCustomer
            // 
            this.m_bsCustomer.DataMember = "Customer";
            this.m_bsCustomer.DataSource = this.m_dsDesignTime;
            // 
            // txtAddress2
            // 
            resources.ApplyResources(this.txtAddress2, "txtAddress2");
            this.txtAddress2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Address2", true));
            this.txtAddress2.Name = "txtAddress2";
            // 
            // txtComments
            // 
            resources.ApplyResources(this.txtComments, "txtComments");
            this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Comments", true));
            this.txtComments.Name = "txtComments";
            // 
            // txtFax
            // 
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Fax", true));
            this.txtFax.Name = "txtFax";
            // 
            // txtPhone
            // 
            this.txtPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Phone", true));
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // txtPostCode
            // 
            resources.ApplyResources(this.txtPostCode, "txtPostCode");
            this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "PostCode", true));
            this.txtPostCode.Name = "txtPostCode";
            // 
            // cbCountry
            // 
            this.cbCountry.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_bsCustomer, "Country", true));
            this.cbCountry.DataSource = this.m_bsCountry;
            this.cbCountry.DisplayMember = "Name";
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
            this.cbState.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.m_bsCustomer, "State", true));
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
            this.txtCity.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "City", true));
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress
            // 
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Address", true));
            this.txtAddress.Name = "txtAddress";
            // 
            // txtCompany
            // 
            resources.ApplyResources(this.txtCompany, "txtCompany");
            this.txtCompany.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Company", true));
            this.txtCompany.Name = "txtCompany";
            // 
            // txtLastName
            // 
            resources.ApplyResources(this.txtLastName, "txtLastName");
            this.txtLastName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "LastName", true));
            this.txtLastName.Name = "txtLastName";
            // 
            // txtFirstName
            // 
            this.txtFirstName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "FirstName", true));
            resources.ApplyResources(this.txtFirstName, "txtFirstName");
            this.txtFirstName.Name = "txtFirstName";
            // 
            // txtSalutation
            // 
            this.txtSalutation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Salutation", true));
            resources.ApplyResources(this.txtSalutation, "txtSalutation");
            this.txtSalutation.Name = "txtSalutation";
            // 
            // txtEMail
            // 
            resources.ApplyResources(this.txtEMail, "txtEMail");
            this.txtEMail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "EMail", true));
            this.txtEMail.Name = "txtEMail";
            // 
            // txtName
            // 
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_bsCustomer, "Name", true));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.dtpPurchaseDate_ValueChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiSearchCustomer,
            this.tscmiSaveLicenseToFile,
            this.tscmiGenerateUnlockKey,
            this.tscmiSendEMail,
            this.toolStripSeparator1,
            this.tscmiDeleteSale});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // tscmiSearchCustomer
            // 
            this.tscmiSearchCustomer.Image = Properties.Resources.CustomerSearch;
            this.tscmiSearchCustomer.Name = "tscmiSearchCustomer";
            resources.ApplyResources(this.tscmiSearchCustomer, "tscmiSearchCustomer");
            this.tscmiSearchCustomer.Click += new System.EventHandler(this.tsmiSearchCustomer_Click);
            // 
            // tscmiSaveLicenseToFile
            // 
            this.tscmiSaveLicenseToFile.Image = Properties.Resources.SaveLicense;
            this.tscmiSaveLicenseToFile.Name = "tscmiSaveLicenseToFile";
            resources.ApplyResources(this.tscmiSaveLicenseToFile, "tscmiSaveLicenseToFile");
            this.tscmiSaveLicenseToFile.Click += new System.EventHandler(this.tsmiSaveLicenseToFile_Click);
            // 
            // tscmiGenerateUnlockKey
            // 
            this.tscmiGenerateUnlockKey.Image = Properties.Resources.GenUnlock;
            this.tscmiGenerateUnlockKey.Name = "tscmiGenerateUnlockKey";
            resources.ApplyResources(this.tscmiGenerateUnlockKey, "tscmiGenerateUnlockKey");
            this.tscmiGenerateUnlockKey.Click += new System.EventHandler(this.tsmiGenerateUnlockKey_Click);
            // 
            // tscmiSendEMail
            // 
            this.tscmiSendEMail.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiSendConfirmationEMail,
            this.tscmiSelectEMailToSend});
            this.tscmiSendEMail.Image = Properties.Resources.SendLetter;
            this.tscmiSendEMail.Name = "tscmiSendEMail";
            resources.ApplyResources(this.tscmiSendEMail, "tscmiSendEMail");
            // 
            // tscmiSendConfirmationEMail
            // 
            this.tscmiSendConfirmationEMail.Name = "tscmiSendConfirmationEMail";
            resources.ApplyResources(this.tscmiSendConfirmationEMail, "tscmiSendConfirmationEMail");
            this.tscmiSendConfirmationEMail.Click += new System.EventHandler(this.tsmiSendConfirmationEMail_Click);
            // 
            // tscmiSelectEMailToSend
            // 
            this.tscmiSelectEMailToSend.Name = "tscmiSelectEMailToSend";
            resources.ApplyResources(this.tscmiSelectEMailToSend, "tscmiSelectEMailToSend");
            this.tscmiSelectEMailToSend.Click += new System.EventHandler(this.tsbSendArbitraryEMail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tscmiDeleteSale
            // 
            this.tscmiDeleteSale.Image = Properties.Resources.trashcan;
            this.tscmiDeleteSale.Name = "tscmiDeleteSale";
            resources.ApplyResources(this.tscmiDeleteSale, "tscmiDeleteSale");
            this.tscmiDeleteSale.Click += new System.EventHandler(this.tsmiDeleteSale_Click);
            // 
            // sfdLicense
            // 
            this.sfdLicense.DefaultExt = "lic";
            resources.ApplyResources(this.sfdLicense, "sfdLicense");
            // 
            // PurchaseView
            // 
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.scLicenseFormat);
            this.Controls.Add(this.pnlCustomer);
            this.Controls.Add(this.pnlPurchase);
            this.FormMenuStrip = this.msMain;
            this.FormToolStrip = this.tsMain;
            this.HelpUrl = "Cylarel.LicenseGenerator.Products.PurchaseView.htm";
            this.Name = "PurchaseView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            this.scLicenseFormat.Panel1.ResumeLayout(false);
            this.scLicenseFormat.Panel1.PerformLayout();
            this.scLicenseFormat.Panel2.ResumeLayout(false);
            this.scLicenseFormat.ResumeLayout(false);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvLicenseCustomValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsLicenseCustomValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
            this.pnlPurchase.ResumeLayout(false);
            this.pnlPurchase.PerformLayout();
            this.pnlCustomer.ResumeLayout(false);
            this.pnlCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_bsState)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
