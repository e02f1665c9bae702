using System;
using System.Text;
using System.Windows.Forms;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views
{
  partial class VersionCommandsView : Cylarel.Licensing.LicenseManager.Views.ManagerBaseView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::Cylarel.Licensing.LicenseManager.ActivationServiceManagement.Views.VersionCommandsView));
      this.cmdDelete = new System.Windows.Forms.Button();
      this.cmdSynchronize = new System.Windows.Forms.Button();
      this.ttMain = new System.Windows.Forms.ToolTip(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
      this.SuspendLayout();
      // 
      // cmdDelete
      // 
      this.cmdDelete.AccessibleDescription = null;
      this.cmdDelete.AccessibleName = null;
      resources.ApplyResources(this.cmdDelete, "cmdDelete");
      this.cmdDelete.BackgroundImage = null;
      this.cmdDelete.Font = null;
      this.cmdDelete.Name = "cmdDelete";
      this.ttMain.SetToolTip(this.cmdDelete, resources.GetString("cmdDelete.ToolTip"));
      this.cmdDelete.UseVisualStyleBackColor = true;
      this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
      // 
      // cmdSynchronize
      // 
      this.cmdSynchronize.AccessibleDescription = null;
      this.cmdSynchronize.AccessibleName = null;
      resources.ApplyResources(this.cmdSynchronize, "cmdSynchronize");
      this.cmdSynchronize.BackgroundImage = null;
      this.cmdSynchronize.Font = null;
      this.cmdSynchronize.Name = "cmdSynchronize";
      this.ttMain.SetToolTip(this.cmdSynchronize, resources.GetString("cmdSynchronize.ToolTip"));
      this.cmdSynchronize.UseVisualStyleBackColor = true;
      this.cmdSynchronize.Click += new System.EventHandler(this.cmdSynchronize_Click);
      // 
      // VersionCommandsView
      // 
      this.AccessibleDescription = null;
      this.AccessibleName = null;
      resources.ApplyResources(this, "$this");
      this.BackgroundImage = null;
      this.Controls.Add(this.cmdDelete);
      this.Controls.Add(this.cmdSynchronize);
      this.Font = null;
      this.Name = "VersionCommandsView";
      this.ttMain.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.Resize += new System.EventHandler(this.VersionCommandsView_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private ToolTip ttMain;
    private Button cmdDelete;
    private Button cmdSynchronize;
  }
}
