using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Cylarel.TreeView;
using Cylarel.Licensing.LicenseManager.Database;

namespace Cylarel.Licensing.LicenseManager.Views
{
    /// <summary>
    /// The Version node of the products tree (ProductStructure.xml): edits the version's row, and its
    /// children are the version's licence types. The licence-type and purchase views encode, decode
    /// and make keys through it with the version's crypto parameters (CryptoHelper).
    /// </summary>
    public class VersionView : ManagerBaseView
    {
        public VersionView()
            : base()
        {
            m_BindingSource.DataSource = new MSAccessLicenseManagerDataSet();
            m_BindingSource.DataMember = "Version";
            AddBoundField("Major:", "Major");
            AddBoundField("Minor:", "Minor");
            AddBoundField("Build:", "Build");
            AddBoundField("Revision:", "Revision");
            AddBoundField("Description:", "Description");
            AddBoundField("Default license file name:", "DefaultFileName");
            AddBoundField("Assembly qualified name:", "AssemblyQName");
            AddBoundField("Unlock key mask:", "UnlockKeyMask");
            AddCommand("New License Type", Properties.Resources.NewLicenseType, new EventHandler(this.tsmiNewLicenseType_Click));
            AddCommand("Delete Version", Properties.Resources.trashcan, new EventHandler(this.tsmiDeleteVersion_Click));
            m_Images.Add(Properties.Resources.Version);
        }

        public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
            // A placeholder child gives the node its expand mark until ShowView loads the licence
            // types.
            if (!abFromRefresh)
            {
                aoTreeNode.Nodes.Add(new TreeNode("..."));
            }
        }

        public override string ViewName
        {
            get { return VersionNumber.ToString(); }
        }

        private DataRowView VersionRow
        {
            get { return (DataRowView)m_BindingSource.Current; }
        }

        private Version VersionNumber
        {
            get
            {
                return new Version(Convert.ToInt32(VersionRow["Major"]), Convert.ToInt32(VersionRow["Minor"]),
                    Convert.ToInt32(VersionRow["Build"]), Convert.ToInt32(VersionRow["Revision"]));
            }
        }

        protected override void FillChildTables()
        {
            m_DatabaseManager.FillLicenseType((int)VersionRow["VersionID"]);
        }

        private SymmetricAlgorithm GetSymmetricAlgorithm()
        {
            return CryptoHelper.GetSymmetricAlgorithm(Convert.ToInt32(VersionRow["CryptoProvider"]), VersionRow["RC2_Key"].ToString());
        }

        /// <summary>
        /// Signs the licence with the version's XML_ keys and encrypts the signed document; the
        /// result is Base64. An encryption error is shown and gives an empty string.
        /// </summary>
        internal string EncodeLicense(XmlDocument axmlLicenseDoc)
        {
            try
            {
                XmlElement oSign = CryptoHelper.SignLicense(axmlLicenseDoc, VersionRow.Row, "XML_");
                byte[] baToEncode = Encoding.UTF8.GetBytes(oSign.OuterXml);
                return Convert.ToBase64String(CryptoHelper.EncodeArray(baToEncode, GetSymmetricAlgorithm().CreateEncryptor()));
            }
            catch (CryptographicException ex)
            {
                MessageBox.Show(string.Format(m_rmMessages.GetString("LicenseEncodeException"), ex.Message), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return "";
        }

        /// <summary>
        /// Decrypts a Base64 licence made by EncodeLicense and gives its Cylarel.License element as
        /// the document; a decryption error is shown and gives an empty document.
        /// </summary>
        internal XmlDocument DecodeLicense(string asEncodedLicense)
        {
            XmlDocument xmlResult = new XmlDocument();
            try
            {
                byte[] baEncodedLicense = Convert.FromBase64String(asEncodedLicense);
                byte[] baDecodedLicense = GetSymmetricAlgorithm().CreateDecryptor().TransformFinalBlock(baEncodedLicense, 0, baEncodedLicense.Length);
                xmlResult.LoadXml(Encoding.UTF8.GetString(baDecodedLicense));
                XmlNode oLicense = xmlResult.SelectSingleNode("//Cylarel.License");
                xmlResult.Load(new XmlNodeReader(oLicense));
            }
            catch (CryptographicException ex)
            {
                MessageBox.Show(string.Format(m_rmMessages.GetString("LicenseEncodeException"), ex.Message), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return xmlResult;
        }

        /// <summary>
        /// Makes an unlock key of the version's mask for the product, version, licence type, customer
        /// and user data. In evaluation only one key is made: the licence keeps it as LimitedUnlockKey
        /// (cleared when a product is added) and gives it again.
        /// </summary>
        internal string GenerateUnlockKey(string asLicenseType, string asCustomerName, string asUserData)
        {
            if (m_License.IsEvaluation && !string.IsNullOrEmpty(m_License.GetCustomValue("LimitedUnlockKey")))
            {
                return m_License.GetCustomValue("LimitedUnlockKey");
            }
            DataRowView drvProduct = (DataRowView)((ProductView)((DbTreeNodeProperties)m_TreeNode.Parent.Tag).View).BindingSource.Current;
            string lsKey = CryptoHelper.GenerateUnlockKey(GetSymmetricAlgorithm(), VersionRow["UnlockKeyMask"].ToString(),
                drvProduct["Name"].ToString(), VersionNumber, asLicenseType, asCustomerName, asUserData);
            if (m_License.IsEvaluation)
            {
                m_License.SetCustomValue("LimitedUnlockKey", lsKey);
            }
            return lsKey;
        }

        /// <summary>
        /// Makes the activation key of the decrypted system info for the given key payload (Smart
        /// Activation).
        /// </summary>
        internal string GenerateActivationKey(string asSystemInfo, string asActivationKey)
        {
            return CryptoHelper.GenerateActivationKey(asSystemInfo, asActivationKey);
        }

        private void tsmiNewLicenseType_Click(object sender, EventArgs e)
        {
            m_BindingSource.EndEdit();
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict["VersionID"] = VersionRow["VersionID"];
            dict["Name"] = "New License Type";
            AddTreeNode("LicenseType", dict, true);
        }

        private void tsmiDeleteVersion_Click(object sender, EventArgs e)
        {
            DeleteViewNode(m_rmMessages.GetString("Version") + ": " + ViewName);
        }
    }
}
