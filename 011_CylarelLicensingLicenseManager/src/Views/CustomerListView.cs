/*
 * Builds a customer search from the text, combo and numeric filters on this view and stores it as
 * SQL in m_sSearchSQL. It then refreshes the tree node, and the FillChildTables override loads the
 * matching customers with a row limit and an ordering. The same view can email every listed
 * customer: tsbSendNotification_Click stores each chosen e-mail configuration row in
 * m_drvEMailConfig and walks the node's children with SendEMailToClient. SendEMailToClient reads
 * that field, so it must be set before each walk. Each message body comes from an XSLT run over
 * the customer's attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Net.Mail;
using System.Windows.Forms;
using System.Data;
using Cylarel.TreeView;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Forms;

namespace Cylarel.Licensing.LicenseManager.Views
{
    public partial class CustomerListView : ManagerBaseView
    {
        /// <summary>
        /// Null until the first search; FillChildTables loads nothing while it is null. It holds
        /// only the SELECT, FROM and WHERE parts, because the row limit and the ordering are passed
        /// separately when the list is filled.
        /// </summary>
        private string m_sSearchSQL;
        /// <summary>
        /// Set by tsbSendNotification_Click before each tree walk and read by SendEMailToClient,
        /// because the walk delegate passes only the tree node.
        /// </summary>
        private DataRowView m_drvEMailConfig;

        public CustomerListView()
         {
            this.InitializeComponent();

            m_Images.Add(Properties.Resources.CustomerList);
         }



        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);

            // The state binding source takes its data through m_bsCountry, and its DataMember is a
            // relation name looked up at run time, so the state list follows the selected country.
            m_bsCountry.DataSource = m_DatabaseManager.DataSet;
            m_bsState.DataMember = m_DatabaseManager.GetRelationName("Country", "CountryRegion");

            m_bsProduct.DataSource = m_DatabaseManager.DataSet;

            // Clearing the selections after binding means no country, state or product filter
            // applies until the user picks one.
            this.cbCountry.SelectedIndex = -1;
            this.cbState.SelectedIndex = -1;
            this.cbProduct.SelectedIndex = -1;

            // Restores the ordering text that FillChildTables saved after the last load.
            txtOrderBy.Text = m_Settings.CustomerOrder;
        }


        public override void EnableContextMenu()
        {
            base.EnableContextMenu();

            // Notifications are disabled for evaluation licenses.
            tsbSendNotification.Enabled = !m_License.IsEvaluation;
        }


        #region Properties

        public override string ViewName
        {
            get { return m_rmMessages.GetString("CustomerList"); }
        }

        #endregion

        #region Events


        /// <summary>
        /// An index of -1 is the "not set" state that tsbCustomerSearch_Click checks, so clearing a
        /// combo removes its filter from the next search.
        /// </summary>
        private void cmdClearState_Click(object sender, EventArgs e)
        {
            this.cbState.SelectedIndex = -1;
        }

        private void cmdClearCountry_Click(object sender, EventArgs e)
        {
            this.cbCountry.SelectedIndex = -1;
        }

        private void cmdClearProduct_Click(object sender, EventArgs e)
        {
            this.cbProduct.SelectedIndex = -1;
        }

        /// <summary>
        /// Builds a condition string from every filled-in field. Each clause is prefixed with " AND
        /// " only when lsCondition already has text. MapLikeValue is appended straight after the
        /// column name, so it supplies the comparison operator as well as the value; combos and
        /// spinners use "=" with MapDbValue. Example: Name and Country set gives
        /// "Customer.Name&lt;like&gt; AND Customer.Country=&lt;value&gt;".
        /// </summary>
        private void tsbCustomerSearch_Click(object sender, EventArgs e)
        {
            string lsSQL;
            string lsQueryTables;
            string lsCondition;

            // With Purchase RIGHT JOIN Customer, customers without any purchase stay in the
            // result. DISTINCT collapses a customer with several purchases into one ID.
            lsSQL = "Select DISTINCT Customer.CustomerID From";
            lsQueryTables = " Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID";


            lsCondition = string.Empty;

            // Text is trimmed, and a blank or whitespace-only field adds no clause.
            if (this.txtName.Text.Trim() != string.Empty)
            {
                lsCondition += "Customer.Name" + m_DatabaseManager.MapLikeValue(this.txtName.Text.Trim());
            }

            if (this.txtEMail.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.EMail" + m_DatabaseManager.MapLikeValue(this.txtEMail.Text.Trim());
            }

            if (this.txtFirstName.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.FirstName" + m_DatabaseManager.MapLikeValue(this.txtFirstName.Text.Trim());
            }

            if (this.txtLastName.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.LastName" + m_DatabaseManager.MapLikeValue(this.txtLastName.Text.Trim());
            }

            if (this.txtSalutation.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Salutation" + m_DatabaseManager.MapLikeValue(this.txtSalutation.Text.Trim());
            }


            if (this.txtCompany.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Company" + m_DatabaseManager.MapLikeValue(this.txtCompany.Text.Trim());
            }

            if (this.txtAddress.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Address" + m_DatabaseManager.MapLikeValue(this.txtAddress.Text.Trim());
            }

            if (this.txtCity.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.City" + m_DatabaseManager.MapLikeValue(this.txtCity.Text.Trim());
            }

            if (this.txtPostCode.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.PostCode" + m_DatabaseManager.MapLikeValue(this.txtPostCode.Text.Trim());
            }

            if (this.txtPhone.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Phone" + m_DatabaseManager.MapLikeValue(this.txtPhone.Text.Trim());
            }


            if (this.txtFax.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Fax" + m_DatabaseManager.MapLikeValue(this.txtFax.Text.Trim());
            }

            if (this.txtComments.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Comments" + m_DatabaseManager.MapLikeValue(this.txtComments.Text.Trim());
            }

            if (this.cbCountry.SelectedIndex != -1)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.Country=" + m_DatabaseManager.MapDbValue(this.cbCountry.SelectedValue);
            }

            if (this.cbState.SelectedIndex != -1)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.State=" + m_DatabaseManager.MapDbValue(this.cbState.SelectedValue);
            }


            // Choosing a product replaces the FROM clause with a right-join chain from Customer
            // through Purchase, LicenseType and Version to Product, so Product and Version columns
            // can be filtered. The version spinners are read only inside this branch, so they are
            // ignored when no product is selected.
            if (this.cbProduct.SelectedIndex != -1)
            {
                lsQueryTables = " Product RIGHT JOIN (Version RIGHT JOIN (LicenseType RIGHT JOIN (Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID) ON LicenseType.LicenseID=Purchase.LicenseID) ON Version.VersionID=LicenseType.VersionID) ON Product.ProductID=Version.ProductID";

                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "(((Product.ProductID)=" + m_DatabaseManager.MapDbValue(this.cbProduct.SelectedValue) +"))";

                // Zero means "any version part", so an explicit 0 cannot be searched. Example:
                // Major 2 with the others at 0 adds only Version.Major=2.
                if (this.nudMajor.Value > 0)
                {
                    if (lsCondition != string.Empty)
                    {
                        lsCondition += " AND ";
                    }

                    lsCondition += "Version.Major=" + m_DatabaseManager.MapDbValue(this.nudMajor.Value);
                }

                if (this.nudMinor.Value > 0)
                {
                    if (lsCondition != string.Empty)
                    {
                        lsCondition += " AND ";
                    }

                    lsCondition += "Version.Minor=" + m_DatabaseManager.MapDbValue(this.nudMinor.Value);
                }

                if (this.nudBuild.Value > 0)
                {
                    if (lsCondition != string.Empty)
                    {
                        lsCondition += " AND ";
                    }

                    lsCondition += "Version.Build=" + m_DatabaseManager.MapDbValue(this.nudBuild.Value);
                }

                if (this.nudRevision.Value > 0)
                {
                    if (lsCondition != string.Empty)
                    {
                        lsCondition += " AND ";
                    }

                    lsCondition += "Version.Revision=" + m_DatabaseManager.MapDbValue(this.nudRevision.Value);
                }
            }



            // -1 is the "not set" value: the designer's minimum, and what tsbClearAll_Click
            // restores. Any value from 0 up adds an exact match on the decimal value cast to int.
            if (this.nudCustomerID.Value > -1)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Customer.CustomerID=" + m_DatabaseManager.MapDbValue((int)this.nudCustomerID.Value);
            }

            // Purchase is joined in both FROM variants, so these filters always have their table.
            // Customers without purchases have null Purchase columns and are excluded whenever one
            // of these filters is set.
            if (this.nudPurchaseID.Value > -1)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Purchase.PurchaseID=" + m_DatabaseManager.MapDbValue((int)this.nudPurchaseID.Value);
            }

            if (this.txtUnlockKey.Text.Trim() != string.Empty)
            {
                if (lsCondition != string.Empty)
                {
                    lsCondition += " AND ";
                }

                lsCondition += "Purchase.UnlockKey" + m_DatabaseManager.MapLikeValue(this.txtUnlockKey.Text.Trim());
            }


            // The table list is appended only after all filters because the product branch may
            // have replaced it.
            lsSQL += lsQueryTables;

             //Create the select with the condition
            if (lsCondition != string.Empty)
            {
                // With no filter, there is no WHERE and every customer qualifies, limited only by
                // nudTop when the list is filled.
                lsSQL += " Where " + lsCondition;
            }


            m_sSearchSQL = lsSQL;

            //Refresh the tree and expand the node.
            m_dctRefreshedNodes.Remove(m_TreeNode);

            // The node's entry in m_dctRefreshedNodes was removed just above, before this refresh.
            // The node is expanded afterwards to show the results.
            this.RefreshTree();
            this.m_TreeNode.Expand();
        }


        /// <summary>
        /// Does nothing before the first search. nudTop supplies the row limit (designer default
        /// 50, step 10, maximum 10,000,000) and txtOrderBy the ordering. The ordering is saved to
        /// the settings only after FillCustomerList returns, so an ordering that makes the fill
        /// throw is not stored.
        /// </summary>
        protected override  void FillChildTables()
        {
            if (m_sSearchSQL != null)
            {
                m_DatabaseManager.FillCustomerList(m_sSearchSQL, (int)this.nudTop.Value, txtOrderBy.Text);

                m_Settings.CustomerOrder = txtOrderBy.Text;

                m_Settings.Save();
            }
        }


        /// <summary>
        /// Resets each filter to the value the search treats as unset: empty text, index -1, 0 for
        /// the version parts and -1 for the IDs. nudTop and txtOrderBy are kept, and m_sSearchSQL
        /// still holds the previous query until the next search.
        /// </summary>
        private void tsbClearAll_Click(object sender, EventArgs e)
        {
            this.txtName.Text = string.Empty;
            this.txtEMail.Text = string.Empty;
            this.txtFirstName.Text = string.Empty;
            this.txtLastName.Text = string.Empty;
            this.txtSalutation.Text = string.Empty;
            this.txtCompany.Text = string.Empty;
            this.txtAddress.Text = string.Empty;
            this.txtCity.Text = string.Empty;
            this.txtPostCode.Text = string.Empty;
            this.txtPhone.Text = string.Empty;
            this.txtFax.Text = string.Empty;
            this.txtComments.Text = string.Empty;
            this.cbCountry.SelectedIndex = -1;
            this.cbState.SelectedIndex = -1;
            this.cbProduct.SelectedIndex = -1;
            this.nudMajor.Value = 0;
            this.nudMinor.Value = 0;
            this.nudBuild.Value = 0;
            this.nudRevision.Value = 0;
            this.nudCustomerID.Value = -1;
            this.nudPurchaseID.Value = -1;
            this.txtUnlockKey.Text = string.Empty;
        }

        /// <summary>
        /// Sends one round of mail per checked configuration, each round covering every child node
        /// of this view's node. Example: two configurations checked and three customers listed
        /// gives up to six messages. Cancelling the dialog sends nothing.
        /// </summary>
        private void tsbSendNotification_Click(object sender, EventArgs e)
        {
            SelectEMailConfigForm loConfigForm = new SelectEMailConfigForm(m_DatabaseManager);

            if (loConfigForm.ShowDialog() == DialogResult.OK)
            {
                DbTreeView loTreeView;

                foreach (ListViewItem loItem in loConfigForm.CheckedItems)
                {
                    // A configuration item whose Tag is null is skipped.
                    m_drvEMailConfig = (DataRowView)loItem.Tag;

                    if (m_drvEMailConfig != null)
                    {
                        loTreeView = (DbTreeView)m_TreeNode.TreeView;

                        loTreeView.ForEachChild(m_TreeNode, new DbTreeForEachDelegate(this.SendEMailToClient));
                    }
                }
            }
        }

        /// <summary>
        /// Reads a customer's row by moving the node's binding source to the node's stored position
        /// and taking Current. A row without a CustomerID or with a blank EMail gets a warning box
        /// instead. That warning appears once per such customer for every configuration being sent.
        /// </summary>
        private void SendEMailToClient(TreeNode aoClientNode)
        {
            DbTreeNodeProperties loProperties = (DbTreeNodeProperties)aoClientNode.Tag;

            DbTreeDataViewBase loBaseView = (DbTreeDataViewBase)loProperties.View;

            loBaseView.BindingSource.Position = loProperties.Position;

            DataRowView loCurrent = (DataRowView)loBaseView.BindingSource.Current;

            if (!loCurrent.Row.IsNull("CustomerID") && !loCurrent.Row.IsNull("EMail") && loCurrent["EMail"].ToString().Trim() != String.Empty)
            {

                StringBuilder loXmlBuilder = new StringBuilder();
                
                try
                {
                    
                    XmlDocument loXml = new XmlDocument();

                    // FillAllAttributes copies the customer row into attributes of the root
                    // Customer element, which becomes the XSLT input.
                    XmlElement loRoot = (XmlElement)loXml.AppendChild(loXml.CreateElement("Customer"));                        
                  
                    
                    m_DatabaseManager.FillAllAttributes(loCurrent, loRoot);


                    if (m_drvEMailConfig != null)
                    {

                        //Create the XML document
                        XmlDocument loEMailDoc = new XmlDocument();
                        // The configuration row is copied the same way, so every setting below is
                        // read back as a string through GetAttribute.
                        loEMailDoc.AppendChild(loEMailDoc.CreateElement("EMailConfig"));

                        m_DatabaseManager.FillAllAttributes(m_drvEMailConfig, loEMailDoc.DocumentElement);

                        XslCompiledTransform loXslt = new XslCompiledTransform();

                        // FilePath names the stylesheet, opened through
                        // ResourceLoader.GetFileStream.
                        Stream loXslStream = ResourceLoader.GetFileStream(loEMailDoc.DocumentElement.GetAttribute("FilePath"), true);

                        XmlTextReader loReader = new XmlTextReader(loXslStream);
                        // With no resolver, the reader does not fetch external DTDs or entities
                        // referenced by the stylesheet file.
                        loReader.XmlResolver = null;

                        // Null settings load the stylesheet with XslCompiledTransform's default
                        // XsltSettings. A null resolver leaves xsl:import and xsl:include
                        // references unresolved.
                        loXslt.Load(loReader, null, null);
                        
                        loReader.Close();
                        loXslStream.Close();


                        StringWriter loWriter = new StringWriter(loXmlBuilder);

                        // The transform output goes into loXmlBuilder, which becomes the message
                        // body.
                        loXslt.Transform(new XmlNodeReader(loXml), null, loWriter);

                        

                        //Init the email
                        MailAddress loFrom = new MailAddress(loEMailDoc.DocumentElement.GetAttribute("FromField"));
                        MailAddress loTo = new MailAddress(loCurrent["EMail"].ToString());

                        MailMessage loMail = new MailMessage(loFrom, loTo);

                        // CC and BCC are added only when present; MailAddressCollection.Add
                        // accepts a comma-separated list.
                        if (loEMailDoc.DocumentElement.GetAttribute("CC") != string.Empty)
                        {
                            loMail.CC.Add(loEMailDoc.DocumentElement.GetAttribute("CC"));
                        }

                        if (loEMailDoc.DocumentElement.GetAttribute("BCC") != string.Empty)
                        {
                            loMail.Bcc.Add(loEMailDoc.DocumentElement.GetAttribute("BCC"));
                        }

                        loMail.Subject = loEMailDoc.DocumentElement.GetAttribute("Subject");
                        loMail.Body = loXmlBuilder.ToString();

                        SmtpClient loClient = new SmtpClient(loEMailDoc.DocumentElement.GetAttribute("SmtpServer").Trim());
                        
                        // The timeout is in milliseconds, so 180000 allows three minutes per send.
                        loClient.Timeout = 180000;

                        // 25 is passed as the fallback value for the port.
                        loClient.Port = ResourceLoader.GetInteger(loEMailDoc.DocumentElement.GetAttribute("SmtpPort"), 25);

                        // This flag is read from the row itself, not from the XML copy. A DBNull
                        // value would make the cast throw, and the catch below would handle it.
                        if ((bool)m_drvEMailConfig["UseSmtpAuthentication"])
                        {
                            loClient.Credentials = new System.Net.NetworkCredential(loEMailDoc.DocumentElement.GetAttribute("SmtpUser"), loEMailDoc.DocumentElement.GetAttribute("SmtpPassword"));
                        }

                        loClient.Send(loMail);

                        // Pauses one second after every sent message, so N messages take at least
                        // N seconds.
                        System.Threading.Thread.Sleep(1000);
                    }

                }
                catch (Exception e)
                {
                    // Any failure shows the full exception text, and because the exception is not
                    // rethrown, the tree walk goes on with the next customer.
                    MessageBox.Show(e.ToString());
                }
            }
            else
            {
                MessageBox.Show(m_rmMessages.GetString("CustomerEMailNotConfigured"), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
