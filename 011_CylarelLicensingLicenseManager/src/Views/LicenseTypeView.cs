/*
 * Edits one LicenseType row bound through m_BindingSource: its name and description, which formats
 * from the settings' format catalog it includes, and its custom name/value pairs. InitiateView
 * finds the DataSet relation names to the LicenseFormat and CustomValues child tables, and every
 * later step builds BindingSources on those names. BeforeShowView and FillChildTables load the
 * child rows, drop formats the license does not allow, and delete custom values when the license's
 * UserData is "EE". Include and Exclude move list items between two list views, creating or
 * deleting LicenseFormat rows and swapping each item's Tag between a DataRow and an XmlElement.
 * Menu handlers add or import purchases, copy and paste XML through the clipboard, and open
 * dialogs on the parent version view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Properties;
using Cylarel.Licensing.LicenseManager.Forms;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.TreeView;
using System.Data.OleDb;
using System.Data.Common;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// Members used here but not declared here, such as m_BindingSource, m_DatabaseManager,
    /// m_Settings, m_License, m_TreeNode, m_bInitMode, m_bDataChanged, AddTreeNode and
    /// DeleteViewNode, are inherited through ManagerBaseView.
    /// </summary>
    public class LicenseTypeView : ManagerBaseView
    {
        /// <summary>
        /// Set in InitiateView from the LicenseType table's child relations; it stays null if no
        /// relation leads to a LicenseFormat table. InitiateView must therefore run before
        /// BeforeShowView, FillChildTables, RefreshIncludedList or LicenseFormats builds a
        /// BindingSource on it.
        /// </summary>
        private string m_sLicenseFormatRelationName;
        /// <summary>
        /// Relation name to the CustomValues table, also found in InitiateView. It feeds the grid's
        /// DataMember, the copy and paste handlers, the CustomValues property, and the encrypt text
        /// and encrypt file dialogs.
        /// </summary>
        private string m_sCustomValuesRelationName;
        /// <summary>
        /// Rebuilt on every BeforeShowView as a FormatList root holding every Format element of the
        /// catalog, including those already included. cmdExclude_Click looks elements up here by
        /// Attribute to turn an excluded item's Tag back into an XmlElement.
        /// </summary>
        private XmlDocument m_xmlFormats;
        /// <summary>
        /// Set to true by DisposeView and back to false by AfterShowView. While it is true,
        /// txtName_TextChanged leaves the tree node's text alone, so text changes between those two
        /// calls never reach the node.
        /// </summary>
        private bool m_bDontChangeNodeName = false;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Design-time typed DataSet that InitializeComponent sets as m_BindingSource's DataSource,
        /// with LicenseType as DataMember.
        /// </summary>
        private MSAccessLicenseManagerDataSet m_dsDesignTime;
        private System.Windows.Forms.Panel pnlValue;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView dgvCustomValue;
        private System.Windows.Forms.ListView lvIncludedFormat;
        private System.Windows.Forms.ColumnHeader chIncludedFormats;
        private System.Windows.Forms.Button cmdExclude;
        private System.Windows.Forms.Button cmdInclude;
        private System.Windows.Forms.ListView lvAvailableFormats;
        private System.Windows.Forms.ColumnHeader chAvailableFormats;
        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton tsbDeleteLicenseType;
        private System.Windows.Forms.ToolStripButton tsbAddNewPurchase;
        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem containerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiNewPurchase;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmiGenerateUnlockKeysBundle;
        private System.Windows.Forms.ToolStripMenuItem tsmiEncryptText;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyLicenseType;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeleteLicenseType;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem ctsmiNewPurchase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ctsmiGenerateUnlockKeysBundle;
        private System.Windows.Forms.ToolStripMenuItem ctsmiEncryptText;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ctsmiCopyLicenseType;
        private System.Windows.Forms.ToolStripMenuItem ctsmiDeleteLicenseType;
        private System.Windows.Forms.ContextMenuStrip cmsCustomValue;
        private System.Windows.Forms.ToolStripMenuItem tscmiCopyCustomValue;
        private System.Windows.Forms.ToolStripMenuItem tscmiPasteCustomValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomValue;
        private System.Windows.Forms.ToolStripMenuItem tsmiImportSaleInfo;
        private System.Windows.Forms.ToolStripMenuItem ctsmiImportSaleInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiEncryptFile;
        private System.Windows.Forms.ToolStripMenuItem ctsmiEncryptFile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Builds the controls first, then appends the LicenseType image to the inherited m_Images
        /// list.
        /// </summary>
        public LicenseTypeView()
            : base()
        {
            InitializeComponent();
            m_Images.Add(Properties.Resources.LicenseType);
        }

        /// <summary>
        /// Runs the base setup, then records the relation names this view needs. m_bInitMode is
        /// raised while this runs, and txtName_TextChanged ignores changes while it is set.
        /// </summary>
        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
            m_bInitMode = true;

            if (!abFromRefresh)
            {
                // Gives the node a placeholder child before its real children are loaded. A
                // refresh skips this step, so the node never gets a second placeholder.
                aoTreeNode.Nodes.Add(new TreeNode("..."));
            }

            // Looks the relations up by the child table's name rather than by a fixed relation
            // name. A table with neither LicenseFormat nor CustomValues children leaves both
            // fields unchanged.
            DataTable schemaTable = m_DatabaseManager.DataSet.Tables[TableName];
            foreach (DataRelation relation in schemaTable.ChildRelations)
            {
                if (relation.ChildTable.TableName == "LicenseFormat")
                {
                    m_sLicenseFormatRelationName = relation.RelationName;
                }
                else
                    if (relation.ChildTable.TableName == "CustomValues")
                    {
                        m_sCustomValuesRelationName = relation.RelationName;
                    }
            }

            m_bInitMode = false;
        }

        /// <summary>
        /// Prepares the current license type for display in a fixed order. It reloads its formats,
        /// deletes those the license forbids, binds and maybe clears the custom values grid, fills
        /// the available list from the catalog, and finally refreshes the included list.
        /// </summary>
        public override void BeforeShowView(bool abFromRefresh)
        {
            base.BeforeShowView(abFromRefresh);
            // Each Format child of the settings' LicenseFormats node is one catalog entry,
            // carrying Attribute, Label, Validator, Control and Readonly attributes.
            XmlNodeList list = m_Settings.LicenseFormats.SelectNodes("Format");

            bool isEE = (m_License.UserData == "EE");

            // This is the current LicenseType row; its LicenseID picks which LicenseFormat rows
            // are loaded.
            DataRowView dr = (DataRowView)m_BindingSource.Current;

            //fill License Format table
            m_DatabaseManager.FillLicenseFormat((int)dr["LicenseID"]);

            // The loop walks backwards because deleting through the view removes the row from bs
            // and shifts every later index down. For example, with 3 rows the loop visits
            // positions 2, 1 and 0, and a deletion at 2 does not move rows 0 or 1.
            BindingSource bs = new BindingSource(m_BindingSource, m_sLicenseFormatRelationName);
            for (int counter = bs.Count - 1; counter >= 0; counter--)
            {
                bs.Position = counter;
                dr = (DataRowView)bs.Current;
                string sAttribute = dr["Attribute"].ToString();
                // CryptoHelper.IsFormatAllowed decides per Attribute, against the current license,
                // whether a format may stay. A rejected row is deleted from the DataSet, not
                // merely hidden.
                if (!CryptoHelper.IsFormatAllowed(m_License, sAttribute))
                {
                    //we use dr.Delete() instead of dr.Row.Delete() because of databinding would not changes rows count.
                    dr.Delete();
                }
            }

            // DataSource plus a relation DataMember makes the grid follow the current
            // LicenseType's custom values.
            dgvCustomValue.DataSource = m_BindingSource;
            dgvCustomValue.DataMember = m_sCustomValuesRelationName;

            // For an "EE" license every custom value row of this type is deleted, walking
            // backwards for the same reason as above, and the grid is disabled.
            if (isEE)
            {
                //remove Custom Values
                BindingSource bsCustomValues = new BindingSource(m_BindingSource, m_sCustomValuesRelationName);
                for (int counter = bsCustomValues.Count - 1; counter >= 0; counter--)
                {
                    bsCustomValues.Position = counter;
                    dr = (DataRowView)bsCustomValues.Current;
                    //we use dr.Delete() instead of dr.Row.Delete() because of databinding would not changes rows count.
                    dr.Delete();
                }
                dgvCustomValue.Enabled = false;
            }

            // dr was reused by the loops above, so the current LicenseType row is fetched again.
            dr = (DataRowView)m_BindingSource.Current;
            DataTable tableLicenseFormats = m_DatabaseManager.DataSet.Tables["LicenseFormat"];

            // filling the available format lists
            m_xmlFormats = new XmlDocument();
            m_xmlFormats.AppendChild(m_xmlFormats.CreateElement("FormatList"));
            lvAvailableFormats.Items.Clear();
            foreach (XmlElement element in list)
            {
                // DataTable.Select returns only current rows, not deleted ones. A format deleted
                // above as not allowed therefore matches nothing here and shows up in the
                // available list.
                string filter = string.Format("LicenseID={0} AND Attribute='{1}'", dr["LicenseID"], element.GetAttribute("Attribute"));
                DataRow[] rows = tableLicenseFormats.Select(filter);

                // if the current format does not exist for this license type yet
                if (rows.Length == 0)
                {
                    // Available items carry their catalog XmlElement as Tag, which is the type
                    // cmdInclude_Click casts to.
                    ListViewItem item = lvAvailableFormats.Items.Add(new ListViewItem(element.GetAttribute("Label")));
                    item.Tag = element;
                }
                //add all formats, just for filtering the format list
                m_xmlFormats.DocumentElement.AppendChild(m_xmlFormats.ImportNode(element, true));
            }
            // The included list is rebuilt last, from the LicenseFormat rows left after the
            // filtering above.
            RefreshIncludedList();
        }

        public override void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.ShowView(aiPosition, aoTreeNode, abFromRefresh);
        }

        /// <summary>
        /// Re-enables renaming the tree node through txtName once the view is fully shown.
        /// </summary>
        public override void AfterShowView(bool abFromRefresh)
        {
            base.AfterShowView(abFromRefresh);
            m_bDontChangeNodeName = false;
        }

        /// <summary>
        /// Sets enable states on both the menu strip items and the context menu items. An
        /// evaluation license disables key bundles and both encrypt commands. An "EE" license
        /// disables only the encrypt commands, so a non-evaluation "EE" license keeps key bundles
        /// enabled.
        /// </summary>
        public override void EnableContextMenu()
        {
            base.EnableContextMenu();

            bool isEE = (m_License.UserData == "EE");
            ctsmiGenerateUnlockKeysBundle.Enabled = !m_License.IsEvaluation;
            tsmiGenerateUnlockKeysBundle.Enabled = !m_License.IsEvaluation;
            ctsmiEncryptText.Enabled = !m_License.IsEvaluation && !isEE;
            tsmiEncryptText.Enabled = !m_License.IsEvaluation && !isEE;
            tsmiEncryptFile.Enabled = !m_License.IsEvaluation && !isEE;
            ctsmiEncryptFile.Enabled = !m_License.IsEvaluation && !isEE;
        }

        /// <summary>
        /// The flag is raised only after the base teardown has run.
        /// </summary>
        public override void DisposeView()
        {
            base.DisposeView();
            m_bDontChangeNodeName = true;
        }

        /// <summary>
        /// Reads the Name column of the current LicenseType row. A DBNull name turns into an empty
        /// string through ToString.
        /// </summary>
        public override string ViewName
        {
            get
            {
                DataRowView currentRow = (DataRowView)m_BindingSource.Current;
                return currentRow["Name"].ToString();
            }
        }

        /// <summary>
        /// Reloads the formats, custom values and purchases for the current LicenseID. Purchases
        /// are limited by the ShowLastPurchases setting. For an "EE" license it then deletes the
        /// custom values and disables the grid, as BeforeShowView does. Unlike BeforeShowView, it
        /// does not filter out disallowed formats.
        /// </summary>
        protected override void FillChildTables()
        {
            DataRowView dr = (DataRowView)m_BindingSource.Current;
            m_DatabaseManager.FillLicenseFormat((int)dr["LicenseID"]);
            m_DatabaseManager.FillCustomValues((int)dr["LicenseID"]);
            m_DatabaseManager.FillPurchases((int)dr["LicenseID"], m_Settings.ShowLastPurchases);

            bool isEE = (m_License.UserData == "EE");
            if (isEE)
            {
                //remove Custom Values
                BindingSource bsCustomValues = new BindingSource(m_BindingSource, m_sCustomValuesRelationName);
                for (int counter = bsCustomValues.Count - 1; counter >= 0; counter--)
                {
                    bsCustomValues.Position = counter;
                    dr = (DataRowView)bsCustomValues.Current;
                    //we use dr.Delete() instead of dr.Row.Delete() because of databinding would not changes rows count.
                    dr.Delete();
                }
                dgvCustomValue.Enabled = false;
            }
        }

        #region Helper procedures
        /// <summary>
        /// Clears and rebuilds the included list from the LicenseFormat relation of the current
        /// type. Each item's Tag holds the underlying DataRow, which cmdExclude_Click and
        /// tsmiCopyLicenseType_Click cast back.
        /// </summary>
        private void RefreshIncludedList()
        {
            BindingSource bs = new BindingSource(m_BindingSource, m_sLicenseFormatRelationName);

            // filling the included format lists
            lvIncludedFormat.Items.Clear();
            for (int i = 0; i < bs.Count; i++)
            {
                bs.Position = i;

                DataRowView dr = (DataRowView)bs.Current;
                ListViewItem item = lvIncludedFormat.Items.Add(new ListViewItem(dr["Label"].ToString()));
                item.Tag = ((DataRowView)bs.Current).Row;
            }
        }
        #endregion

        /// <summary>
        /// Centres both buttons in the panel. Each list gets half of what is left after one
        /// button's width, minus 4. For example, a 400-pixel panel and 80-pixel buttons give button
        /// Left 160 and list widths of 156.
        /// </summary>
        private void scMain_Panel1_Resize(object sender, EventArgs e)
        {
            cmdInclude.Left = (scMain.Panel1.Width - cmdInclude.Width) / 2;
            cmdExclude.Left = (scMain.Panel1.Width - cmdExclude.Width) / 2;

            lvAvailableFormats.Width = (scMain.Panel1.Width - cmdExclude.Width) / 2 - 4;
            lvIncludedFormat.Width = (scMain.Panel1.Width - cmdExclude.Width) / 2 - 4;
        }

        /// <summary>
        /// Mirrors the bound Name text into the tree node label. This is skipped during initiation
        /// and between DisposeView and AfterShowView.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (!m_bInitMode && !m_bDontChangeNodeName)
            {
                m_TreeNode.Text = txtName.Text;
            }
        }

        /// <summary>
        /// For each checked available item that the license allows, it moves the item to the
        /// included list and adds a LicenseFormat row through AddTreeNode without selecting it. The
        /// item's Tag then switches from XmlElement to DataRow. Disallowed items stay in place and
        /// are only unchecked.
        /// </summary>
        private void cmdInclude_Click(object sender, EventArgs e)
        {
            if (lvAvailableFormats.CheckedItems.Count > 0)
            {
                DataRowView drv = (DataRowView)m_BindingSource.Current;

                foreach (ListViewItem item in lvAvailableFormats.CheckedItems)
                {
                    XmlElement xmlformat = (XmlElement)item.Tag;
                    string sAttribute = xmlformat.GetAttribute("Attribute");

                    if (CryptoHelper.IsFormatAllowed(m_License, sAttribute))
                    {
                        item.Remove();
                        lvIncludedFormat.Items.Add(item);

                        Dictionary<string, object> dict = new Dictionary<string, object>();
                        dict["LicenseID"] = drv["LicenseID"];
                        dict["Attribute"] = xmlformat.GetAttribute("Attribute");
                        dict["Validator"] = xmlformat.GetAttribute("Validator");
                        dict["Label"] = xmlformat.GetAttribute("Label");
                        dict["Control"] = xmlformat.GetAttribute("Control");
                        // Readonly becomes true only when the attribute equals bool.TrueString,
                        // "True". A value of "true" or "1" stores false.
                        dict["Readonly"] = (xmlformat.GetAttribute("Readonly") == bool.TrueString);
                        DataRow dr = AddTreeNode("LicenseFormat", dict, false);
                        item.Tag = dr;
                    }

                    item.Checked = false;
                }
                // The change flag is raised whenever any item was checked, even if none was
                // allowed and moved.
                m_bDataChanged = true;
            }
        }

        /// <summary>
        /// Each checked included item's row is deleted and the item goes back to the available
        /// list, with its catalog element as Tag again.
        /// </summary>
        private void cmdExclude_Click(object sender, EventArgs e)
        {
            if (lvIncludedFormat.CheckedItems.Count > 0)
            {
                foreach (ListViewItem item in lvIncludedFormat.CheckedItems)
                {
                    DataRow dr = (DataRow)item.Tag;
                    // Attribute is read before dr.Delete() because reading a column of a deleted
                    // row throws. If no catalog element has this Attribute, the Tag becomes null.
                    string filter = string.Format("FormatList/Format[@Attribute='{0}']", dr["Attribute"]);
                    item.Tag = m_xmlFormats.SelectSingleNode(filter);
                    dr.Delete();
                    item.Remove();
                    lvAvailableFormats.Items.Add(item);
                    item.Checked = false;
                }
                m_bDataChanged = true;
            }
        }

        /// <summary>
        /// EndEdit commits pending edits to the LicenseType row before its LicenseID is read. The
        /// new Purchase row is stamped with the current local time and selected, because
        /// AddTreeNode is called with true. The toolbar button and the context menu item use this
        /// handler too.
        /// </summary>
        private void tsmiNewPurchase_Click(object sender, EventArgs e)
        {
            m_BindingSource.EndEdit();
            DataRowView drv = (DataRowView)m_BindingSource.Current;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["LicenseID"] = drv["LicenseID"];
            dict["PurchaseDate"] = DateTime.Now;
            AddTreeNode("Purchase", dict, true);
        }

        /// <summary>
        /// The confirmation label is the resource message "LicenseType" followed by ": " and the
        /// type's Name.
        /// </summary>
        private void tsmiDeleteLicenseType_Click(object sender, EventArgs e)
        {
            DeleteViewNode(m_rmMessages.GetString("LicenseType") + ": " + (string)(((DataRowView)m_BindingSource.Current)["Name"]));
        }

        /// <summary>
        /// The parent tree node's Tag holds the VersionView. The dialog gets that version view and
        /// this view, which exposes LicenseFormats and CustomValues.
        /// </summary>
        private void tsmiGenerateUnlockKeysBundle_Click(object sender, EventArgs e)
        {
            TreeNode productNode = m_TreeNode.Parent;
            TreeNodeProperties tagParent = (TreeNodeProperties)productNode.Tag;
            VersionView oVersion = (VersionView)tagParent.View;

            KeyBundleForm f = new KeyBundleForm(oVersion, this);
            f.ShowDialog();
        }

        /// <summary>
        /// The crypto provider comes from the version's current row, converted to int. The dialog
        /// works on this type's custom values through the shared binding source and relation name.
        /// </summary>
        private void tsmiEncryptText_Click(object sender, EventArgs e)
        {
            TreeNode productNode = m_TreeNode.Parent;
            DbTreeNodeProperties tagParent = (DbTreeNodeProperties)productNode.Tag;
            VersionView oVersion = (VersionView)tagParent.View;

            DataRowView drvVersion = (DataRowView)oVersion.BindingSource.Current;

            EncryptTextForm f = new EncryptTextForm(m_BindingSource, m_sCustomValuesRelationName, m_DatabaseManager,
                m_rmMessages, Convert.ToInt32(drvVersion["CryptoProvider"]));
            f.ShowDialog();
        }

        /// <summary>
        /// Builds a detached LicenseType element holding Name and Description, one Format child per
        /// included item, and one CustomValue child per custom value. It then puts its OuterXml
        /// text on the clipboard. Formats follow the included list's ascending label order, and
        /// each row is handed to FillLicenseFormat with its new element.
        /// </summary>
        private void tsmiCopyLicenseType_Click(object sender, EventArgs e)
        {
            m_BindingSource.EndEdit();
            DataRowView drv = (DataRowView)m_BindingSource.Current;
            
            XmlDocument doc = new XmlDocument();
            XmlElement xmlLicenseType = doc.CreateElement("LicenseType");
            xmlLicenseType.SetAttribute("Name", drv["Name"].ToString());
            xmlLicenseType.SetAttribute("Description", drv["Description"].ToString());

            //
            // Adding Formats
            //
            foreach (ListViewItem item in lvIncludedFormat.Items)
            {
                DataRow dr = (DataRow)item.Tag;

                XmlElement xmlFormat = (XmlElement)xmlLicenseType.AppendChild(doc.CreateElement("Format"));
                FillLicenseFormat(dr, xmlFormat);
            }


            //
            // Adding Custom Values
            //
            dgvCustomValue.EndEdit();
            // dgvCustomValue.EndEdit() runs first, so a cell still being edited is part of the
            // copy. The loop walks a separate BindingSource, so the grid's own position does not
            // change.
            BindingSource bindingSourceCustomValue = new BindingSource(m_BindingSource, m_sCustomValuesRelationName);
            for (int i = 0; i < bindingSourceCustomValue.Count; i++)
            {
                bindingSourceCustomValue.Position = i;
                DataRowView drvCustomValue = (DataRowView)bindingSourceCustomValue.Current;
                XmlElement xmlCustomValue = (XmlElement)xmlLicenseType.AppendChild(doc.CreateElement("CustomValue"));
                xmlCustomValue.SetAttribute("Name", drvCustomValue["Name"].ToString());
                xmlCustomValue.SetAttribute("Value", drvCustomValue["CustomValue"].ToString());
            }

            //copy to the clipboard
            Clipboard.SetDataObject(xmlLicenseType.OuterXml);
        }

        /// <summary>
        /// Uses the grid's own binding manager for the relation, so the row copied is the grid's
        /// current row. Position -1 means the grid has no row, and nothing is copied.
        /// </summary>
        private void tscmiCopyCustomValue_Click(object sender, EventArgs e)
        {
            dgvCustomValue.EndEdit();
            BindingManagerBase bmb = dgvCustomValue.BindingContext[m_BindingSource, m_sCustomValuesRelationName];
            if (bmb.Position > -1)
            {
                DataRowView drvCustomValue = (DataRowView)bmb.Current;

                XmlDocument doc = new XmlDocument();
                XmlElement xmlCustomValue = doc.CreateElement("CustomValue");
                xmlCustomValue.SetAttribute("Name", drvCustomValue["Name"].ToString());
                xmlCustomValue.SetAttribute("Value", drvCustomValue["CustomValue"].ToString());

                //copy to the clipboard
                Clipboard.SetDataObject(xmlCustomValue.OuterXml);
            }
        }

        /// <summary>
        /// Any failure, such as no text on the clipboard or text that is not XML, is swallowed, and
        /// the paste then does nothing. Only a root element named CustomValue is pasted.
        /// </summary>
        private void tscmiPasteCustomValue_Click(object sender, EventArgs e)
        {
            IDataObject ido = Clipboard.GetDataObject();
            try
            {
                string xml = (string)ido.GetData(typeof(string));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                XmlElement xmlRoot = doc.DocumentElement;

                if (xmlRoot.LocalName == "CustomValue")
                {
                    dgvCustomValue.EndEdit();
                    BindingManagerBase bmb = dgvCustomValue.BindingContext[m_BindingSource, m_sCustomValuesRelationName];
                    try
                    {
                        // Binding is suspended while the row is added and resumed afterwards. When
                        // suspending throws, the current edit is cancelled and suspending is tried
                        // again, as the comment below says.
                        bmb.SuspendBinding();
                    }
                    catch
                    {
                        //the binding manager member cannot be suspended when nothing is selected...
                        bmb.CancelCurrentEdit();
                        bmb.SuspendBinding();
                    }

                    DataRowView drvSelectedLicenseType = (DataRowView)m_BindingSource.Current;

                    Dictionary<string, object> dictCustomValue = new Dictionary<string, object>();
                    dictCustomValue["LicenseID"] = drvSelectedLicenseType["LicenseID"];

                    // find out, if there is already a field with the same name.
                    // if so, add "Copy " in front.
                    BindingSource bindingSource2Select = new BindingSource(m_BindingSource, m_sCustomValuesRelationName);
                    // Find returns a negative index when no custom value of this type has that
                    // name. On a clash the name tries "Copy Color", then "Copy Color - 2", "Copy
                    // Color - 3" and so on, because the counter starts at 1 and is
                    // pre-incremented.
                    if (bindingSource2Select.Find("Name", xmlRoot.GetAttribute("Name")) < 0)
                    {
                        dictCustomValue["Name"] = xmlRoot.GetAttribute("Name");
                    }
                    else
                    {
                        string namePattern = "Copy {0} - {1}";
                        string name = "Copy " + doc.DocumentElement.GetAttribute("Name");
                        int offsetCounter = 1;
                        while (bindingSource2Select.Find("Name", name) > -1)
                        {
                            name = string.Format(namePattern, xmlRoot.GetAttribute("Name"), ++offsetCounter);
                        }
                        dictCustomValue["Name"] = name;
                    }

                    dictCustomValue["CustomValue"] = xmlRoot.GetAttribute("Value");

                    // The new row carries the current LicenseID, so it appears under this type's
                    // relation.
                    m_DatabaseManager.AddNewRow("CustomValues", dictCustomValue);
                    
                    bmb.ResumeBinding();
                    // After binding resumes, the grid moves to the last row of the relation.
                    bmb.Position = bmb.Count - 1;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enables Paste only when the clipboard text parses as XML whose root is named
        /// CustomValue. Any parse or clipboard error leaves it disabled.
        /// </summary>
        private void cmsCustomValue_Opening(object sender, CancelEventArgs e)
        {
            bool validClipboard = false;
            IDataObject ido = Clipboard.GetDataObject();
            try
            {
                string xml = (string)ido.GetData(typeof(string));

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                validClipboard = (doc.DocumentElement.LocalName == "CustomValue");
            }
            catch (Exception)
            {
            }
            this.tscmiPasteCustomValue.Enabled = validClipboard;
        }

        /// <summary>
        /// Each call returns a new BindingSource over the format relation, so callers get their own
        /// position and do not move this view's.
        /// </summary>
        internal BindingSource LicenseFormats
        {
            get
            {
                return new BindingSource(m_BindingSource, this.m_sLicenseFormatRelationName);
            }
        }

        /// <summary>
        /// Like LicenseFormats, but over the custom value relation.
        /// </summary>
        internal BindingSource CustomValues
        {
            get
            {
                return new BindingSource(m_BindingSource, this.m_sCustomValuesRelationName);
            }
        }

        /// <summary>
        /// Recomputes the enable states every time the context menu opens.
        /// </summary>
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            EnableContextMenu();
        }

        /// <summary>
        /// Accepts imported data only when it is a Purchase element; anything else is silently
        /// ignored, and a missing Customer child shows an error. It matches a customer, or creates
        /// one, then adds a new Purchase row. FillAllColumns then fills that row from the purchase
        /// XML, including the CustomerID attribute set along the way.
        /// </summary>
        private void tsmiImportSaleInfo_Click(object sender, EventArgs e)
        {
            ImportPurchaseForm frmImport = new ImportPurchaseForm(m_DatabaseManager, m_Settings);
            if (frmImport.ShowDialog() == DialogResult.OK)
            {
                XmlElement xmlPurchaseData = frmImport.ImportedData;
                if ((xmlPurchaseData != null) && (xmlPurchaseData.LocalName == "Purchase"))
                {
                    XmlElement xmlCustomer = (XmlElement)xmlPurchaseData.SelectSingleNode("Customer");
                    if (xmlCustomer != null)
                    {
                        int iCountry = -1;
                        int iState = -1;
                        string sFilter;

                        // Quotes are doubled for the DataTable filter. A state is looked up only
                        // when the country was found, and it is matched by ShortName within that
                        // CountryID.
                        if (xmlCustomer.HasAttribute("CountryISOCode"))
                        {
                            sFilter = string.Format("ISOCode='{0}'", xmlCustomer.GetAttribute("CountryISOCode").Replace("'", "''"));
                            DataRow[] drCountry = m_DatabaseManager.DataSet.Tables["Country"].Select(sFilter);
                            if (drCountry.Length > 0)
                            {
                                iCountry = (int)drCountry[0]["CountryID"];

                                if (xmlCustomer.HasAttribute("StateCode"))
                                {
                                    sFilter = string.Format("ShortName='{0}' and CountryID={1}", xmlCustomer.GetAttribute("StateCode").Replace("'", "''"), iCountry);
                                    DataRow[] drState = m_DatabaseManager.DataSet.Tables["CountryRegion"].Select(sFilter);
                                    if (drState.Length > 0)
                                    {
                                        iState = (int)drState[0]["StateID"];
                                    }
                                }
                            }
                        }

                        // Each non-empty field among Name, EMail, FirstName, LastName and Company
                        // adds one MapLikeValue condition, and the conditions are joined with AND.
                        // With every field empty, the count covers all customers, so a database
                        // holding exactly one customer picks that one.
                        string sSql = "Select TOP 250 * From CustomerView";
                        string sWhere = "";
                        if (xmlCustomer.GetAttribute("Name") != string.Empty)
                        {
                            sWhere += "CustomerView.Customer_Name" + m_DatabaseManager.MapLikeValue(xmlCustomer.GetAttribute("Name"));
                        }
                        if (xmlCustomer.GetAttribute("EMail") != string.Empty)
                        {
                            if (sWhere != string.Empty) sWhere += " AND ";
                            sWhere += "CustomerView.EMail" + m_DatabaseManager.MapLikeValue(xmlCustomer.GetAttribute("EMail"));
                        }
                        if (xmlCustomer.GetAttribute("FirstName") != string.Empty)
                        {
                            if (sWhere != string.Empty) sWhere += " AND ";
                            sWhere += "CustomerView.FirstName" + m_DatabaseManager.MapLikeValue(xmlCustomer.GetAttribute("FirstName"));
                        }
                        if (xmlCustomer.GetAttribute("LastName") != string.Empty)
                        {
                            if (sWhere != string.Empty) sWhere += " AND ";
                            sWhere += "CustomerView.LastName" + m_DatabaseManager.MapLikeValue(xmlCustomer.GetAttribute("LastName"));
                        }
                        if (xmlCustomer.GetAttribute("Company") != string.Empty)
                        {
                            if (sWhere != string.Empty) sWhere += " AND ";
                            sWhere += "CustomerView.Company" + m_DatabaseManager.MapLikeValue(xmlCustomer.GetAttribute("Company"));
                        }
                        if (sWhere != string.Empty)
                        {
                            sSql += " Where " + sWhere;
                        }

                        sSql += " Order By Customer_Name";

                        int Count = (int)m_DatabaseManager.ExecuteScalar("Select count(*) From CustomerView" + (sWhere != string.Empty ? " Where " + sWhere : ""), null);
                        // More than one match lets the user choose among at most 250 rows, ordered
                        // by name. Exactly one match is used directly. No match creates a new
                        // customer.
                        if (Count > 1)
                        {
                            DbDataReader reader = m_DatabaseManager.ExecuteReader(sSql);
                            if (reader != null)
                            {
                                SelectCustomerForm frm = new SelectCustomerForm(reader);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    // Only the first checked customer is used, and its ID is read
                                    // from the sixth subitem. If the user confirms without
                                    // checking one, no CustomerID is set, but the purchase is
                                    // still created.
                                    if (frm.lvCustomer.CheckedItems.Count > 0)
                                    {
                                        ListViewItem item = frm.lvCustomer.CheckedItems[0];
                                        int xCustomerID = int.Parse(item.SubItems[5].Text);
                                        m_DatabaseManager.FillCustomer(xCustomerID);
                                        xmlPurchaseData.SetAttribute("CustomerID", xCustomerID.ToString());
                                    }
                                }
                                reader.Close();
                            }
                        }
                        else
                            if (Count == 1)
                            {
                                int xCustomerID = (int)m_DatabaseManager.ExecuteScalar("Select CustomerID From CustomerView" + (sWhere != string.Empty ? " Where " + sWhere : ""), null);
                                m_DatabaseManager.FillCustomer(xCustomerID);
                                xmlPurchaseData.SetAttribute("CustomerID", xCustomerID.ToString());
                            }
                            else
                            {
                                Dictionary<string, object> dic = new Dictionary<string, object>();
                                dic["Name"] = xmlCustomer.GetAttribute("Name");
                                dic["EMail"] = xmlCustomer.GetAttribute("EMail");
                                dic["FirstName"] = xmlCustomer.GetAttribute("FirstName");
                                dic["LastName"] = xmlCustomer.GetAttribute("LastName");
                                dic["Salutation"] = xmlCustomer.GetAttribute("Salutation");
                                dic["Company"] = xmlCustomer.GetAttribute("Company");
                                dic["Address"] = xmlCustomer.GetAttribute("Address");
                                dic["Address2"] = xmlCustomer.GetAttribute("Address2");
                                dic["City"] = xmlCustomer.GetAttribute("City");
                                dic["PostCode"] = xmlCustomer.GetAttribute("PostCode");
                                dic["Phone"] = xmlCustomer.GetAttribute("Phone");
                                dic["Fax"] = xmlCustomer.GetAttribute("Fax");
                                dic["Comments"] = xmlCustomer.GetAttribute("Comments");

                                // -1 marks a country or state that was not found; the settings'
                                // defaults are used instead.
                                if (iCountry != -1)
                                {
                                    dic["Country"] = iCountry;
                                }
                                else
                                    dic["Country"] = m_Settings.DefaultCountry;
                                if (iState != -1)
                                {
                                    dic["State"] = iState;
                                }
                                else
                                    dic["State"] = m_Settings.DefaultState;

                                // The new customer row is added without being selected, and its
                                // CustomerID is written back into the purchase XML.
                                DataRow dr = AddTreeNode("Customer", dic, false);
                                xmlPurchaseData.SetAttribute("CustomerID", dr["CustomerID"].ToString());
                            }

                        // EndEdit commits the LicenseType row before its LicenseID is read, as in
                        // tsmiNewPurchase_Click.
                        m_BindingSource.EndEdit();
                        DataRowView drv = (DataRowView)m_BindingSource.Current;
                        Dictionary<string, object> dict = new Dictionary<string, object>();
                        dict["LicenseID"] = drv["LicenseID"];
                        dict["PurchaseDate"] = DateTime.Now;
                        DataRow drNewPurchase = AddTreeNode("Purchase", dict, true);
                        m_DatabaseManager.FillAllColumns(xmlPurchaseData, drNewPurchase);
                    }
                    else
                    {
                        MessageBox.Show(Messages.Import_MissedCustomer, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup of the parent version and its crypto provider as tsmiEncryptText_Click, but
        /// opens the file encryption dialog.
        /// </summary>
        private void tsmiEncryptFile_Click(object sender, EventArgs e)
        {
            TreeNode productNode = m_TreeNode.Parent;
            DbTreeNodeProperties tagParent = (DbTreeNodeProperties)productNode.Tag;
            VersionView oVersion = (VersionView)tagParent.View;

            DataRowView drvVersion = (DataRowView)oVersion.BindingSource.Current;

            EncryptFileForm f = new EncryptFileForm(m_BindingSource, m_sCustomValuesRelationName, m_DatabaseManager,
                m_rmMessages, Convert.ToInt32(drvVersion["CryptoProvider"]));
            f.ShowDialog();
        }

        /// <summary>
        /// Disposes the container that owns both context menus, then the base view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the events. m_BindingSource is bound to the LicenseType
        /// table, and txtName, txtDescription and label6 are bound to Name, Description and
        /// LicenseID. Menu strip, toolbar and context menu items share the same handlers, so each
        /// command runs the same code from every entry point. msMain and tsMain are handed to the
        /// base view as FormMenuStrip and FormToolStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseTypeView));
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.cmdExclude = new System.Windows.Forms.Button();
            this.cmdInclude = new System.Windows.Forms.Button();
            this.lvIncludedFormat = new System.Windows.Forms.ListView();
            this.chIncludedFormats = new System.Windows.Forms.ColumnHeader();
            this.lvAvailableFormats = new System.Windows.Forms.ListView();
            this.chAvailableFormats = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.containerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNewPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImportSaleInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiGenerateUnlockKeysBundle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEncryptText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEncryptFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopyLicenseType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeleteLicenseType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.tsbDeleteLicenseType = new System.Windows.Forms.ToolStripButton();
            this.tsbAddNewPurchase = new System.Windows.Forms.ToolStripButton();
            this.dgvCustomValue = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmsCustomValue = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tscmiCopyCustomValue = new System.Windows.Forms.ToolStripMenuItem();
            this.tscmiPasteCustomValue = new System.Windows.Forms.ToolStripMenuItem();
            this.label4 = new System.Windows.Forms.Label();
            this.m_dsDesignTime = new MSAccessLicenseManagerDataSet();
            this.pnlValue = new System.Windows.Forms.Panel();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctsmiNewPurchase = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsmiImportSaleInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsmiGenerateUnlockKeysBundle = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsmiEncryptText = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsmiEncryptFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ctsmiCopyLicenseType = new System.Windows.Forms.ToolStripMenuItem();
            this.ctsmiDeleteLicenseType = new System.Windows.Forms.ToolStripMenuItem();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.msMain.SuspendLayout();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomValue)).BeginInit();
            this.cmsCustomValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
            this.pnlValue.SuspendLayout();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_BindingSource
            // 
            this.m_BindingSource.DataMember = "LicenseType";
            this.m_BindingSource.DataSource = this.m_dsDesignTime;
            // 
            // scMain
            // 
            resources.ApplyResources(this.scMain, "scMain");
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Name = "scMain";
            this.scMain.Panel1.Controls.Add(this.cmdExclude);
            this.scMain.Panel1.Controls.Add(this.cmdInclude);
            this.scMain.Panel1.Controls.Add(this.lvIncludedFormat);
            this.scMain.Panel1.Controls.Add(this.lvAvailableFormats);
            this.scMain.Panel1.Controls.Add(this.label3);
            this.scMain.Panel1.Resize += new System.EventHandler(this.scMain_Panel1_Resize);
            this.scMain.Panel2.Controls.Add(this.msMain);
            this.scMain.Panel2.Controls.Add(this.tsMain);
            this.scMain.Panel2.Controls.Add(this.dgvCustomValue);
            this.scMain.Panel2.Controls.Add(this.label4);
            // 
            // cmdExclude
            // 
            resources.ApplyResources(this.cmdExclude, "cmdExclude");
            this.cmdExclude.Name = "cmdExclude";
            this.cmdExclude.UseVisualStyleBackColor = true;
            this.cmdExclude.Click += new System.EventHandler(this.cmdExclude_Click);
            // 
            // cmdInclude
            // 
            resources.ApplyResources(this.cmdInclude, "cmdInclude");
            this.cmdInclude.Name = "cmdInclude";
            this.cmdInclude.UseVisualStyleBackColor = true;
            this.cmdInclude.Click += new System.EventHandler(this.cmdInclude_Click);
            // 
            // lvIncludedFormat
            // 
            this.lvIncludedFormat.CheckBoxes = true;
            this.lvIncludedFormat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIncludedFormats});
            resources.ApplyResources(this.lvIncludedFormat, "lvIncludedFormat");
            this.lvIncludedFormat.Name = "lvIncludedFormat";
            this.lvIncludedFormat.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvIncludedFormat.UseCompatibleStateImageBehavior = false;
            this.lvIncludedFormat.View = System.Windows.Forms.View.Details;
            // 
            // chIncludedFormats
            // 
            resources.ApplyResources(this.chIncludedFormats, "chIncludedFormats");
            // 
            // lvAvailableFormats
            // 
            this.lvAvailableFormats.CheckBoxes = true;
            this.lvAvailableFormats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAvailableFormats});
            resources.ApplyResources(this.lvAvailableFormats, "lvAvailableFormats");
            this.lvAvailableFormats.Name = "lvAvailableFormats";
            this.lvAvailableFormats.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvAvailableFormats.UseCompatibleStateImageBehavior = false;
            this.lvAvailableFormats.View = System.Windows.Forms.View.Details;
            // 
            // chAvailableFormats
            // 
            resources.ApplyResources(this.chAvailableFormats, "chAvailableFormats");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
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
            this.tsmiNewPurchase,
            this.tsmiImportSaleInfo,
            this.toolStripMenuItem1,
            this.tsmiGenerateUnlockKeysBundle,
            this.tsmiEncryptText,
            this.tsmiEncryptFile,
            this.toolStripMenuItem2,
            this.tsmiCopyLicenseType,
            this.tsmiDeleteLicenseType});
            this.containerToolStripMenuItem.Name = "containerToolStripMenuItem";
            resources.ApplyResources(this.containerToolStripMenuItem, "containerToolStripMenuItem");
            // 
            // tsmiNewPurchase
            // 
            this.tsmiNewPurchase.Image = Properties.Resources.NewPurchase;
            this.tsmiNewPurchase.Name = "tsmiNewPurchase";
            resources.ApplyResources(this.tsmiNewPurchase, "tsmiNewPurchase");
            this.tsmiNewPurchase.Click += new System.EventHandler(this.tsmiNewPurchase_Click);
            // 
            // tsmiImportSaleInfo
            // 
            this.tsmiImportSaleInfo.Name = "tsmiImportSaleInfo";
            resources.ApplyResources(this.tsmiImportSaleInfo, "tsmiImportSaleInfo");
            this.tsmiImportSaleInfo.Click += new System.EventHandler(this.tsmiImportSaleInfo_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // tsmiGenerateUnlockKeysBundle
            // 
            this.tsmiGenerateUnlockKeysBundle.Name = "tsmiGenerateUnlockKeysBundle";
            resources.ApplyResources(this.tsmiGenerateUnlockKeysBundle, "tsmiGenerateUnlockKeysBundle");
            this.tsmiGenerateUnlockKeysBundle.Click += new System.EventHandler(this.tsmiGenerateUnlockKeysBundle_Click);
            // 
            // tsmiEncryptText
            // 
            this.tsmiEncryptText.Name = "tsmiEncryptText";
            resources.ApplyResources(this.tsmiEncryptText, "tsmiEncryptText");
            this.tsmiEncryptText.Click += new System.EventHandler(this.tsmiEncryptText_Click);
            // 
            // tsmiEncryptFile
            // 
            this.tsmiEncryptFile.Name = "tsmiEncryptFile";
            resources.ApplyResources(this.tsmiEncryptFile, "tsmiEncryptFile");
            this.tsmiEncryptFile.Click += new System.EventHandler(this.tsmiEncryptFile_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // tsmiCopyLicenseType
            // 
            this.tsmiCopyLicenseType.Name = "tsmiCopyLicenseType";
            resources.ApplyResources(this.tsmiCopyLicenseType, "tsmiCopyLicenseType");
            this.tsmiCopyLicenseType.Click += new System.EventHandler(this.tsmiCopyLicenseType_Click);
            // 
            // tsmiDeleteLicenseType
            // 
            this.tsmiDeleteLicenseType.Image = Properties.Resources.trashcan;
            this.tsmiDeleteLicenseType.Name = "tsmiDeleteLicenseType";
            resources.ApplyResources(this.tsmiDeleteLicenseType, "tsmiDeleteLicenseType");
            this.tsmiDeleteLicenseType.Click += new System.EventHandler(this.tsmiDeleteLicenseType_Click);
            // 
            // tsMain
            // 
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteLicenseType,
            this.tsbAddNewPurchase});
            this.tsMain.Name = "tsMain";
            // 
            // tsbDeleteLicenseType
            // 
            this.tsbDeleteLicenseType.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDeleteLicenseType.Image = Properties.Resources.trashcan;
            resources.ApplyResources(this.tsbDeleteLicenseType, "tsbDeleteLicenseType");
            this.tsbDeleteLicenseType.Name = "tsbDeleteLicenseType";
            this.tsbDeleteLicenseType.Click += new System.EventHandler(this.tsmiDeleteLicenseType_Click);
            // 
            // tsbAddNewPurchase
            // 
            this.tsbAddNewPurchase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbAddNewPurchase.Image = Properties.Resources.NewPurchase;
            resources.ApplyResources(this.tsbAddNewPurchase, "tsbAddNewPurchase");
            this.tsbAddNewPurchase.Name = "tsbAddNewPurchase";
            this.tsbAddNewPurchase.Click += new System.EventHandler(this.tsmiNewPurchase_Click);
            // 
            // dgvCustomValue
            // 
            this.dgvCustomValue.AutoGenerateColumns = false;
            this.dgvCustomValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCustomValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.CustomValue});
            this.dgvCustomValue.ContextMenuStrip = this.cmsCustomValue;
            resources.ApplyResources(this.dgvCustomValue, "dgvCustomValue");
            this.dgvCustomValue.Name = "dgvCustomValue";
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // CustomValue
            // 
            this.CustomValue.DataPropertyName = "CustomValue";
            resources.ApplyResources(this.CustomValue, "CustomValue");
            this.CustomValue.Name = "CustomValue";
            // 
            // cmsCustomValue
            // 
            this.cmsCustomValue.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiCopyCustomValue,
            this.tscmiPasteCustomValue});
            this.cmsCustomValue.Name = "cmsCustomValue";
            resources.ApplyResources(this.cmsCustomValue, "cmsCustomValue");
            this.cmsCustomValue.Opening += new System.ComponentModel.CancelEventHandler(this.cmsCustomValue_Opening);
            // 
            // tscmiCopyCustomValue
            // 
            this.tscmiCopyCustomValue.Name = "tscmiCopyCustomValue";
            resources.ApplyResources(this.tscmiCopyCustomValue, "tscmiCopyCustomValue");
            this.tscmiCopyCustomValue.Click += new System.EventHandler(this.tscmiCopyCustomValue_Click);
            // 
            // tscmiPasteCustomValue
            // 
            this.tscmiPasteCustomValue.Name = "tscmiPasteCustomValue";
            resources.ApplyResources(this.tscmiPasteCustomValue, "tscmiPasteCustomValue");
            this.tscmiPasteCustomValue.Click += new System.EventHandler(this.tscmiPasteCustomValue_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // m_dsDesignTime
            // 
            this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
            this.m_dsDesignTime.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // pnlValue
            // 
            this.pnlValue.Controls.Add(this.label6);
            this.pnlValue.Controls.Add(this.label5);
            this.pnlValue.Controls.Add(this.txtDescription);
            this.pnlValue.Controls.Add(this.txtName);
            this.pnlValue.Controls.Add(this.label2);
            this.pnlValue.Controls.Add(this.label1);
            resources.ApplyResources(this.pnlValue, "pnlValue");
            this.pnlValue.Name = "pnlValue";
            // 
            // txtDescription
            // 
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Description", true));
            this.txtDescription.Name = "txtDescription";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Name", true));
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctsmiNewPurchase,
            this.ctsmiImportSaleInfo,
            this.toolStripSeparator1,
            this.ctsmiGenerateUnlockKeysBundle,
            this.ctsmiEncryptText,
            this.ctsmiEncryptFile,
            this.toolStripSeparator2,
            this.ctsmiCopyLicenseType,
            this.ctsmiDeleteLicenseType});
            this.cmsMain.Name = "cmsMain";
            resources.ApplyResources(this.cmsMain, "cmsMain");
            this.cmsMain.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMain_Opening);
            // 
            // ctsmiNewPurchase
            // 
            this.ctsmiNewPurchase.Image = Properties.Resources.NewPurchase;
            this.ctsmiNewPurchase.Name = "ctsmiNewPurchase";
            resources.ApplyResources(this.ctsmiNewPurchase, "ctsmiNewPurchase");
            this.ctsmiNewPurchase.Click += new System.EventHandler(this.tsmiNewPurchase_Click);
            // 
            // ctsmiImportSaleInfo
            // 
            this.ctsmiImportSaleInfo.Name = "ctsmiImportSaleInfo";
            resources.ApplyResources(this.ctsmiImportSaleInfo, "ctsmiImportSaleInfo");
            this.ctsmiImportSaleInfo.Click += new System.EventHandler(this.tsmiImportSaleInfo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ctsmiGenerateUnlockKeysBundle
            // 
            this.ctsmiGenerateUnlockKeysBundle.Name = "ctsmiGenerateUnlockKeysBundle";
            resources.ApplyResources(this.ctsmiGenerateUnlockKeysBundle, "ctsmiGenerateUnlockKeysBundle");
            this.ctsmiGenerateUnlockKeysBundle.Click += new System.EventHandler(this.tsmiGenerateUnlockKeysBundle_Click);
            // 
            // ctsmiEncryptText
            // 
            this.ctsmiEncryptText.Name = "ctsmiEncryptText";
            resources.ApplyResources(this.ctsmiEncryptText, "ctsmiEncryptText");
            this.ctsmiEncryptText.Click += new System.EventHandler(this.tsmiEncryptText_Click);
            // 
            // ctsmiEncryptFile
            // 
            this.ctsmiEncryptFile.Name = "ctsmiEncryptFile";
            resources.ApplyResources(this.ctsmiEncryptFile, "ctsmiEncryptFile");
            this.ctsmiEncryptFile.Click += new System.EventHandler(this.tsmiEncryptFile_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // ctsmiCopyLicenseType
            // 
            this.ctsmiCopyLicenseType.Name = "ctsmiCopyLicenseType";
            resources.ApplyResources(this.ctsmiCopyLicenseType, "ctsmiCopyLicenseType");
            this.ctsmiCopyLicenseType.Click += new System.EventHandler(this.tsmiCopyLicenseType_Click);
            // 
            // ctsmiDeleteLicenseType
            // 
            this.ctsmiDeleteLicenseType.Image = Properties.Resources.trashcan;
            this.ctsmiDeleteLicenseType.Name = "ctsmiDeleteLicenseType";
            resources.ApplyResources(this.ctsmiDeleteLicenseType, "ctsmiDeleteLicenseType");
            this.ctsmiDeleteLicenseType.Click += new System.EventHandler(this.tsmiDeleteLicenseType_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "LicenseID", true));
            this.label6.Name = "label6";
            // 
            // LicenseTypeView
            // 
            this.ContextMenuStrip = this.cmsMain;
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.pnlValue);
            this.FormMenuStrip = this.msMain;
            this.FormToolStrip = this.tsMain;
            this.HelpUrl = "Cylarel.LicenseGenerator.Products.LicenseTypeView.htm";
            this.Name = "LicenseTypeView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            this.scMain.ResumeLayout(false);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomValue)).EndInit();
            this.cmsCustomValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
            // The grid binds to the relation once m_BindingSource and its DataSet have ended their
            // initialisation: Mono's DataGridView binds at once, where .NET waits for its EndInit.
            this.dgvCustomValue.DataMember = "LicenseTypeCustomValues";
            this.dgvCustomValue.DataSource = this.m_BindingSource;
            this.pnlValue.ResumeLayout(false);
            this.pnlValue.PerformLayout();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
