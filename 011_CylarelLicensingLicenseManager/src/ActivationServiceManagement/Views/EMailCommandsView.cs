/*
 * Acts on the e-mail configuration row currently selected in the base view's binding source.
 * Synchronize copies that row into an "EMailConfig" XML element through FillAllAttributes, sends
 * it to the activation service of the parent ActivationServiceForm, and then reloads that form's
 * e-mail list. Delete hands off to the base view's DeleteFromActivationService. Resize keeps both
 * buttons centred.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Views;
using System.Data;
using Cylarel.Licensing.LicenseManager.Properties;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
  public partial class EMailCommandsView : ManagerBaseView
  {
    public EMailCommandsView()
    {
      InitializeComponent();
      m_Images.Add(Properties.Resources.Product);
    }

    public override string ViewName
    {
      get
      {
        // The view's caption is the Name column of the current row.
        string r = (string)((DataRowView)m_BindingSource.Current)["Name"];
        return r;
      }
    }

    private void ProductCommandsView_Resize(object sender, EventArgs e)
    {
      // Centres each button horizontally: a Width of 200 and a button Width of 80 give Left = 60.
      cmdSynchronize.Left = (Width - cmdSynchronize.Width) / 2;
      cmdDelete.Left = (Width - cmdDelete.Width) / 2;
    }

    private void cmdSynchronize_Click(object sender, EventArgs e)
    {
      XmlDocument oDocument = new XmlDocument();
      XmlElement oRootElement = oDocument.CreateElement("EMailConfig");

      DataRowView drv = (DataRowView)m_BindingSource.Current;
      m_DatabaseManager.FillAllAttributes(drv, oRootElement);

      // A view with no parent form sends nothing, but the XML is still built.
      ActivationServiceForm parentForm = (ActivationServiceForm)ParentForm;
      if (parentForm != null)
      {
        Cursor oldCursor = parentForm.Cursor;
        // The finally block puts the form's own cursor back even when the service call throws.
        parentForm.Cursor = Cursors.WaitCursor;
        try
        {
          parentForm.ActivationService.UpdateEMail(oRootElement);
          // This runs only if the update succeeded. An exception skips the refresh, and its full
          // text is shown instead.
          parentForm.RefreshEMailList();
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
