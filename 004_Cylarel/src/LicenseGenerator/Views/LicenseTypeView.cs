/*
 * A user-control view for editing one license type: its name, its description, which
 * license-format fields it includes, and its named custom values. InitiateView fills the text
 * boxes and the dataset, either from the tree node's XML (for a new node) or from the
 * LicenseFormat and CustomValues tables. It also builds the two-list chooser from the configured
 * "LicenseFormats" section. Edits set m_bDataChanged unless m_bInitMode is on. ApplyChanges writes
 * the LicenseType row first, then the format rows, then the custom value rows. Copy and paste
 * through the clipboard use small XML fragments.
 */
using System;
using Cylarel.Licensing;
using Cylarel.LicenseGenerator.Forms;
using System.Data.OleDb;
using System.Configuration;


namespace Cylarel.LicenseGenerator.Views
{
	/// <summary>
	/// Summary description for LicenseTypeView.
	/// </summary>
	public class LicenseTypeView : DbBaseView
	{
		/// <summary>
		/// Serves as both the toolbar image index and the position of the New Purchase button in
		/// maButtons, so the constructor's button must be the second entry.
		/// </summary>
		private const int NEW_PURCHASE_BUTTON = 1;

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miDeleteLicenseType;
		private System.Windows.Forms.Panel pnlValue;
		private System.Windows.Forms.Panel pnlCustomValue;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlFormat;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ListView lvExistingFormats;
		private System.Windows.Forms.ListView lvIncludedFormat;
		private System.Windows.Forms.DataGrid dgCustomValues;
		private System.Windows.Forms.ColumnHeader chAvailableFields;
		private System.Windows.Forms.ColumnHeader chIncludedFields;
		private System.Windows.Forms.Button cmdInclude;
		private System.Windows.Forms.Button cmdExclude;
		private System.Windows.Forms.DataGridTableStyle dgtsCustomValues;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn1;
		private System.Windows.Forms.DataGridTextBoxColumn dataGridTextBoxColumn2;
		private LicenseFormatDataset dsLicenseFormat;
		/// <summary>
		/// Adapter for the CustomValues table. Its update and delete commands match on the original
		/// LicenseID, Name and CustomValue, treating two nulls as equal. A row changed elsewhere
		/// since loading therefore matches nothing, and Update throws, which lands in the retry
		/// prompt in ApplyChanges.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter m_CustomValueDataAdapter;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Windows.Forms.MenuItem miNewPurchase;
		private System.Windows.Forms.MenuItem miGenerateUnlockKeysBundle;
		private System.Windows.Forms.MenuItem miEncryptText;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miCopyLicenseType;
		private System.Windows.Forms.ContextMenu cmCustomValue;
		private System.Windows.Forms.MenuItem miCopyCustomValue;
		private System.Windows.Forms.MenuItem miPasteCustomValue;
		/// <summary>
		/// Separate connection built from dbCommand's connection string and shared by both format
		/// and custom value adapters, so their Fill and Update calls run apart from dbCommand.
		/// </summary>
		private OleDbConnection m_LicenseConnection;
		private OleDbCommand m_LicenseCommand;
		private OleDbDataAdapter m_LicenseDataAdapter;
		/// <summary>
		/// Generates the insert, update and delete commands that m_LicenseDataAdapter.Update needs
		/// for LicenseFormat; it is recreated whenever the adapter is.
		/// </summary>
		private OleDbCommandBuilder m_LicenseBuilder;
		/// <summary>
		/// "FormatList" element holding imported copies of every configured format, used by
		/// cmdExclude_Click to give an excluded item back its XML tag.
		/// </summary>
		private System.Xml.XmlElement m_xFormats;
		private System.Data.OleDb.OleDbCommand m_CustomValueCommand;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public LicenseTypeView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
      
      // The icon is added only if the resource stream exists, yet the toolbar button always asks
      // for image index NEW_PURCHASE_BUTTON.
      System.IO.Stream s = ResourceLoader.GetFileStream("LicenseType.png");

			if (s != null)
				m_Images.Add(System.Drawing.Image.FromStream(s));

			System.Windows.Forms.ToolBarButton toolBarNew = new System.Windows.Forms.ToolBarButton();
			toolBarNew.ToolTipText = "New Purchase";
			toolBarNew.ImageIndex = NEW_PURCHASE_BUTTON;
			maButtons.Add(toolBarNew);          
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released on an explicit dispose; the base class handles
			// the rest.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseTypeView));
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miNewPurchase = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miGenerateUnlockKeysBundle = new System.Windows.Forms.MenuItem();
			this.miEncryptText = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miCopyLicenseType = new System.Windows.Forms.MenuItem();
			this.miDeleteLicenseType = new System.Windows.Forms.MenuItem();
			this.pnlValue = new System.Windows.Forms.Panel();
			this.pnlCustomValue = new System.Windows.Forms.Panel();
			this.dgCustomValues = new System.Windows.Forms.DataGrid();
			this.cmCustomValue = new System.Windows.Forms.ContextMenu();
			this.miCopyCustomValue = new System.Windows.Forms.MenuItem();
			this.miPasteCustomValue = new System.Windows.Forms.MenuItem();
			this.dsLicenseFormat = new LicenseFormatDataset();
			this.dgtsCustomValues = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.label3 = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlFormat = new System.Windows.Forms.Panel();
			this.cmdExclude = new System.Windows.Forms.Button();
			this.cmdInclude = new System.Windows.Forms.Button();
			this.lvIncludedFormat = new System.Windows.Forms.ListView();
			this.chIncludedFields = new System.Windows.Forms.ColumnHeader();
			this.lvExistingFormats = new System.Windows.Forms.ListView();
			this.chAvailableFields = new System.Windows.Forms.ColumnHeader();
			this.label4 = new System.Windows.Forms.Label();
			this.m_CustomValueDataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.pnlValue.SuspendLayout();
			this.pnlCustomValue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgCustomValues)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsLicenseFormat)).BeginInit();
			this.pnlFormat.SuspendLayout();
			this.SuspendLayout();
			// 
			// ilMain
			// 
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDescription.Location = new System.Drawing.Point(80, 32);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(416, 20);
			this.txtDescription.TabIndex = 13;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(8, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 20);
			this.label2.TabIndex = 12;
			this.label2.Text = "Description:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtName
			// 
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtName.Location = new System.Drawing.Point(80, 8);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(416, 20);
			this.txtName.TabIndex = 11;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 20);
			this.label1.TabIndex = 10;
			this.label1.Text = "Name:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmMain
			// 
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.miNewPurchase,
																					this.menuItem2,
																					this.miGenerateUnlockKeysBundle,
																					this.miEncryptText,
																					this.menuItem1,
																					this.miCopyLicenseType,
																					this.miDeleteLicenseType});
			// 
			// miNewPurchase
			// 
			this.miNewPurchase.Index = 0;
			this.miNewPurchase.Text = "New Purchase";
			this.miNewPurchase.Click += new System.EventHandler(this.miNewPurchase_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// miGenerateUnlockKeysBundle
			// 
			this.miGenerateUnlockKeysBundle.Index = 2;
			this.miGenerateUnlockKeysBundle.Text = "Generate Unlock Keys Bundle";
			this.miGenerateUnlockKeysBundle.Click += new System.EventHandler(this.miGenerateUnlockKeysBundle_Click);
			// 
			// miEncryptText
			// 
			this.miEncryptText.Index = 3;
			this.miEncryptText.Text = "Encrypt Text";
			this.miEncryptText.Click += new System.EventHandler(this.miEncryptText_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 4;
			this.menuItem1.Text = "-";
			// 
			// miCopyLicenseType
			// 
			this.miCopyLicenseType.Index = 5;
			this.miCopyLicenseType.Text = "Copy License Type";
			this.miCopyLicenseType.Click += new System.EventHandler(this.miCopyLicenseType_Click);
			// 
			// miDeleteLicenseType
			// 
			this.miDeleteLicenseType.Index = 6;
			this.miDeleteLicenseType.Text = "Delete License Type";
			this.miDeleteLicenseType.Click += new System.EventHandler(this.miDeleteLicenseType_Click);
			// 
			// pnlValue
			// 
			this.pnlValue.Controls.Add(this.label1);
			this.pnlValue.Controls.Add(this.txtName);
			this.pnlValue.Controls.Add(this.label2);
			this.pnlValue.Controls.Add(this.txtDescription);
			this.pnlValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlValue.Location = new System.Drawing.Point(0, 0);
			this.pnlValue.Name = "pnlValue";
			this.pnlValue.Size = new System.Drawing.Size(504, 64);
			this.pnlValue.TabIndex = 14;
			// 
			// pnlCustomValue
			// 
			this.pnlCustomValue.Controls.Add(this.dgCustomValues);
			this.pnlCustomValue.Controls.Add(this.label3);
			this.pnlCustomValue.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlCustomValue.Location = new System.Drawing.Point(0, 240);
			this.pnlCustomValue.Name = "pnlCustomValue";
			this.pnlCustomValue.Size = new System.Drawing.Size(504, 120);
			this.pnlCustomValue.TabIndex = 15;
			// 
			// dgCustomValues
			// 
			this.dgCustomValues.ContextMenu = this.cmCustomValue;
			this.dgCustomValues.DataMember = "CustomValues";
			this.dgCustomValues.DataSource = this.dsLicenseFormat;
			this.dgCustomValues.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgCustomValues.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgCustomValues.Location = new System.Drawing.Point(0, 20);
			this.dgCustomValues.Name = "dgCustomValues";
			this.dgCustomValues.Size = new System.Drawing.Size(504, 100);
			this.dgCustomValues.TabIndex = 1;
			this.dgCustomValues.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									   this.dgtsCustomValues});
			// 
			// cmCustomValue
			// 
			this.cmCustomValue.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.miCopyCustomValue,
																						  this.miPasteCustomValue});
			// 
			// miCopyCustomValue
			// 
			this.miCopyCustomValue.Index = 0;
			this.miCopyCustomValue.Text = "Copy Custom Value";
			this.miCopyCustomValue.Click += new System.EventHandler(this.miCopyCustomValue_Click);
			// 
			// miPasteCustomValue
			// 
			this.miPasteCustomValue.Index = 1;
			this.miPasteCustomValue.Text = "Paste Custom Value";
			this.miPasteCustomValue.Click += new System.EventHandler(this.miPasteCustomValue_Click);
			// 
			// dsLicenseFormat
			// 
			this.dsLicenseFormat.DataSetName = "LicenseFormatDataset";
			this.dsLicenseFormat.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// dgtsCustomValues
			// 
			this.dgtsCustomValues.DataGrid = this.dgCustomValues;
			this.dgtsCustomValues.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											   this.dataGridTextBoxColumn1,
																											   this.dataGridTextBoxColumn2});
			this.dgtsCustomValues.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgtsCustomValues.MappingName = "CustomValues";
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "Name";
			this.dataGridTextBoxColumn1.MappingName = "Name";
			this.dataGridTextBoxColumn1.Width = 150;
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "Value";
			this.dataGridTextBoxColumn2.MappingName = "CustomValue";
			this.dataGridTextBoxColumn2.Width = 200;
			// 
			// label3
			// 
			this.label3.Dock = System.Windows.Forms.DockStyle.Top;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(0, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(504, 20);
			this.label3.TabIndex = 0;
			this.label3.Text = "Custom Values";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter1.Location = new System.Drawing.Point(0, 237);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(504, 3);
			this.splitter1.TabIndex = 16;
			this.splitter1.TabStop = false;
			// 
			// pnlFormat
			// 
			this.pnlFormat.Controls.Add(this.cmdExclude);
			this.pnlFormat.Controls.Add(this.cmdInclude);
			this.pnlFormat.Controls.Add(this.lvIncludedFormat);
			this.pnlFormat.Controls.Add(this.lvExistingFormats);
			this.pnlFormat.Controls.Add(this.label4);
			this.pnlFormat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFormat.Location = new System.Drawing.Point(0, 64);
			this.pnlFormat.Name = "pnlFormat";
			this.pnlFormat.Size = new System.Drawing.Size(504, 173);
			this.pnlFormat.TabIndex = 17;
			this.pnlFormat.Resize += new System.EventHandler(this.pnlFormat_Resize);
			// 
			// cmdExclude
			// 
			this.cmdExclude.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdExclude.Image = ((System.Drawing.Image)(resources.GetObject("cmdExclude.Image")));
			this.cmdExclude.Location = new System.Drawing.Point(216, 80);
			this.cmdExclude.Name = "cmdExclude";
			this.cmdExclude.TabIndex = 5;
			this.cmdExclude.Text = "<--";
			this.cmdExclude.Click += new System.EventHandler(this.cmdExclude_Click);
			// 
			// cmdInclude
			// 
			this.cmdInclude.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdInclude.Image = ((System.Drawing.Image)(resources.GetObject("cmdInclude.Image")));
			this.cmdInclude.Location = new System.Drawing.Point(216, 48);
			this.cmdInclude.Name = "cmdInclude";
			this.cmdInclude.TabIndex = 4;
			this.cmdInclude.Text = "-->";
			this.cmdInclude.Click += new System.EventHandler(this.cmdInclude_Click);
			// 
			// lvIncludedFormat
			// 
			this.lvIncludedFormat.CheckBoxes = true;
			this.lvIncludedFormat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.chIncludedFields});
			this.lvIncludedFormat.Dock = System.Windows.Forms.DockStyle.Right;
			this.lvIncludedFormat.Location = new System.Drawing.Point(312, 20);
			this.lvIncludedFormat.Name = "lvIncludedFormat";
			this.lvIncludedFormat.Size = new System.Drawing.Size(192, 153);
			this.lvIncludedFormat.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvIncludedFormat.TabIndex = 3;
			this.lvIncludedFormat.View = System.Windows.Forms.View.Details;
			// 
			// chIncludedFields
			// 
			this.chIncludedFields.Text = "Included Fields";
			this.chIncludedFields.Width = 185;
			// 
			// lvExistingFormats
			// 
			this.lvExistingFormats.CheckBoxes = true;
			this.lvExistingFormats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.chAvailableFields});
			this.lvExistingFormats.Dock = System.Windows.Forms.DockStyle.Left;
			this.lvExistingFormats.FullRowSelect = true;
			this.lvExistingFormats.Location = new System.Drawing.Point(0, 20);
			this.lvExistingFormats.Name = "lvExistingFormats";
			this.lvExistingFormats.Size = new System.Drawing.Size(192, 153);
			this.lvExistingFormats.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvExistingFormats.TabIndex = 2;
			this.lvExistingFormats.View = System.Windows.Forms.View.Details;
			// 
			// chAvailableFields
			// 
			this.chAvailableFields.Text = "Available Fields";
			this.chAvailableFields.Width = 185;
			// 
			// label4
			// 
			this.label4.Dock = System.Windows.Forms.DockStyle.Top;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(0, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(504, 20);
			this.label4.TabIndex = 1;
			this.label4.Text = "Formats";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_CustomValueDataAdapter
			// 
			this.m_CustomValueDataAdapter.DeleteCommand = this.oleDbDeleteCommand1;
			this.m_CustomValueDataAdapter.InsertCommand = this.oleDbInsertCommand1;
			this.m_CustomValueDataAdapter.SelectCommand = this.oleDbSelectCommand1;
			this.m_CustomValueDataAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																												new System.Data.Common.DataTableMapping("Table", "CustomValues", new System.Data.Common.DataColumnMapping[] {
																																																									new System.Data.Common.DataColumnMapping("CustomValue", "CustomValue"),
																																																									new System.Data.Common.DataColumnMapping("LicenseID", "LicenseID"),
																																																									new System.Data.Common.DataColumnMapping("Name", "Name")})});
			this.m_CustomValueDataAdapter.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM CustomValues WHERE (LicenseID = ?) AND (Name = ?) AND (CustomValue = " +
				"? OR ? IS NULL AND CustomValue IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CustomValue", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomValue", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CustomValue1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomValue", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO CustomValues(CustomValue, LicenseID, Name) VALUES (?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CustomValue", System.Data.OleDb.OleDbType.LongVarWChar, 65536, "CustomValue"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseID", System.Data.OleDb.OleDbType.Integer, 0, "LicenseID"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT CustomValue, LicenseID, Name FROM CustomValues Where LicenseID= ?";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseID", System.Data.OleDb.OleDbType.BigInt));
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = @"UPDATE CustomValues SET CustomValue = ?, LicenseID = ?, Name = ? WHERE (LicenseID = ?) AND (Name = ?) AND (CustomValue = ? OR ? IS NULL AND CustomValue IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CustomValue", System.Data.OleDb.OleDbType.LongVarWChar, 65535, "CustomValue"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LicenseID", System.Data.OleDb.OleDbType.Integer, 0, "LicenseID"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 50, "Name"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LicenseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LicenseID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 50, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CustomValue", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomValue", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CustomValue1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CustomValue", System.Data.DataRowVersion.Original, null));
			// 
			// LicenseTypeView
			// 
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.pnlFormat);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlCustomValue);
			this.Controls.Add(this.pnlValue);
			this.Name = "LicenseTypeView";
			this.Size = new System.Drawing.Size(504, 360);
			this.pnlValue.ResumeLayout(false);
			this.pnlCustomValue.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgCustomValues)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsLicenseFormat)).EndInit();
			this.pnlFormat.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Loads the view for one LicenseType XML node. When abFromRefresh is true, only the
		/// purchase query is rebuilt and the text, dataset and lists are left as they are.
		/// </summary>
		public override void InitiateView(System.Xml.XmlElement axElement, System.Windows.Forms.TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView (axElement, aoTreeNode, abFromRefresh);

			// Suppresses the TextChanged and row-change handlers while controls and tables are
			// filled, so loading is not counted as an edit.
			m_bInitMode = true;      
					
			// Purchases for this license type, newest first and at most 250. A missing or
			// non-numeric LicenseID attribute falls back to 0.
			dbCommand.CommandText = "SELECT TOP 250 Address, City, Comments, Company, Country, Customer_CustomerID, EMail, Fax, FirstName, LastName, LicenseEncoded, LicenseID, Name, Phone, PostCode, Purchase_CustomerID, PurchaseDate, PurchaseID, Salutation, State, UnlockKey, ActivationKey, Income FROM PurchaseView Where LicenseID=" + 
				MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0)) +
				" Order By PurchaseDate Desc";

			if	(!abFromRefresh)
			{      
				txtName.Text = mxViewData.GetAttribute("Name");

				txtDescription.Text = mxViewData.GetAttribute("Description");			
			
				m_LicenseConnection = new OleDbConnection(dbCommand.Connection.ConnectionString);
				m_LicenseCommand = new OleDbCommand("Select * From LicenseFormat Where LicenseID=" + MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0)), m_LicenseConnection);

        m_LicenseDataAdapter = new OleDbDataAdapter(m_LicenseCommand);
				m_LicenseBuilder = new OleDbCommandBuilder(m_LicenseDataAdapter);

        m_CustomValueCommand = new OleDbCommand("Select LicenseID, Name, CustomValue From CustomValues Where LicenseID=" + MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0)), m_LicenseConnection);

				m_CustomValueDataAdapter.SelectCommand.Connection = m_LicenseConnection;
				m_CustomValueDataAdapter.InsertCommand.Connection = m_LicenseConnection; 
				m_CustomValueDataAdapter.UpdateCommand.Connection = m_LicenseConnection; 
				m_CustomValueDataAdapter.DeleteCommand.Connection = m_LicenseConnection;

				System.Xml.XmlNodeList loFormats = (System.Xml.XmlNodeList)System.Configuration.ConfigurationSettings.GetConfig("LicenseFormats");
 
				// A new node has no database rows yet, so its formats and custom values come from
				// Format and CustomValue child elements of the XML, such as a pasted LicenseType
				// fragment.
				if (mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString)
				{     
					System.Xml.XmlNodeList loLicenses = mxViewData.SelectNodes("Format");
					// Walks the configuration list rather than the XML children, so only formats
					// that are still configured are kept, and their validator, label and control
					// come from configuration.
					foreach(System.Xml.XmlElement axNode in loFormats)
					{ 
						if (mxViewData.SelectSingleNode("Format[@Attribute='" + axNode.GetAttribute("Attribute") + "']") != null)
						{
							LicenseFormatDataset.LicenseFormatRow loLicenseFormatRow = dsLicenseFormat.LicenseFormat.NewLicenseFormatRow();
							// Inside this branch the node is new, so LicenseID is set only when
							// the Skip attribute is "True"; otherwise ApplyChanges stamps the id
							// after the insert.
							if (!(mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString &&
								mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString))
							{
								loLicenseFormatRow.LicenseID = ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0);
							}
							loLicenseFormatRow.Attribute = axNode.GetAttribute("Attribute");
							loLicenseFormatRow.Validator = axNode.GetAttribute("Validator");
							loLicenseFormatRow.Label = axNode.GetAttribute("Label");
							loLicenseFormatRow.Control = axNode.GetAttribute("Control");
							loLicenseFormatRow.Readonly = axNode.GetAttribute("Readonly") == bool.TrueString;
							dsLicenseFormat.LicenseFormat.Rows.Add(loLicenseFormatRow);
						}
					}
					
					RefreshIncludedList();
					
					System.Xml.XmlNodeList loCustomValues = mxViewData.SelectNodes("CustomValue");
					dsLicenseFormat.CustomValues.Clear();
					foreach(System.Xml.XmlElement loCustomValueNode in loCustomValues)
					{
						LicenseFormatDataset.CustomValuesRow loCustomValuesRow = dsLicenseFormat.CustomValues.NewCustomValuesRow();
						if (!(mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString &&
							mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString))
						{
							loCustomValuesRow.LicenseID = ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0);
						}
						loCustomValuesRow.Name = loCustomValueNode.GetAttribute("Name");
						loCustomValuesRow.CustomValue = loCustomValueNode.GetAttribute("Value");
						dsLicenseFormat.CustomValues.Rows.Add(loCustomValuesRow);              
					}
				}
				else
				{
					bool lbExit = true ;
					// The loop repeats the fill until it succeeds or the user answers No; on No
					// the format table stays empty.
					while	(lbExit)
					{
						try
						{
							dsLicenseFormat.LicenseFormat.Clear();
							m_LicenseDataAdapter.Fill(dsLicenseFormat.LicenseFormat);
							RefreshIncludedList();

							lbExit = false ;
						}
						catch  (System.Exception e)
						{
							if (System.Windows.Forms.MessageBox.Show("Exception \n" + e.Message + "\noccurs during execution: \n" + 
								dbCommand.CommandText + ".\nDo you want repeat?", 
								LicenseGeneratorForm.m_sApplicationName, 
								System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == 
								System.Windows.Forms.DialogResult.No)
								lbExit = false ;
						}
					}
					lbExit = true ;
					while	(lbExit)
					{
						try
						{
							dsLicenseFormat.CustomValues.Clear();
							// The select command's only parameter is the license id, bound here
							// before filling.
							m_CustomValueDataAdapter.SelectCommand.Parameters["LicenseID"].Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0);
							m_CustomValueDataAdapter.Fill(dsLicenseFormat.CustomValues);
							lbExit = false ;
						}
						catch  (System.Exception e)
						{
							if (System.Windows.Forms.MessageBox.Show("Exception \n" + e.Message + "\noccurs during execution: \n" + 
								dbCommand.CommandText + ".\nDo you want repeat?", 
								LicenseGeneratorForm.m_sApplicationName, 
								System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == 
								System.Windows.Forms.DialogResult.No)
								lbExit = false ;
						}
					}
				}
			
				// In unlock-only mode, every format except the seven expiry and key attributes is
				// removed. All custom values are dropped and the grid is disabled.
				bool lbUnlockOnly = License.GetCustomValue("UnlockOnly") == bool.TrueString;
				if (lbUnlockOnly)
				{
					foreach(LicenseFormatDataset.LicenseFormatRow loRow in dsLicenseFormat.LicenseFormat)
					{
						string sValue = loRow.Attribute;
						if  (sValue != "IsEvaluation"
							&& sValue != "ExpirationDates"
							&& sValue != "ExpirationDate"
							&& sValue != "ExpirationRuns"
							&& sValue != "ActivationKey"
							&& sValue != "UnlockKey"
							&& sValue != "WriteKey")
						{
							loRow.Delete();
						}
					}
					dsLicenseFormat.CustomValues.Clear();
					dgCustomValues.Enabled = false;
				}
				// Hooked only after loading, so the initial fill does not raise change tracking.
				// RowChanging and RowDeleting share one handler.
				dsLicenseFormat.CustomValues.RowChanging += new System.Data.DataRowChangeEventHandler(CustomValues_RowChanged);
				dsLicenseFormat.CustomValues.RowDeleting += new System.Data.DataRowChangeEventHandler(CustomValues_RowChanged);
				dsLicenseFormat.CustomValues.ColumnChanging += new System.Data.DataColumnChangeEventHandler(CustomValues_ColumnChanging);
        
				m_xFormats = mxViewData.OwnerDocument.CreateElement("FormatList");
				lvExistingFormats.Items.Clear();
				foreach(System.Xml.XmlElement axNode in loFormats)
				{ 
					// A configured format already present in the LicenseFormat table is left out
					// of the available list. For example, if "UnlockKey" is included, only the
					// remaining formats appear on the left.
					System.Data.DataRow[] loRowList = dsLicenseFormat.LicenseFormat.Select("Attribute='" + axNode.GetAttribute("Attribute") + "'");
					if (loRowList.Length == 0)
					{
						System.Windows.Forms.ListViewItem loItem = lvExistingFormats.Items.Add(new System.Windows.Forms.ListViewItem(axNode.GetAttribute("Label")));
						loItem.Tag = axNode;
					}
					m_xFormats.AppendChild(mxViewData.OwnerDocument.ImportNode(axNode, true));
				}

				// A placeholder child makes the tree node expandable before any purchase nodes are
				// added.
				moTreeNode.Nodes.Add(new System.Windows.Forms.TreeNode("..."));
			}
			// New nodes start out dirty so that ApplyChanges saves them even if the user changes
			// nothing.
			m_bDataChanged = mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString;
			m_bInitMode=false;
		}

		/// <summary>
		/// Enables the menu items according to the current license. Paste is offered only when the
		/// clipboard holds a string that parses as XML with a CustomValue root.
		/// </summary>
		public override void EnableContextMenu()
		{
			base.EnableContextMenu ();

			bool lbUnlockOnly = License.GetCustomValue("UnlockOnly") == bool.TrueString;

			miGenerateUnlockKeysBundle.Enabled = !License.IsEvaluation;
			miEncryptText.Enabled = !License.IsEvaluation && !lbUnlockOnly;

			bool lbCustomValues = false;

			// Any failure is swallowed and leaves paste disabled: no data object, non-string data,
			// or text that is not XML.
			System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
			try
			{
				string lsBuffer = (string)iData.GetData(typeof(System.String));
				
				System.Xml.XmlDocument loBufferDoc = new System.Xml.XmlDocument();
				loBufferDoc.LoadXml(lsBuffer);
				lbCustomValues = loBufferDoc.DocumentElement.LocalName == "CustomValue";
			}
			catch (System.Exception) {}

			miPasteCustomValue.Enabled = lbCustomValues;
		}
	
		/// <summary>
		/// Does nothing unless something changed. It writes the LicenseType row through dbCommand
		/// and base.ApplyChanges, then saves the format table and then the custom value table, each
		/// with its own retry prompt.
		/// </summary>
		public override void ApplyChanges()
		{
			if (m_bDataChanged)
			{
				string oldName = MapDbValue(mxViewData.GetAttribute("Name"));
				mxViewData.SetAttribute("Name", txtName.Text);
				mxViewData.SetAttribute("Description", txtDescription.Text);
			
				// Product and version attributes are copied from the parent node so the insert
				// below can fill those LicenseType columns.
				System.Xml.XmlElement loProductNode = (System.Xml.XmlElement)mxViewData.ParentNode;
				mxViewData.SetAttribute("ProductName", loProductNode.GetAttribute("ProductName")); 
				mxViewData.SetAttribute("Major", loProductNode.GetAttribute("Major")); 
				mxViewData.SetAttribute("Minor", loProductNode.GetAttribute("Minor")); 
				mxViewData.SetAttribute("Build", loProductNode.GetAttribute("Build")); 
				mxViewData.SetAttribute("Revision", loProductNode.GetAttribute("Revision")); 

				bool lbUpdate = false;
				// A node marked new but also marked Skip is treated as existing: it runs the
				// update and keeps its current LicenseID.
				bool lbNewRecord = mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString &&
					mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString;

				lbUpdate = lbNewRecord;
				if (lbNewRecord)
				{
					dbCommand.CommandText = "Insert Into LicenseType (ProductName, Major, Minor, Build, Revision, Name, Description) Values (" +
							MapDbValue(mxViewData.GetAttribute("ProductName")) + ", " + 
							MapDbValue(mxViewData.GetAttribute("Major")) + ", " + 
							MapDbValue(mxViewData.GetAttribute("Minor")) + ", " + 
							MapDbValue(mxViewData.GetAttribute("Build")) + ", " +
							MapDbValue(mxViewData.GetAttribute("Revision")) + ", " +
							MapDbValue(txtName.Text) + ", " +
							MapDbValue(txtDescription.Text) + ")";
				}
				else
				{
					dbCommand.CommandText = "Update LicenseType Set Name=" + MapDbValue(txtName.Text) + 
						",  Description=" + MapDbValue(txtDescription.Text) +
						" Where LicenseID=" + MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0));
				}
				base.ApplyChanges();
			
				// Commits any cell still being edited in the grid into the CustomValues table
				// before ids are stamped and Update runs.
				this.BindingContext[dsLicenseFormat, "CustomValues"].EndCurrentEdit();  
			
				if (lbUpdate)
				{
					// The new row's id is taken as the largest LicenseID after the insert.
					dbCommand.CommandText = "Select Max(LicenseID) From LicenseType";

					int licenseID = (int)this.ExecuteScalar();
					mxViewData.SetAttribute("LicenseID", licenseID.ToString());
					// Deleted rows are skipped because setting a field on a deleted DataRow
					// throws.
					foreach(LicenseFormatDataset.LicenseFormatRow loFormatRow in dsLicenseFormat.LicenseFormat)
					{
						if (loFormatRow.RowState != System.Data.DataRowState.Deleted)
							loFormatRow.LicenseID = licenseID;
					}

					// The format adapter is rebuilt with the new id so that the reload after
					// Update selects this license type's rows instead of those for id 0.
					m_LicenseCommand = new OleDbCommand("Select * From LicenseFormat Where LicenseID=" + MapDbValue(licenseID), m_LicenseConnection);

					m_LicenseDataAdapter = new OleDbDataAdapter(m_LicenseCommand);
					m_LicenseBuilder = new OleDbCommandBuilder(m_LicenseDataAdapter);


					foreach(LicenseFormatDataset.CustomValuesRow loRow in dsLicenseFormat.CustomValues)
					{
						if (loRow.RowState != System.Data.DataRowState.Deleted)
							loRow.LicenseID = licenseID;
					}
					
					this.BindingContext[dsLicenseFormat, "CustomValues"].EndCurrentEdit();  
				}
				else
				{
					if (mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString)
					{
						// For an existing license type, only rows added since loading need the id;
						// loaded rows already carry it.
						foreach(LicenseFormatDataset.CustomValuesRow loRow in dsLicenseFormat.CustomValues)
						{
							if (loRow.RowState == System.Data.DataRowState.Added)
								loRow.LicenseID = ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0);
						}
					
						this.BindingContext[dsLicenseFormat, "CustomValues"].EndCurrentEdit();  
					}
				}
				dbCommand.Connection.Close();

				bool lbExit = true ;
				while	(lbExit)
				{
					try
					{
						// Saves inserted, changed and deleted format rows, then reloads them, so
						// added rows pick up their stored values and the included list matches the
						// database.
						m_LicenseDataAdapter.Update(dsLicenseFormat.LicenseFormat);

						dsLicenseFormat.LicenseFormat.Clear();
						m_LicenseDataAdapter.Fill(dsLicenseFormat.LicenseFormat);
						RefreshIncludedList();

						lbExit = false ;
					}
					catch  (System.Exception e)
					{
					if (System.Windows.Forms.MessageBox.Show("Exception \n" + e.Message + "\noccurs during update license type info.\nDo you want repeat?", 
						LicenseGeneratorForm.m_sApplicationName, 
						System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == 
							System.Windows.Forms.DialogResult.No)
							lbExit = false ;
					}
				}
				lbExit = true ;
				while	(lbExit)
				{
					try
					{
						// If the user answers No after a failure, the custom value rows stay
						// pending while m_bDataChanged is still cleared below.
						m_CustomValueDataAdapter.Update(dsLicenseFormat.CustomValues);

						lbExit = false ;
					}
					catch  (System.Exception e)
					{
						if (System.Windows.Forms.MessageBox.Show("Exception \n" + e.Message + "\noccurs during update license type info.\nDo you want repeat?", 
							LicenseGeneratorForm.m_sApplicationName, 
							System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error) == 
							System.Windows.Forms.DialogResult.No)
							lbExit = false ;
					}
				}
				m_bDataChanged = false;
			}
		}

		/// <summary>
		/// Returns the live text box value, so the caption follows unsaved edits.
		/// </summary>
		public override string ViewName
		{
			get
			{
				return txtName.Text;
			}
		}

		/// <summary>
		/// Button 0 maps to delete and button NEW_PURCHASE_BUTTON to new purchase. Any other button
		/// goes to the base handler.
		/// </summary>
		public override void Toolbar_ButtonClick(Object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if (e.Button.Equals(maButtons[0]))
            miDeleteLicenseType_Click(sender, e);
            else if (e.Button.Equals(maButtons[NEW_PURCHASE_BUTTON]))
            miNewPurchase_Click(sender, e);
            else
                base.Toolbar_ButtonClick(sender, e);
		}

		/// <summary>
		/// Returns the view's own table object, so callers see and change the same rows the grid
		/// and lists use.
		/// </summary>
		internal LicenseFormatDataset.LicenseFormatDataTable LicenseFormats
		{
			get
			{
				return dsLicenseFormat.LicenseFormat;
			}
		}

		internal LicenseFormatDataset.CustomValuesDataTable CustomValues
		{
			get	
			{
				return dsLicenseFormat.CustomValues;
			}
		}
		
		/// <summary>
		/// Called for each purchase record read. A Purchase element is appended and shown in the
		/// tree only when CryptoHelper.CheckLimits accepts it for the current license; otherwise
		/// the record is dropped.
		/// </summary>
		protected override void FillChildNode(System.Data.OleDb.OleDbDataReader aoReader)
		{
			System.Xml.XmlElement loChildNode = mxViewData.OwnerDocument.CreateElement("Purchase");
			if	(CryptoHelper.CheckLimits(((Cylarel.TreeView.XmlTreeView)moTreeNode.TreeView).TreeData, loChildNode, License))
			{
				mxViewData.AppendChild(loChildNode);
				FillAllAttributes(aoReader, loChildNode);
				Cylarel.TreeView.XmlTreeView loTreeView = (Cylarel.TreeView.XmlTreeView)moTreeNode.TreeView;
				loTreeView.AddTreeNode(moTreeNode, loChildNode);
			}
		}

		/// <summary>
		/// Rebuilds the right-hand list from the table, tagging each item with its
		/// LicenseFormatRow, which cmdExclude_Click relies on.
		/// </summary>
		private void RefreshIncludedList()
		{
			lvIncludedFormat.Items.Clear();
			foreach(LicenseFormatDataset.LicenseFormatRow loRow in dsLicenseFormat.LicenseFormat)
			{
				System.Windows.Forms.ListViewItem loItem = lvIncludedFormat.Items.Add(new System.Windows.Forms.ListViewItem(loRow.Label));
				loItem.Tag = loRow;
			}
		}

		private void miDeleteLicenseType_Click(object sender, System.EventArgs e)
		{
			// The caption passed to DeleteViewNode uses the saved Name attribute, not unsaved
			// text.
			DeleteViewNode("License Type: " + mxViewData.GetAttribute("Name"));
		}

		/// <summary>
		/// Shared by both text boxes. Only the name box renames the tree node, but either box marks
		/// the view dirty.
		/// </summary>
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			if (!m_bInitMode)
			{
				if (sender.Equals(txtName))
				{
					moTreeNode.Text = txtName.Text;
				}
				m_bDataChanged = true;
			}
		}

		/// <summary>
		/// Centres both arrow buttons and gives each list half of the remaining width minus a
		/// 4-pixel gap. With the designer width 504 and a default 75-pixel button, the buttons sit
		/// at (504-75)/2 = 214 and each list is 210 wide.
		/// </summary>
		private void pnlFormat_Resize(object sender, System.EventArgs e)
		{
			cmdInclude.Left = (pnlFormat.Width - cmdInclude.Width)/2;
			cmdExclude.Left = (pnlFormat.Width - cmdExclude.Width)/2;
			lvExistingFormats.Width = (pnlFormat.Width - cmdExclude.Width)/2 - 4;

            lvIncludedFormat.Width = (pnlFormat.Width - cmdExclude.Width)/2 - 4;      
		}

		private void cmdInclude_Click(object sender, System.EventArgs e)
		{
			if	(lvExistingFormats.CheckedItems.Count > 0)
			{
				// In unlock-only mode, a checked format outside the seven allowed attributes is
				// not moved; it is only unchecked.
				bool lbUnlockOnly = License.GetCustomValue("UnlockOnly") == bool.TrueString;

				foreach(System.Windows.Forms.ListViewItem loItem in lvExistingFormats.CheckedItems)
				{
					System.Xml.XmlElement loNode = (System.Xml.XmlElement)loItem.Tag;

					string attribute = loNode.GetAttribute("Attribute");
					if (!lbUnlockOnly ||
						lbUnlockOnly && (
						attribute == "IsEvaluation" 
						|| attribute == "ExpirationDates"
						|| attribute == "ExpirationDate"
						|| attribute == "ExpirationRuns"
						|| attribute == "ActivationKey"
						|| attribute == "UnlockKey"
						|| attribute == "WriteKey"))
					{
						// The item moves as-is, and its Tag switches from the configuration
						// XmlElement to the new LicenseFormatRow. Items on the left carry XML and
						// items on the right carry rows.
						loItem.Remove();
						lvIncludedFormat.Items.Add(loItem);
        
						LicenseFormatDataset.LicenseFormatRow loFormatRow = dsLicenseFormat.LicenseFormat.NewLicenseFormatRow();
						if (!(mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString &&
							mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString))
						{
							loFormatRow.LicenseID = ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0);
						}
						loFormatRow.Attribute = loNode.GetAttribute("Attribute");
						loFormatRow.Validator = loNode.GetAttribute("Validator");
						loFormatRow.Label = loNode.GetAttribute("Label");
						loFormatRow.Control = loNode.GetAttribute("Control");
						loFormatRow.Readonly = loNode.GetAttribute("Readonly") == bool.TrueString;
						dsLicenseFormat.LicenseFormat.Rows.Add(loFormatRow);
						loItem.Tag = loFormatRow;
					}
					loItem.Checked = false;
				}
				m_bDataChanged = true;

				// Every open purchase view under this node must rebuild its format fields and is
				// marked changed. Children without a view are skipped.
				foreach(System.Windows.Forms.TreeNode loParent in moTreeNode.Nodes)
				{
					Cylarel.TreeView.TreeNodeProperties loPropertiesChild = 
						(Cylarel.TreeView.TreeNodeProperties)loParent.Tag;

					if	(loPropertiesChild != null && loPropertiesChild.View != null)
					{
						PurchaseView loView = (PurchaseView)loPropertiesChild.View;
						loView.DoFormatInitiate = true;
						loView.DataChanged = true;
					}
				}				
			}
		}

		private void cmdExclude_Click(object sender, System.EventArgs e)
		{
			if	(lvIncludedFormat.CheckedItems.Count > 0)
			{
				foreach(System.Windows.Forms.ListViewItem loItem in lvIncludedFormat.CheckedItems)
				{
					LicenseFormatDataset.LicenseFormatRow loFormatRow = (LicenseFormatDataset.LicenseFormatRow)loItem.Tag;
					// Restores the XML tag from m_xFormats before the row is deleted, so a later
					// include can read Attribute, Validator and the other attributes again.
					loItem.Tag = m_xFormats.SelectSingleNode("Format[@Attribute='" + loFormatRow.Attribute + "']");
					loFormatRow.Delete();
					loItem.Remove();
					lvExistingFormats.Items.Add(loItem);
					loItem.Checked = false;
				}
				m_bDataChanged = true;

				foreach(System.Windows.Forms.TreeNode loParent in moTreeNode.Nodes)
				{
					Cylarel.TreeView.TreeNodeProperties loPropertiesChild = (Cylarel.TreeView.TreeNodeProperties)loParent.Tag;

					if	(loPropertiesChild != null && loPropertiesChild.View != null)
					{
						PurchaseView loView = (PurchaseView)loPropertiesChild.View;
						loView.DoFormatInitiate = true;
						loView.DataChanged = true;
					}
				}				
			}
		}

		/// <summary>
		/// Handles both RowChanging and RowDeleting; outside init mode any row edit or delete marks
		/// the view dirty.
		/// </summary>
		private void CustomValues_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (!m_bInitMode)
				m_bDataChanged = true;
		}

		/// <summary>
		/// Catches cell edits on the CustomValues table, which set the dirty flag before the row
		/// change is committed.
		/// </summary>
		private void CustomValues_ColumnChanging(object sender, System.Data.DataColumnChangeEventArgs e)
		{
			if (!m_bInitMode)
				m_bDataChanged = true;
		}

		private void miNewPurchase_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("Purchase", "Name", "New Customer");
		}

		/// <summary>
		/// Assumes the parent tree node is a version node whose Tag holds a VersionView; the key
		/// bundle form works from that view.
		/// </summary>
		private void miGenerateUnlockKeysBundle_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode loVersionNode = moTreeNode.Parent;
			Cylarel.TreeView.TreeNodeProperties loProperties = (Cylarel.TreeView.TreeNodeProperties)loVersionNode.Tag;
			VersionView loVersionView = (VersionView)loProperties.View;
			Cylarel.LicenseGenerator.Forms.KeyBundleForm loForm = new Cylarel.LicenseGenerator.Forms.KeyBundleForm(loVersionView);
			loForm.ShowDialog();
		}

		/// <summary>
		/// The encrypt form gets this license type's id, the live format dataset and the parent
		/// VersionView.
		/// </summary>
		private void miEncryptText_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.TreeNode loVersionNode = moTreeNode.Parent;
			Cylarel.TreeView.TreeNodeProperties loProperties = (Cylarel.TreeView.TreeNodeProperties)loVersionNode.Tag;
			VersionView loVersionView = (VersionView)loProperties.View;
			Cylarel.LicenseGenerator.Forms.EncryptTextForm loForm = new Cylarel.LicenseGenerator.Forms.EncryptTextForm(ResourceLoader.GetInteger(mxViewData.GetAttribute("LicenseID"), 0), dsLicenseFormat, loVersionView);
			loForm.ShowDialog();
		}

		/// <summary>
		/// Puts a LicenseType XML fragment on the clipboard. It holds the name, the description,
		/// one Format child per format row and one CustomValue child per custom value, with the
		/// Name and Value attributes that InitiateView reads for a new node.
		/// </summary>
		private void miCopyLicenseType_Click(object sender, System.EventArgs e)
		{
			System.Xml.XmlElement loNode = mxViewData.OwnerDocument.CreateElement("LicenseType");
			loNode.SetAttribute("Name", txtName.Text);
			loNode.SetAttribute("Description", txtDescription.Text);

			foreach(LicenseFormatDataset.LicenseFormatRow loFormatRow in dsLicenseFormat.LicenseFormat)
			{
				string lsAttribute = loFormatRow.Label;

				System.Xml.XmlElement loFormatNode = 
					(System.Xml.XmlElement)loNode.AppendChild(mxViewData.OwnerDocument.CreateElement("Format"));

				// FillLicenseFormat writes the row's fields onto the new Format element.
				FillLicenseFormat(loFormatRow, loFormatNode);
			}
			foreach(LicenseFormatDataset.CustomValuesRow loCustomValueRow in dsLicenseFormat.CustomValues)
			{
				System.Xml.XmlElement loCustomNode = (System.Xml.XmlElement)loNode.AppendChild(mxViewData.OwnerDocument.CreateElement("CustomValue"));
				loCustomNode.SetAttribute("Name", loCustomValueRow.Name);
				loCustomNode.SetAttribute("Value", loCustomValueRow.CustomValue);
			}
			System.Windows.Forms.Clipboard.SetDataObject(loNode.OuterXml);
		}

		private void miCopyCustomValue_Click(object sender, System.EventArgs e)
		{
			// Position is -1 when the grid has no current row, and then nothing is copied.
			if (this.BindingContext[dsLicenseFormat, "CustomValues"].Position > -1)
			{
				LicenseFormatDataset.CustomValuesRow loCustomValue = dsLicenseFormat.CustomValues[this.BindingContext[dsLicenseFormat, "CustomValues"].Position]; 
			
				System.Xml.XmlElement loNode = mxViewData.OwnerDocument.CreateElement("CustomValue");
				loNode.SetAttribute("Name", loCustomValue.Name);
				loNode.SetAttribute("Value", loCustomValue.CustomValue);
				System.Windows.Forms.Clipboard.SetDataObject(loNode.OuterXml);
			}
		}

		/// <summary>
		/// Adds a custom value from a clipboard CustomValue fragment. Anything that is not such XML
		/// is silently ignored.
		/// </summary>
		private void miPasteCustomValue_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.IDataObject iData = System.Windows.Forms.Clipboard.GetDataObject();
			try
			{
				string lsBuffer = (string)iData.GetData(typeof(System.String));
				System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
				xmldoc.LoadXml(lsBuffer);
				if (xmldoc.DocumentElement.LocalName == "CustomValue")
				{
					// Binding is suspended while the row is added and resumed before the new last
					// row is selected.
					this.BindingContext[dsLicenseFormat, "CustomValues"].SuspendBinding();
					
					LicenseFormatDataset.CustomValuesRow loCustomValue = dsLicenseFormat.CustomValues.NewCustomValuesRow();
					if (dsLicenseFormat.CustomValues.FindByName(xmldoc.DocumentElement.GetAttribute("Name")) == null)
					{
						loCustomValue.Name = xmldoc.DocumentElement.GetAttribute("Name");
					}
					else
					{
						// Name clash handling: if "Key" exists, the first try is "Copy Key"; if
						// that also exists, lCount is pre-incremented from 1, giving "Copy Key -
						// 2", then "Copy Key - 3", until a free name is found.
						string lsFormat;
						lsFormat = "Copy {0} - {1}";
						string lsCopyName = "Copy " + xmldoc.DocumentElement.GetAttribute("Name");
						int lCount = 1;
						while (dsLicenseFormat.CustomValues.FindByName(lsCopyName) != null)
						{
							lsCopyName = string.Format(lsFormat, xmldoc.DocumentElement.GetAttribute("Name"), ++lCount);
						}
						loCustomValue.Name = lsCopyName;
					}
					loCustomValue.CustomValue = xmldoc.DocumentElement.GetAttribute("Value");
					dsLicenseFormat.CustomValues.Rows.Add(loCustomValue);

					this.BindingContext[dsLicenseFormat, "CustomValues"].ResumeBinding();
					this.BindingContext[dsLicenseFormat, "CustomValues"].Position = dsLicenseFormat.CustomValues.Count - 1;
				}
			}
			catch (System.Exception) {}
		}
	}
}
