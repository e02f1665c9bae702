/*
 * Acts on the product-version row that is current in the base view's binding source. ViewName
 * shows that row as a dotted four-part number. FillChildTables loads the license types for its
 * VersionID. Synchronize copies the row into a "Version" XML element, sends it through the parent
 * ActivationServiceForm's activation service, and refreshes that form's product list. InitiateView
 * gives a newly shown tree node a "..." placeholder child.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Views;
using System.Data;
using Cylarel.Licensing.LicenseManager.Properties;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
  public partial class VersionCommandsView : ManagerBaseView
  {
    public VersionCommandsView()
    {
      InitializeComponent();
      m_Images.Add(Properties.Resources.Version);
    }

    public override void InitiateView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh)
    {
      base.InitiateView(aiPosition, aoTreeNode, abFromRefresh);
      // m_bInitMode stays true only while the tree node is being changed.
      m_bInitMode = true;
      // Skipped on a refresh, so a refresh doesn't add a second "..." placeholder.
      if (!abFromRefresh)
      {
        aoTreeNode.Nodes.Add(new TreeNode("..."));
      }
      m_bInitMode = false;
    }

    public override string ViewName
    {
      get
      {
        DataRowView drv = (DataRowView)m_BindingSource.Current;
        if (drv != null)
          return string.Format("{0}.{1}.{2}.{3}", drv["Major"], drv["Minor"], drv["Build"], drv["Revision"]);
        else return "0.0.0.0";
      }
    }

    protected override void FillChildTables()
    {
      DataRowView drv = (DataRowView)m_BindingSource.Current;
      // Convert.ToInt32 throws if VersionID is DBNull.
      m_DatabaseManager.FillLicenseType(Convert.ToInt32(drv["VersionID"]));
    }

    private void VersionCommandsView_Resize(object sender, EventArgs e)
    {
      // The same centring as in EMailCommandsView: (Width − button width) / 2.
      cmdSynchronize.Left = (Width - cmdSynchronize.Width) / 2;
      cmdDelete.Left = (Width - cmdDelete.Width) / 2;
    }

    private void cmdSynchronize_Click(object sender, EventArgs e)
    {
      XmlDocument oDocument = new XmlDocument();
      XmlElement oRootElement = oDocument.CreateElement("Version");

      DataRowView drv = (DataRowView)m_BindingSource.Current;
      m_DatabaseManager.FillAllAttributes(drv, oRootElement);

      ActivationServiceForm parentForm = (ActivationServiceForm)ParentForm;
      if (parentForm != null)
      {
        Cursor oldCursor = parentForm.Cursor;
        // The wait cursor is set on the parent form, and the finally block restores the form's
        // previous cursor.
        parentForm.Cursor = Cursors.WaitCursor;
        try
        {
          parentForm.ActivationService.UpdateVersion(oRootElement);
          // After a version update, the product list is reloaded, not a version list.
          parentForm.RefreshProductList();
        }
        catch (Exception exc)
        {
          MessageBox.Show(exc.ToString(), MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
          parentForm.Cursor = oldCursor;
        }
      }
    }

    private void cmdDelete_Click(object sender, EventArgs e)
    {
      DeleteFromActivationService();
    }
  }
}
