/*
 * Shows the application settings: database type and connection string, activation service address,
 * and a purchase count. It writes edits both to the Settings object and straight into the
 * executable's config file. The constructor fills the controls from the settings. OK and Create
 * Tables both call ApplyChanges, which exits the application when the database type or connection
 * string changed. Create Tables then runs a SqlVersionManager install from an embedded description
 * and lists each reported table operation in the list view.
 */
namespace Cylarel.Licensing.LicenseManager.Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using Cylarel.Licensing.LicenseManager.Resources;
	using System.ComponentModel;
	using System.Xml;
	using System.IO;
	using Cylarel.Licensing.LicenseManager.Database;

	/// <summary>
	/// Summary description for ApplicationSettingsForm.
	/// </summary>
	public class ApplicationSettingsForm : System.Windows.Forms.Form
	{
		#region Form Controls

		/// <summary>
		/// Holds the saved values. ApplyChanges writes the database type, service address and
		/// purchase count back here, but not the connection strings.
		/// </summary>
		private Cylarel.Licensing.LicenseManager.Properties.Settings m_oSettings;
		private Cylarel.Licensing.LicenseManager.Database.DatabaseManager m_DatabaseManager;

		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Panel pnlSettings;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.TabControl tcSettings;
		private System.Windows.Forms.TabPage tpDatabase;
		private System.Windows.Forms.Button cmdCreateTables;
		private System.Windows.Forms.ListView lvOperation;
		private System.Windows.Forms.ColumnHeader chTable;
		private System.Windows.Forms.ColumnHeader chOperation;
		private System.Windows.Forms.ColumnHeader chStage;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button cmdConnectionParameters;
		private System.Windows.Forms.TextBox txtConnectionString;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbDatabaseType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage tpActivationService;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtActivationServiceURL;
		private System.Windows.Forms.TabPage tpTreeView;
		private System.Windows.Forms.NumericUpDown nudLastPurchases;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// m_oSettings must be assigned before SelectedItem is set, because setting it raises
		/// SelectedIndexChanged and that handler reads m_oSettings.
		/// </summary>
		internal ApplicationSettingsForm(Cylarel.Licensing.LicenseManager.Database.DatabaseManager aoDatabaseManager, Cylarel.Licensing.LicenseManager.Properties.Settings aoSettings)
		{
			InitializeComponent();
			// Both enum values are added before selecting, so the stored type matches a list item.
			cbDatabaseType.Items.Add(DatabaseType.MSAccess);
			cbDatabaseType.Items.Add(DatabaseType.MSSQL);
			m_oSettings = aoSettings;
			cbDatabaseType.SelectedItem = m_oSettings.DatabaseType;
			if (m_oSettings.DatabaseType == DatabaseType.MSAccess)
			{
				txtConnectionString.Text = m_oSettings.MSAccessConnectionString;
				// Table creation is only enabled for MSSQL, here and in the selection handler.
				cmdCreateTables.Enabled = false;
			}
			else
			{
				txtConnectionString.Text = m_oSettings.MSSQLConnectionString;
				cmdCreateTables.Enabled = true;
			}
			txtActivationServiceURL.Text = m_oSettings.Cylarel_Licensing_ActivationService;
			this.nudLastPurchases.Value = m_oSettings.ShowLastPurchases;
			m_DatabaseManager = aoDatabaseManager;
		}

		private void ApplyChanges()
		{
			// update both local and executable config file

			XmlDocument oDoc = new XmlDocument();
			oDoc.XmlResolver = null;
			// The file name is fixed whatever the running config is called. For example, a running
			// config in C:\App gives C:\App\Cylarel.Licensing.LicenseManager.exe.config.
			string sConfigFileLocation = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile), "Cylarel.Licensing.LicenseManager.exe.config");
			
			oDoc.Load(sConfigFileLocation);
			// Captured before the next line overwrites it, so the restart check below can still
			// see whether the type changed.
			DatabaseType oPreviousType = m_oSettings.DatabaseType;
			m_oSettings.DatabaseType = (DatabaseType)cbDatabaseType.SelectedItem;

			XmlElement oConnectionElement;
			if ((DatabaseType)cbDatabaseType.SelectedItem == DatabaseType.MSAccess)
			{
				// The config file must contain an add entry with this name; otherwise the cast
				// yields null and SetAttribute throws.
				oConnectionElement = (XmlElement)oDoc.SelectSingleNode("//connectionStrings/add[@name='Cylarel.Licensing.LicenseManager.Properties.Settings.MSAccessConnectionString']");				
			}
			else
			{
				oConnectionElement = (XmlElement)oDoc.SelectSingleNode("//connectionStrings/add[@name='Cylarel.Licensing.LicenseManager.Properties.Settings.MSSQLConnectionString']");								
			}
			oConnectionElement.SetAttribute("connectionString", this.txtConnectionString.Text);

			m_oSettings.Cylarel_Licensing_ActivationService = txtActivationServiceURL.Text;
			m_oSettings.ShowLastPurchases = (int)nudLastPurchases.Value;

			// Settings are saved before the XML file, so the connection attribute is written last.
			m_oSettings.Save();
			oDoc.Save(sConfigFileLocation);

			// The connection strings in m_oSettings still hold their old values, so comparing them
			// with the text box detects an edited string. The application is exited rather than
			// reconfigured in place.
			if ((DatabaseType)cbDatabaseType.SelectedItem != oPreviousType || 
				  (((DatabaseType)cbDatabaseType.SelectedItem == DatabaseType.MSAccess && txtConnectionString.Text != m_oSettings.MSAccessConnectionString) ||
				  ((DatabaseType)cbDatabaseType.SelectedItem == DatabaseType.MSSQL && txtConnectionString.Text != m_oSettings.MSSQLConnectionString)))
			{
			
				MessageBox.Show(Messages.SettingsChangedReload, MainForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				Application.Exit();
			}
		}


		private void cmdConnectionParameters_Click(object sender, System.EventArgs e)
		{
			// open the connection string dialog
			Cylarel.Licensing.LicenseManager.Forms.ConnectionForm oForm = new Cylarel.Licensing.LicenseManager.Forms.ConnectionForm((DatabaseType)cbDatabaseType.SelectedItem, this.txtConnectionString.Text);
			// Type is set before text because changing the selection triggers
			// cbDatabaseType_SelectedIndexChanged, which replaces the text with the stored string;
			// the dialog's string must win.
			if (oForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				cbDatabaseType.SelectedItem = oForm.DatabaseType;
				txtConnectionString.Text = oForm.ConnectionString;
			}
		}

		/// <summary>
		/// Switching type discards any unsaved text and shows that type's stored connection string.
		/// </summary>
		private void cbDatabaseType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
			if ((DatabaseType)cbDatabaseType.SelectedItem == DatabaseType.MSAccess)
			{
				txtConnectionString.Text = this.m_oSettings.MSAccessConnectionString;
				cmdCreateTables.Enabled = false;
			}
			else
			{
				txtConnectionString.Text = this.m_oSettings.MSSQLConnectionString;
				cmdCreateTables.Enabled = true;
			}
		}

		/// <summary>
		/// Centres both buttons with a 16-pixel gap. For example, a 300-wide panel with 75-wide
		/// buttons gives OK at (300-75-75-16)/2 = 67 and Cancel at 67+75+16 = 158.
		/// </summary>
		private void pnlButtons_Resize(object sender, System.EventArgs e)
		{
			// buttons placement
			cmdOK.Left = (pnlButtons.Width - cmdOK.Width - cmdCancel.Width - 16) / 2;
			cmdCancel.Left = cmdOK.Left + cmdOK.Width + 16;
		}


		private void cmdCreateTables_Click(object sender, System.EventArgs e)
		{
			// Settings are saved first; if the type or connection string changed, ApplyChanges
			// exits before any table is created.
			ApplyChanges();
			
			XmlDocument oDoc = new XmlDocument();
			oDoc.XmlResolver = null;
			System.IO.Stream oDocStream = ResourceLoader.GetFileStream("DatabaseDescription.xml", false);
	 		// If the embedded description cannot be found, nothing happens and the list is left as
	 		// it was.
	 		if (oDocStream != null)
	 		{
				oDoc.Load(oDocStream);
				lvOperation.Items.Clear();
				SqlVersionManager loVersionManager = new SqlVersionManager(m_DatabaseManager, ProcessingMode.Install, new Version(3, 1, 0, 0), this, oDoc.DocumentElement);
				// Subscribed before Process so every operation reported during the run reaches the
				// list.
				loVersionManager.OperationEvent += new ProcessingTableDelegate(loVersionManager_OperationEvent);
				loVersionManager.Process();
			}
		}

		/// <summary>
		/// Adds one row per event with the table, operation and stage. The exception argument is
		/// not shown.
		/// </summary>
		private void loVersionManager_OperationEvent(string asTableName, string asOperation, ProcessingStage aeStage, Exception aoException)
		{
			ListViewItem loItem = new ListViewItem(new string[] {asTableName, asOperation, aeStage.ToString()});
			lvOperation.Items.Add(loItem);
			loItem.EnsureVisible();
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			ApplyChanges();
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationSettingsForm));
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.pnlSettings = new System.Windows.Forms.Panel();
			this.tcSettings = new System.Windows.Forms.TabControl();
			this.tpDatabase = new System.Windows.Forms.TabPage();
			this.cmdCreateTables = new System.Windows.Forms.Button();
			this.lvOperation = new System.Windows.Forms.ListView();
			this.chTable = new System.Windows.Forms.ColumnHeader();
			this.chOperation = new System.Windows.Forms.ColumnHeader();
			this.chStage = new System.Windows.Forms.ColumnHeader();
			this.label3 = new System.Windows.Forms.Label();
			this.cmdConnectionParameters = new System.Windows.Forms.Button();
			this.txtConnectionString = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbDatabaseType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tpActivationService = new System.Windows.Forms.TabPage();
			this.txtActivationServiceURL = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tpTreeView = new System.Windows.Forms.TabPage();
			this.label6 = new System.Windows.Forms.Label();
			this.nudLastPurchases = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.pnlButtons.SuspendLayout();
			this.pnlSettings.SuspendLayout();
			this.tcSettings.SuspendLayout();
			this.tpDatabase.SuspendLayout();
			this.tpActivationService.SuspendLayout();
			this.tpTreeView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLastPurchases)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.cmdCancel);
			this.pnlButtons.Controls.Add(this.cmdOK);
			resources.ApplyResources(this.pnlButtons, "pnlButtons");
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Resize += new System.EventHandler(this.pnlButtons_Resize);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.cmdCancel, "cmdCancel");
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.cmdOK, "cmdOK");
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// pnlSettings
			// 
			this.pnlSettings.Controls.Add(this.tcSettings);
			resources.ApplyResources(this.pnlSettings, "pnlSettings");
			this.pnlSettings.Name = "pnlSettings";
			// 
			// tcSettings
			// 
			this.tcSettings.Controls.Add(this.tpDatabase);
			this.tcSettings.Controls.Add(this.tpActivationService);
			this.tcSettings.Controls.Add(this.tpTreeView);
			resources.ApplyResources(this.tcSettings, "tcSettings");
			this.tcSettings.Name = "tcSettings";
			this.tcSettings.SelectedIndex = 0;
			// 
			// tpDatabase
			// 
			this.tpDatabase.Controls.Add(this.cmdCreateTables);
			this.tpDatabase.Controls.Add(this.lvOperation);
			this.tpDatabase.Controls.Add(this.label3);
			this.tpDatabase.Controls.Add(this.cmdConnectionParameters);
			this.tpDatabase.Controls.Add(this.txtConnectionString);
			this.tpDatabase.Controls.Add(this.label2);
			this.tpDatabase.Controls.Add(this.cbDatabaseType);
			this.tpDatabase.Controls.Add(this.label1);
			resources.ApplyResources(this.tpDatabase, "tpDatabase");
			this.tpDatabase.Name = "tpDatabase";
			this.tpDatabase.UseVisualStyleBackColor = true;
			// 
			// cmdCreateTables
			// 
			resources.ApplyResources(this.cmdCreateTables, "cmdCreateTables");
			this.cmdCreateTables.Name = "cmdCreateTables";
			this.cmdCreateTables.UseVisualStyleBackColor = true;
			this.cmdCreateTables.Click += new System.EventHandler(this.cmdCreateTables_Click);
			// 
			// lvOperation
			// 
			resources.ApplyResources(this.lvOperation, "lvOperation");
			this.lvOperation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTable,
            this.chOperation,
            this.chStage});
			this.lvOperation.Name = "lvOperation";
			this.lvOperation.UseCompatibleStateImageBehavior = false;
			this.lvOperation.View = System.Windows.Forms.View.Details;
			// 
			// chTable
			// 
			resources.ApplyResources(this.chTable, "chTable");
			// 
			// chOperation
			// 
			resources.ApplyResources(this.chOperation, "chOperation");
			// 
			// chStage
			// 
			resources.ApplyResources(this.chStage, "chStage");
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// cmdConnectionParameters
			// 
			resources.ApplyResources(this.cmdConnectionParameters, "cmdConnectionParameters");
			this.cmdConnectionParameters.Name = "cmdConnectionParameters";
			this.cmdConnectionParameters.UseVisualStyleBackColor = true;
			this.cmdConnectionParameters.Click += new System.EventHandler(this.cmdConnectionParameters_Click);
			// 
			// txtConnectionString
			// 
			resources.ApplyResources(this.txtConnectionString, "txtConnectionString");
			this.txtConnectionString.Name = "txtConnectionString";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cbDatabaseType
			// 
			this.cbDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDatabaseType.FormattingEnabled = true;
			resources.ApplyResources(this.cbDatabaseType, "cbDatabaseType");
			this.cbDatabaseType.Name = "cbDatabaseType";
			this.cbDatabaseType.SelectedIndexChanged += new System.EventHandler(this.cbDatabaseType_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// tpActivationService
			// 
			this.tpActivationService.Controls.Add(this.txtActivationServiceURL);
			this.tpActivationService.Controls.Add(this.label4);
			resources.ApplyResources(this.tpActivationService, "tpActivationService");
			this.tpActivationService.Name = "tpActivationService";
			this.tpActivationService.UseVisualStyleBackColor = true;
			// 
			// txtActivationServiceURL
			// 
			resources.ApplyResources(this.txtActivationServiceURL, "txtActivationServiceURL");
			this.txtActivationServiceURL.Name = "txtActivationServiceURL";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// tpTreeView
			// 
			this.tpTreeView.Controls.Add(this.label6);
			this.tpTreeView.Controls.Add(this.nudLastPurchases);
			this.tpTreeView.Controls.Add(this.label5);
			resources.ApplyResources(this.tpTreeView, "tpTreeView");
			this.tpTreeView.Name = "tpTreeView";
			this.tpTreeView.UseVisualStyleBackColor = true;
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// nudLastPurchases
			// 
			resources.ApplyResources(this.nudLastPurchases, "nudLastPurchases");
			this.nudLastPurchases.Name = "nudLastPurchases";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// ApplicationSettingsForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlSettings);
			this.Controls.Add(this.pnlButtons);
			this.Name = "ApplicationSettingsForm";
			this.ShowInTaskbar = false;
			this.pnlButtons.ResumeLayout(false);
			this.pnlSettings.ResumeLayout(false);
			this.tcSettings.ResumeLayout(false);
			this.tpDatabase.ResumeLayout(false);
			this.tpDatabase.PerformLayout();
			this.tpActivationService.ResumeLayout(false);
			this.tpActivationService.PerformLayout();
			this.tpTreeView.ResumeLayout(false);
			this.tpTreeView.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudLastPurchases)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
