/*
 * A Windows Forms editor for one e-mail configuration row, with each input bound through
 * m_BindingSource to the EMailConfig table. Typing a name renames the matching tree node as the
 * user types. The authentication check box turns the user and password boxes on or off. Three
 * delete commands share one handler that passes a labelled name to DeleteViewNode.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters;
using Cylarel.Licensing.LicenseManager.Properties;

#endregion

namespace Cylarel.Licensing.LicenseManager.Views {
  public class EMailConfigView : ManagerBaseView {
    #region Constructors

    public EMailConfigView() {
      InitializeComponent();

      m_Images.Add(Properties.Resources.EMail);
    }

    #endregion

    #region Methods

    public override void ShowView(int aiPosition, TreeNode aoTreeNode, bool abFromRefresh) {
      base.ShowView(aiPosition, aoTreeNode, abFromRefresh);

      // Runs the handler directly so the user and password boxes match the bound Checked value
      // each time the view is shown.
      chkUseSmtpAuthentication_CheckedChanged(chkUseSmtpAuthentication, null);
    }

    #endregion

    #region Properties

    public override string ViewName {
      get {
        // Needs a current row; with none, the cast yields null and the indexer throws.
        DataRowView lrView = (DataRowView)m_BindingSource.Current;
        return lrView["Name"].ToString();
      }
    }

    #endregion

    #region EventHandlers

    private void txtName_TextChanged(object sender, EventArgs e) {
      // While the view is inactive or in init mode, text set in the box does not rename the tree
      // node.
      if (m_bViewActive && !m_bInitMode) {
        m_TreeNode.Text = txtName.Text;
      }
    }

    /// <summary>
    /// Example: a width of 400 and a button width of 75 put the button's left edge at 323, leaving
    /// a 2 pixel margin.
    /// </summary>
    private void EMailConfigView_Resize(object sender, EventArgs e) {
      //Keep edit button on right edge.
      cmdFilePath.Left = this.Width - cmdFilePath.Width - 2;
    }

    private void chkUseSmtpAuthentication_CheckedChanged(object sender, EventArgs e) {
      txtSmtpUser.Enabled = chkUseSmtpAuthentication.Checked;
      txtSmtpPassword.Enabled = chkUseSmtpAuthentication.Checked;
    }

    private void tsmiDeleteEMail_Click(object sender, EventArgs e) {
      DataRowView lrView = (DataRowView)m_BindingSource.Current;
      // The cast throws if Name holds DBNull rather than a string.
      DeleteViewNode(m_rmMessages.GetString("EMailConfig") + ": " + (string)lrView["Name"]);
    }

    private void cmdFilePath_Click(object sender, EventArgs e) {
      // Cancelling keeps the old path, and the chosen path flows to FilePath through the binding.
      if (ofdLetter.ShowDialog() == DialogResult.OK) {
        txtFilePath.Text = ofdLetter.FileName;
      }
    }
    #endregion

    #region Dispose

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Designer generated code

    private System.ComponentModel.IContainer components;

    private MSAccessLicenseManagerDataSet m_dsDesignTime;

    private Label label1;
    private Label label2;
    private Label label3;
    private Label label4;
    private Label label5;
    private Label label6;
    private Label label7;
    private TextBox txtName;
    private TextBox txtFrom;
    private TextBox txtCC;
    private TextBox txtBCC;
    private TextBox txtSubject;
    private TextBox txtSMTPServer;
    private GroupBox gbSMTPAuthentication;
    private TextBox txtSmtpPassword;
    private Label label8;
    private TextBox txtSmtpUser;
    private Label label9;
    private TextBox txtFilePath;
    private Button cmdFilePath;
    private ToolStrip tsMain;
    private ToolStripButton tsbDeleteEMailConfig;
    private MenuStrip msMain;
    private ToolStripMenuItem containerToolStripMenuItem;
    private ToolStripMenuItem tsmiDeleteEMail;
    private ContextMenuStrip cmsMain;
    private ToolStripMenuItem tscmiDeleteEMail;
    private CheckBox chkUseSmtpAuthentication;
    private OpenFileDialog ofdLetter;
    private Label label10;
    /// <summary>
    /// Bound to SmtpPort, limited to 1 through 65535, and starts at 25.
    /// </summary>
    private NumericUpDown nudSMTPPort;
    private CheckBox chkIncludeLicenseFile;

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EMailConfigView));
      this.chkUseSmtpAuthentication = new System.Windows.Forms.CheckBox();
      this.m_dsDesignTime = new Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSet();
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.txtName = new System.Windows.Forms.TextBox();
      this.txtFrom = new System.Windows.Forms.TextBox();
      this.txtCC = new System.Windows.Forms.TextBox();
      this.txtBCC = new System.Windows.Forms.TextBox();
      this.txtSubject = new System.Windows.Forms.TextBox();
      this.txtSMTPServer = new System.Windows.Forms.TextBox();
      this.gbSMTPAuthentication = new System.Windows.Forms.GroupBox();
      this.txtSmtpPassword = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.txtSmtpUser = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.txtFilePath = new System.Windows.Forms.TextBox();
      this.cmdFilePath = new System.Windows.Forms.Button();
      this.tsMain = new System.Windows.Forms.ToolStrip();
      this.tsbDeleteEMailConfig = new System.Windows.Forms.ToolStripButton();
      this.msMain = new System.Windows.Forms.MenuStrip();
      this.containerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiDeleteEMail = new System.Windows.Forms.ToolStripMenuItem();
      this.cmsMain = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tscmiDeleteEMail = new System.Windows.Forms.ToolStripMenuItem();
      this.ofdLetter = new System.Windows.Forms.OpenFileDialog();
      this.label10 = new System.Windows.Forms.Label();
      this.nudSMTPPort = new System.Windows.Forms.NumericUpDown();
      this.chkIncludeLicenseFile = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).BeginInit();
      this.gbSMTPAuthentication.SuspendLayout();
      this.tsMain.SuspendLayout();
      this.msMain.SuspendLayout();
      this.cmsMain.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudSMTPPort)).BeginInit();
      this.SuspendLayout();
      // 
      // m_BindingSource
      // 
      this.m_BindingSource.DataMember = "EMailConfig";
      this.m_BindingSource.DataSource = this.m_dsDesignTime;
      // 
      // chkUseSmtpAuthentication
      // 
      resources.ApplyResources(this.chkUseSmtpAuthentication, "chkUseSmtpAuthentication");
      this.chkUseSmtpAuthentication.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_BindingSource, "UseSmtpAuthentication", true));
      this.chkUseSmtpAuthentication.Name = "chkUseSmtpAuthentication";
      this.chkUseSmtpAuthentication.UseVisualStyleBackColor = true;
      this.chkUseSmtpAuthentication.CheckedChanged += new System.EventHandler(this.chkUseSmtpAuthentication_CheckedChanged);
      // 
      // m_dsDesignTime
      // 
      this.m_dsDesignTime.DataSetName = "MSAccessLicenseManagerDataSet";
      this.m_dsDesignTime.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // txtName
      // 
      resources.ApplyResources(this.txtName, "txtName");
      this.txtName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Name", true));
      this.txtName.Name = "txtName";
      this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
      // 
      // txtFrom
      // 
      resources.ApplyResources(this.txtFrom, "txtFrom");
      this.txtFrom.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "FromField", true));
      this.txtFrom.Name = "txtFrom";
      // 
      // txtCC
      // 
      resources.ApplyResources(this.txtCC, "txtCC");
      this.txtCC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "CC", true));
      this.txtCC.Name = "txtCC";
      // 
      // txtBCC
      // 
      resources.ApplyResources(this.txtBCC, "txtBCC");
      this.txtBCC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "BCC", true));
      this.txtBCC.Name = "txtBCC";
      // 
      // txtSubject
      // 
      resources.ApplyResources(this.txtSubject, "txtSubject");
      this.txtSubject.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "Subject", true));
      this.txtSubject.Name = "txtSubject";
      // 
      // txtSMTPServer
      // 
      resources.ApplyResources(this.txtSMTPServer, "txtSMTPServer");
      this.txtSMTPServer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "SmtpServer", true));
      this.txtSMTPServer.Name = "txtSMTPServer";
      // 
      // gbSMTPAuthentication
      // 
      resources.ApplyResources(this.gbSMTPAuthentication, "gbSMTPAuthentication");
      this.gbSMTPAuthentication.Controls.Add(this.txtSmtpPassword);
      this.gbSMTPAuthentication.Controls.Add(this.label8);
      this.gbSMTPAuthentication.Controls.Add(this.txtSmtpUser);
      this.gbSMTPAuthentication.Controls.Add(this.label7);
      this.gbSMTPAuthentication.Controls.Add(this.chkUseSmtpAuthentication);
      this.gbSMTPAuthentication.Name = "gbSMTPAuthentication";
      this.gbSMTPAuthentication.TabStop = false;
      // 
      // txtSmtpPassword
      // 
      resources.ApplyResources(this.txtSmtpPassword, "txtSmtpPassword");
      this.txtSmtpPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "SmtpPassword", true));
      this.txtSmtpPassword.Name = "txtSmtpPassword";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // txtSmtpUser
      // 
      this.txtSmtpUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "SmtpUser", true));
      resources.ApplyResources(this.txtSmtpUser, "txtSmtpUser");
      this.txtSmtpUser.Name = "txtSmtpUser";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // txtFilePath
      // 
      resources.ApplyResources(this.txtFilePath, "txtFilePath");
      this.txtFilePath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.m_BindingSource, "FilePath", true));
      this.txtFilePath.Name = "txtFilePath";
      // 
      // cmdFilePath
      // 
      resources.ApplyResources(this.cmdFilePath, "cmdFilePath");
      this.cmdFilePath.Name = "cmdFilePath";
      this.cmdFilePath.UseVisualStyleBackColor = true;
      this.cmdFilePath.Click += new System.EventHandler(this.cmdFilePath_Click);
      // 
      // tsMain
      // 
      this.tsMain.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDeleteEMailConfig});
      resources.ApplyResources(this.tsMain, "tsMain");
      this.tsMain.Name = "tsMain";
      // 
      // tsbDeleteEMailConfig
      // 
      this.tsbDeleteEMailConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsbDeleteEMailConfig.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
      resources.ApplyResources(this.tsbDeleteEMailConfig, "tsbDeleteEMailConfig");
      this.tsbDeleteEMailConfig.Name = "tsbDeleteEMailConfig";
      this.tsbDeleteEMailConfig.Click += new System.EventHandler(this.tsmiDeleteEMail_Click);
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
            this.tsmiDeleteEMail});
      this.containerToolStripMenuItem.Name = "containerToolStripMenuItem";
      resources.ApplyResources(this.containerToolStripMenuItem, "containerToolStripMenuItem");
      // 
      // tsmiDeleteEMail
      // 
      this.tsmiDeleteEMail.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
      this.tsmiDeleteEMail.Name = "tsmiDeleteEMail";
      resources.ApplyResources(this.tsmiDeleteEMail, "tsmiDeleteEMail");
      this.tsmiDeleteEMail.Click += new System.EventHandler(this.tsmiDeleteEMail_Click);
      // 
      // cmsMain
      // 
      this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscmiDeleteEMail});
      this.cmsMain.Name = "cmsMain";
      resources.ApplyResources(this.cmsMain, "cmsMain");
      // 
      // tscmiDeleteEMail
      // 
      this.tscmiDeleteEMail.Image = global::Cylarel.Licensing.LicenseManager.Properties.Resources.trashcan;
      this.tscmiDeleteEMail.Name = "tscmiDeleteEMail";
      resources.ApplyResources(this.tscmiDeleteEMail, "tscmiDeleteEMail");
      this.tscmiDeleteEMail.Click += new System.EventHandler(this.tsmiDeleteEMail_Click);
      // 
      // ofdLetter
      // 
      this.ofdLetter.DefaultExt = "xslt";
      resources.ApplyResources(this.ofdLetter, "ofdLetter");
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // nudSMTPPort
      // 
      this.nudSMTPPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.m_BindingSource, "SmtpPort", true));
      resources.ApplyResources(this.nudSMTPPort, "nudSMTPPort");
      this.nudSMTPPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
      this.nudSMTPPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudSMTPPort.Name = "nudSMTPPort";
      this.nudSMTPPort.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
      // 
      // chkIncludeLicenseFile
      // 
      resources.ApplyResources(this.chkIncludeLicenseFile, "chkIncludeLicenseFile");
      this.chkIncludeLicenseFile.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.m_BindingSource, "IncludeLicenseFile", true));
      this.chkIncludeLicenseFile.Name = "chkIncludeLicenseFile";
      this.chkIncludeLicenseFile.UseVisualStyleBackColor = true;
      // 
      // EMailConfigView
      // 
      this.ContextMenuStrip = this.cmsMain;
      this.Controls.Add(this.chkIncludeLicenseFile);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.nudSMTPPort);
      this.Controls.Add(this.msMain);
      this.Controls.Add(this.tsMain);
      this.Controls.Add(this.txtSMTPServer);
      this.Controls.Add(this.txtSubject);
      this.Controls.Add(this.txtBCC);
      this.Controls.Add(this.cmdFilePath);
      this.Controls.Add(this.txtFilePath);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.gbSMTPAuthentication);
      this.Controls.Add(this.txtCC);
      this.Controls.Add(this.txtFrom);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormMenuStrip = this.msMain;
      this.FormToolStrip = this.tsMain;
      this.HelpUrl = "Cylarel.LicenseGenerator.EMailConfig.EMailView.htm";
      this.Name = "EMailConfigView";
      resources.ApplyResources(this, "$this");
      this.Resize += new System.EventHandler(this.EMailConfigView_Resize);
      ((System.ComponentModel.ISupportInitialize)(this.m_BindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.m_dsDesignTime)).EndInit();
      this.gbSMTPAuthentication.ResumeLayout(false);
      this.gbSMTPAuthentication.PerformLayout();
      this.tsMain.ResumeLayout(false);
      this.tsMain.PerformLayout();
      this.msMain.ResumeLayout(false);
      this.msMain.PerformLayout();
      this.cmsMain.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.nudSMTPPort)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion
  }
}
