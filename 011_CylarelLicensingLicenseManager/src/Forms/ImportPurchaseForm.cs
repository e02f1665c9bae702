/*
 * Lets the user choose a registered importer, paste sale text, and turn that text into an XML
 * purchase element exposed through ImportedData. Settings.ImporterList holds the importers as
 * "Importer" elements with "Name" and "Class" attributes. The combo box lists only the names, and
 * FindImporter maps a name back to its element. The register and remove handlers edit that list,
 * save the settings, then rebuild the combo box. OK stores the chosen name as the default, creates
 * the importer by reflection and reshapes its output. ImportedData stays null when nothing is
 * selected or the type cannot be resolved.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Resources;
using System.Diagnostics.CodeAnalysis;

using Cylarel.Licensing.LicenseManager.Resources;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.DataExchange;
using Cylarel.Licensing.LicenseManager.Forms;
using Cylarel.Licensing.LicenseManager.Properties;

using Messages = Cylarel.Licensing.LicenseManager.Resources.Messages;
#endregion

namespace Cylarel.Licensing.LicenseManager.Forms
{
    public partial class ImportPurchaseForm : Form
    {
        #region Entry Points

        internal ImportPurchaseForm(DatabaseManager aoDatabaseManager, Settings aoSettings)
        {
            InitializeComponent();
            
            m_oSettings = aoSettings;
            m_DatabaseManager = aoDatabaseManager;
            RefreshImporterList();
            
            // Called once by hand so the buttons start centred at the panel's initial width, not
            // only after a later resize.
            pnlButtons_Resize(pnlButtons, null);
        }

        #endregion
        
        #region Events

        private void pnlButtons_Resize(object sender, EventArgs e)
        {
            // Centres both buttons with a 16-pixel gap. For example, with a 300-wide panel and two
            // 75-wide buttons, OK goes at (300 - 166) / 2 = 67 and Cancel at 67 + 75 + 16 = 158.
            cmdOK.Left = (pnlButtons.Width - (cmdOK.Width + cmdCancel.Width + 16)) / 2;
            cmdCancel.Left = cmdOK.Left + cmdOK.Width + 16;
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "IStringImporter does not implement Dispose, so it's OK to not dispose it here.")]
        private void cmdOK_Click(object sender, EventArgs e)
        {            
            // cmdOK carries DialogResult.OK, so the dialog closes with OK even when this branch is
            // skipped and nothing is imported.
            if (cbDataImportProcessor.SelectedItem != null)
            {
                // The default is saved before importing, so the choice persists even if the import
                // then fails.
                m_oSettings.DefaultImporter = (string)cbDataImportProcessor.SelectedItem;
                m_oSettings.Save();

                XmlElement oSelectedItem = FindImporter(m_oSettings.DefaultImporter);

                if (oSelectedItem != null)
                {
                    // Get the type
                    Type oImporterType = Type.GetType(oSelectedItem.GetAttribute("Class"));

                    if (oImporterType != null)
                    {
                        IStringImporter oImporter = (IStringImporter)Activator.CreateInstance(
                                oImporterType);
                        // The importers give the Customer with its Purchase inside; the views read
                        // the Purchase with its Customer inside.
                        System.Xml.Linq.XElement xCustomer = oImporter.Import(txtSaleInfo.Text);
                        // The importer's output must have a "Purchase" child element, or the next
                        // line throws.
                        System.Xml.Linq.XElement xPurchase = xCustomer.Element("Purchase");
                        // The purchase must be detached first, because the customer cannot be
                        // added under a node that is still its own child.
                        xPurchase.Remove();
                        xPurchase.Add(xCustomer);
                        // Converts the LINQ element into an XmlElement owned by a new XmlDocument,
                        // without making it that document's root.
                        m_xImportedData = (XmlElement)new XmlDocument().ReadNode(xPurchase.CreateReader());
                    }
                }
            }
        }        

        #endregion

        #region Properties

        public XmlElement ImportedData
        {
            get
            {
                return m_xImportedData;
            }
        }

        #endregion

        #region Methods

        private void RefreshImporterList()
        {
            cbDataImportProcessor.Items.Clear();

            XmlElement oImporter = m_oSettings.ImporterList;
            XmlNodeList nlImporters = oImporter.SelectNodes("Importer");

            foreach (XmlElement oProc in nlImporters)
            {
                cbDataImportProcessor.Items.Add(oProc.GetAttribute("Name"));
            }

            // If the stored default is no longer in the list, the combo box is left with no
            // selection.
            cbDataImportProcessor.SelectedItem = m_oSettings.DefaultImporter;
        }

        /// <summary>
        /// Matches the name exactly and case-sensitively. With duplicate names the first wins, and
        /// null is returned when none match.
        /// </summary>
        private XmlElement FindImporter(string asName)
        {
            foreach (XmlElement oProc in m_oSettings.ImporterList.SelectNodes("Importer"))
            {
                if (oProc.GetAttribute("Name") == asName)
                {
                    return oProc;
                }
            }

            return null;
        }

        #endregion

        private void cmdRegisterNew_Click(object sender, EventArgs e)
        {
            RegisterNewProcessorForm oForm = new RegisterNewProcessorForm();
            if (oForm.ShowDialog() == DialogResult.OK)
            {
                if (oForm.ProcessorName != string.Empty && oForm.ProcessorType != string.Empty)
                {
                    // The element is created by the list's own owner document so that AppendChild
                    // accepts it.
                    XmlElement oProc = (XmlElement)m_oSettings.ImporterList.AppendChild(m_oSettings.ImporterList.OwnerDocument.CreateElement("Importer"));
                    oProc.SetAttribute("Name", oForm.ProcessorName);
                    oProc.SetAttribute("Class", oForm.ProcessorType);

                    // Making the new importer the default lets RefreshImporterList select it
                    // straight away.
                    m_oSettings.DefaultImporter = oForm.ProcessorName;

                    m_oSettings.Save();

                    RefreshImporterList();
                }
            }
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            if (cbDataImportProcessor.SelectedItem != null)
            {
                XmlElement oSelectedItem = FindImporter((string)cbDataImportProcessor.SelectedItem);
                if (oSelectedItem != null)
                {
                    // Deleting the element from the settings XML also removes it from the list. If
                    // it was the default, the refresh then leaves nothing selected.
                    oSelectedItem.ParentNode.RemoveChild(oSelectedItem);
                    m_oSettings.Save();

                    RefreshImporterList();
                }
            }
        }

        #region Private Members

        private Settings m_oSettings;
        private DatabaseManager m_DatabaseManager;
        private XmlElement m_xImportedData;

        #endregion
    }
}
