/*
 * Edits one product version: a user control tied to a version XML element (mxViewData), whose
 * attributes hold the version number, description, default file name, letter IDs, two RSA key sets
 * (unprefixed and XML_-prefixed), a version key (RC2_Key) and a signature. InitiateView copies
 * those attributes into the controls, and ShowView fills the letter combos from the EMailConfig
 * table. Edits set m_bDataChanged. ApplyChanges writes the controls back to the attributes,
 * re-signs the version hash and leaves an Insert or Update statement in dbCommand before calling
 * the base. Menu items and toolbar buttons generate, copy, paste and import keys, show
 * ILicenseKeyProvider source and decode license files, while the internal encode and decode
 * helpers build an RC2 service from this version's key data. m_bInitMode stays true while controls
 * are filled from code, so the change handlers do not mark the view dirty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing;
using Cylarel.LicenseGenerator.Forms;
using Cylarel.TreeView;

namespace Cylarel.LicenseGenerator.Views
{
	/// <summary>
	/// Summary description for VersionView.
	/// </summary>
	public class VersionView : DbBaseView
	{
		/// <summary>
		/// All four version parts have a Maximum of 10000 and the default Minimum of 0, so
		/// assigning a stored value outside 0..10000 to Value throws.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudMajor;
		private System.Windows.Forms.NumericUpDown nudMinor;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudBuild;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown nudRevision;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtDefaultFileName;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ContextMenu cmMain;
		private System.Windows.Forms.MenuItem miNewLicenseType;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem miDeleteVersion;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miImportRSA;
		private System.Windows.Forms.MenuItem miImportRSAComaDelemited;
		private System.Windows.Forms.MenuItem miCopyRSA;
		private System.Windows.Forms.MenuItem miPasteRSA;
		private System.Windows.Forms.MenuItem miGenerateRSA;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem miCreateVersionKey;
		private System.Windows.Forms.MenuItem miImportOldVersionKey;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem miGenerateILicenseKeyProvider;
		private System.Windows.Forms.MenuItem miGILKPCSharp;
		private System.Windows.Forms.MenuItem miGILKPVBNET;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem miDecodeLicenseFile;
		private System.Windows.Forms.OpenFileDialog ofdLicense;
		/// <summary>
		/// Shows the key-status message as an error icon beside lblError; UpdateParameters and
		/// ApplyChanges set or clear it.
		/// </summary>
		private System.Windows.Forms.ErrorProvider m_epMain;
		private System.Windows.Forms.Label lblMajor;
		private System.Windows.Forms.Label lblDescription;
		/// <summary>
		/// A small, textless label used only as the anchor for the error icon.
		/// </summary>
		private System.Windows.Forms.Label lblError;
		/// <summary>
		/// These values match the positions in maButtons that Toolbar_ButtonClick and
		/// EnableContextMenu index with literals; adding or reordering buttons in the constructor
		/// means updating both.
		/// </summary>
		private const int NEW_LICENSE_TYPE_BUTTON = 1;
		private const int GENERATE_RSA_BUTTON = 3;
		private const int COPY_RSA_BUTTON = 4;
		private const int PASTE_RSA_BUTTON = 5;
		private const int CREATE_RC2_KEY_BUTTON = 6;
		private const int DECODE_LICENSE_BUTTON = 8;
		/// <summary>
		/// Holds the LicenseType element parsed from the clipboard by miPasteLicenseType_Click, so
		/// PreprocessNewNode can copy its content into the node that AddTreeNode creates.
		/// </summary>
		private XmlElement m_xClipboardNode = null;
		private System.Windows.Forms.MenuItem miPasteLicenseType;
		private System.Windows.Forms.MenuItem miClearRegistry;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.OpenFileDialog ofdLetter;
		/// <summary>
		/// Local cache of the EMailConfig rows; ShowView refills it, and ApplyChanges looks up
		/// letter IDs in it by name.
		/// </summary>
		private LicenseFormatDataset m_dsLicenseFormat;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbConnection m_dbConnection;
		/// <summary>
		/// Reads EMailConfig rows over m_dbConnection, whose connection string InitiateView copies
		/// from dbCommand's connection.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter m_daLetters;
		private System.Windows.Forms.ComboBox cbPurchaseLetter;
		private System.Windows.Forms.ComboBox cbActivationLetter;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the toolbar buttons in a fixed order that Toolbar_ButtonClick relies on: New
		/// License Type at index 1, a separator at 2, Generate RSA at 3, Copy at 4, Paste at 5,
		/// Create Version Key at 6, a separator at 7 and Decode at 8, with index 0 already taken.
		/// </summary>
		public VersionView():base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The version icon is added only if the resource stream exists; otherwise m_Images is
			// left unchanged.
			Stream oStream = ResourceLoader.GetFileStream("Version.png");
			if(oStream != null)
				m_Images.Add(System.Drawing.Image.FromStream(oStream));
			ToolBarButton oButton = new ToolBarButton();
			oButton.ToolTipText = "New License Type";
			oButton.ImageIndex = 1;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.Style = ToolBarButtonStyle.Separator;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.ToolTipText = "Generate RSA";
			oButton.ImageIndex = 2;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.ToolTipText = "Copy RSA";
			oButton.ImageIndex = 3;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.ToolTipText = "Paste RSA";
			oButton.ImageIndex = 4;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.ToolTipText = "Create Version Key";
			oButton.ImageIndex = 5;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.Style = ToolBarButtonStyle.Separator;
			maButtons.Add(oButton);
			oButton = new ToolBarButton();
			oButton.ToolTipText = "Decode License File";
			oButton.ImageIndex = 6;
			maButtons.Add(oButton);

			// Puts the icon to the left of the tiny lblError label, with 2 pixels of padding.
			m_epMain.SetIconAlignment(lblError, ErrorIconAlignment.MiddleLeft);
			m_epMain.SetIconPadding(lblError, 2);


		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VersionView));
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblMajor = new System.Windows.Forms.Label();
			this.nudMajor = new System.Windows.Forms.NumericUpDown();
			this.nudMinor = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.nudBuild = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.nudRevision = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.txtDefaultFileName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cmMain = new System.Windows.Forms.ContextMenu();
			this.miNewLicenseType = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miGenerateRSA = new System.Windows.Forms.MenuItem();
			this.miCopyRSA = new System.Windows.Forms.MenuItem();
			this.miPasteRSA = new System.Windows.Forms.MenuItem();
			this.miImportRSA = new System.Windows.Forms.MenuItem();
			this.miImportRSAComaDelemited = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miCreateVersionKey = new System.Windows.Forms.MenuItem();
			this.miImportOldVersionKey = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.miGenerateILicenseKeyProvider = new System.Windows.Forms.MenuItem();
			this.miGILKPCSharp = new System.Windows.Forms.MenuItem();
			this.miGILKPVBNET = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.miDecodeLicenseFile = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.miPasteLicenseType = new System.Windows.Forms.MenuItem();
			this.miClearRegistry = new System.Windows.Forms.MenuItem();
			this.miDeleteVersion = new System.Windows.Forms.MenuItem();
			this.ofdLicense = new System.Windows.Forms.OpenFileDialog();
			this.lblDescription = new System.Windows.Forms.Label();
			this.m_epMain = new System.Windows.Forms.ErrorProvider();
			this.lblError = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.ofdLetter = new System.Windows.Forms.OpenFileDialog();
			this.m_dsLicenseFormat = new Cylarel.LicenseGenerator.Views.LicenseFormatDataset();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.m_dbConnection = new System.Data.OleDb.OleDbConnection();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.m_daLetters = new System.Data.OleDb.OleDbDataAdapter();
			this.cbPurchaseLetter = new System.Windows.Forms.ComboBox();
			this.cbActivationLetter = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.nudMajor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBuild)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRevision)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsLicenseFormat)).BeginInit();
			this.SuspendLayout();
			// ilMain
			this.ilMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilMain.ImageStream")));
			// txtDescription
			this.txtDescription.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.txtDescription.Location = new System.Drawing.Point(8, 176);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDescription.Size = new System.Drawing.Size(408, 48);
			this.txtDescription.TabIndex = 13;
			this.txtDescription.Text = "";
			this.txtDescription.TextChanged += new System.EventHandler(this.txtDefaultFileName_TextChanged);
			// lblMajor
			this.lblMajor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblMajor.Location = new System.Drawing.Point(8, 96);
			this.lblMajor.Name = "lblMajor";
			this.lblMajor.Size = new System.Drawing.Size(40, 20);
			this.lblMajor.TabIndex = 10;
			this.lblMajor.Text = "Major:";
			this.lblMajor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// nudMajor
			this.nudMajor.Location = new System.Drawing.Point(48, 96);
			this.nudMajor.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudMajor.Name = "nudMajor";
			this.nudMajor.Size = new System.Drawing.Size(48, 20);
			this.nudMajor.TabIndex = 14;
			this.nudMajor.ValueChanged += new System.EventHandler(this.nudRevision_ValueChanged);
			this.nudMajor.Leave += new System.EventHandler(this.nudRevision_Leave);
			// nudMinor
			this.nudMinor.Location = new System.Drawing.Point(144, 96);
			this.nudMinor.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudMinor.Name = "nudMinor";
			this.nudMinor.Size = new System.Drawing.Size(48, 20);
			this.nudMinor.TabIndex = 16;
			this.nudMinor.ValueChanged += new System.EventHandler(this.nudRevision_ValueChanged);
			this.nudMinor.Leave += new System.EventHandler(this.nudRevision_Leave);
			// label1
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(104, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.TabIndex = 15;
			this.label1.Text = "Minor:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// nudBuild
			this.nudBuild.Location = new System.Drawing.Point(240, 96);
			this.nudBuild.Maximum = new System.Decimal(new int[] {
																	 10000,
																	 0,
																	 0,
																	 0});
			this.nudBuild.Name = "nudBuild";
			this.nudBuild.Size = new System.Drawing.Size(48, 20);
			this.nudBuild.TabIndex = 18;
			this.nudBuild.ValueChanged += new System.EventHandler(this.nudRevision_ValueChanged);
			this.nudBuild.Leave += new System.EventHandler(this.nudRevision_Leave);
			// label2
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(200, 96);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.TabIndex = 17;
			this.label2.Text = "Build:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// nudRevision
			this.nudRevision.Location = new System.Drawing.Point(360, 96);
			this.nudRevision.Maximum = new System.Decimal(new int[] {
																		10000,
																		0,
																		0,
																		0});
			this.nudRevision.Name = "nudRevision";
			this.nudRevision.Size = new System.Drawing.Size(48, 20);
			this.nudRevision.TabIndex = 20;
			this.nudRevision.ValueChanged += new System.EventHandler(this.nudRevision_ValueChanged);
			this.nudRevision.Leave += new System.EventHandler(this.nudRevision_Leave);
			// label3
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(296, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 20);
			this.label3.TabIndex = 19;
			this.label3.Text = "Revision:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// label5
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label5.Location = new System.Drawing.Point(8, 128);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 20);
			this.label5.TabIndex = 21;
			this.label5.Text = "Default File Name:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// txtDefaultFileName
			this.txtDefaultFileName.Location = new System.Drawing.Point(144, 128);
			this.txtDefaultFileName.Name = "txtDefaultFileName";
			this.txtDefaultFileName.Size = new System.Drawing.Size(264, 20);
			this.txtDefaultFileName.TabIndex = 22;
			this.txtDefaultFileName.Text = "";
			this.txtDefaultFileName.TextChanged += new System.EventHandler(this.txtDefaultFileName_TextChanged);
			// label6
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label6.Location = new System.Drawing.Point(8, 152);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 20);
			this.label6.TabIndex = 23;
			this.label6.Text = "Description:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// cmMain
			this.cmMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.miNewLicenseType,
																				   this.menuItem2,
																				   this.miGenerateRSA,
																				   this.miCopyRSA,
																				   this.miPasteRSA,
																				   this.miImportRSA,
																				   this.menuItem3,
																				   this.miCreateVersionKey,
																				   this.miImportOldVersionKey,
																				   this.menuItem4,
																				   this.miGenerateILicenseKeyProvider,
																				   this.menuItem5,
																				   this.miDecodeLicenseFile,
																				   this.menuItem1,
																				   this.miPasteLicenseType,
																				   this.miClearRegistry,
																				   this.miDeleteVersion});
			// miNewLicenseType
			this.miNewLicenseType.Index = 0;
			this.miNewLicenseType.Text = "New LicenseType";
			this.miNewLicenseType.Click += new System.EventHandler(this.miNewLicenseType_Click);
			// menuItem2
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// miGenerateRSA
			this.miGenerateRSA.Index = 2;
			this.miGenerateRSA.Text = "Generate RSA";
			this.miGenerateRSA.Click += new System.EventHandler(this.miGenerateRSA_Click);
			// miCopyRSA
			this.miCopyRSA.Index = 3;
			this.miCopyRSA.Text = "Copy RSA";
			this.miCopyRSA.Click += new System.EventHandler(this.miCopyRSA_Click);
			// miPasteRSA
			this.miPasteRSA.Index = 4;
			this.miPasteRSA.Text = "Paste RSA";
			this.miPasteRSA.Click += new System.EventHandler(this.miPasteRSA_Click);
			// miImportRSA
			this.miImportRSA.Index = 5;
			this.miImportRSA.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.miImportRSAComaDelemited});
			this.miImportRSA.Text = "Import RSA";
			// miImportRSAComaDelemited
			this.miImportRSAComaDelemited.Index = 0;
			this.miImportRSAComaDelemited.Text = "Coma delemited";
			this.miImportRSAComaDelemited.Click += new System.EventHandler(this.miImportRSAComaDelemited_Click);
			// menuItem3
			this.menuItem3.Index = 6;
			this.menuItem3.Text = "-";
			// miCreateVersionKey
			this.miCreateVersionKey.Index = 7;
			this.miCreateVersionKey.Text = "Create Version Key";
			this.miCreateVersionKey.Click += new System.EventHandler(this.miCreateVersionKey_Click);
			// miImportOldVersionKey
			this.miImportOldVersionKey.Index = 8;
			this.miImportOldVersionKey.Text = "Import Old Version Key";
			this.miImportOldVersionKey.Click += new System.EventHandler(this.miImportOldVersionKey_Click);
			// menuItem4
			this.menuItem4.Index = 9;
			this.menuItem4.Text = "-";
			// miGenerateILicenseKeyProvider
			this.miGenerateILicenseKeyProvider.Index = 10;
			this.miGenerateILicenseKeyProvider.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																										  this.miGILKPCSharp,
																										  this.miGILKPVBNET});
			this.miGenerateILicenseKeyProvider.Text = "Generate ILicenseKeyProvider Code";
			// miGILKPCSharp
			this.miGILKPCSharp.Index = 0;
			this.miGILKPCSharp.Text = "In C#";
			this.miGILKPCSharp.Click += new System.EventHandler(this.miGILKPCSharp_Click);
			// miGILKPVBNET
			this.miGILKPVBNET.Index = 1;
			this.miGILKPVBNET.Text = "In VB.NET";
			this.miGILKPVBNET.Click += new System.EventHandler(this.miGILKPVBNET_Click);
			// menuItem5
			this.menuItem5.Index = 11;
			this.menuItem5.Text = "-";
			// miDecodeLicenseFile
			this.miDecodeLicenseFile.Index = 12;
			this.miDecodeLicenseFile.Text = "Decode License File";
			this.miDecodeLicenseFile.Click += new System.EventHandler(this.miDecodeLicenseFile_Click);
			// menuItem1
			this.menuItem1.Index = 13;
			this.menuItem1.Text = "-";
			// miPasteLicenseType
			this.miPasteLicenseType.Index = 14;
			this.miPasteLicenseType.Text = "Paste License Type";
			this.miPasteLicenseType.Click += new System.EventHandler(this.miPasteLicenseType_Click);
			// miClearRegistry
			this.miClearRegistry.Index = 15;
			this.miClearRegistry.Text = "Clear Registry";
			this.miClearRegistry.Click += new System.EventHandler(this.miClearRegistry_Click);
			// miDeleteVersion
			this.miDeleteVersion.Index = 16;
			this.miDeleteVersion.Shortcut = System.Windows.Forms.Shortcut.CtrlDel;
			this.miDeleteVersion.Text = "Delete Version";
			this.miDeleteVersion.Click += new System.EventHandler(this.miDeleteVersion_Click);
			// ofdLicense
			this.ofdLicense.DefaultExt = "lic";
			this.ofdLicense.Filter = "License Files (*.lic)|*.lic|All Files (*.*)|*.*";
			// lblDescription
			this.lblDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.lblDescription.Location = new System.Drawing.Point(0, 0);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(424, 80);
			this.lblDescription.TabIndex = 24;
			this.lblDescription.Text = @"If you've changed the Product Name, Company or Version number (Major, Minor, Build or Revision), then you should regenerate ILicenseKeyProvider implementation (right click on this view or corresponding tree node for context menu, then ""Generate ILicenseKeyProvider Code"" ->""In C#"" or ""In VB.NET"") and copy it into your protected code (instead old one if any). If you are using ""Unlock Key"" technology, then old keys will not work for product with new attributes.";			
			// m_epMain
			this.m_epMain.ContainerControl = this;
			// lblError
			this.lblError.Location = new System.Drawing.Point(24, 80);
			this.lblError.Name = "lblError";
			this.lblError.Size = new System.Drawing.Size(100, 8);
			this.lblError.TabIndex = 25;
			// label4
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(8, 232);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 20);
			this.label4.TabIndex = 26;
			this.label4.Text = "Purchase Letter:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// label7
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label7.Location = new System.Drawing.Point(8, 256);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(96, 20);
			this.label7.TabIndex = 27;
			this.label7.Text = "Activation Letter:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// ofdLetter
			this.ofdLetter.DefaultExt = "xslt";
			this.ofdLetter.Filter = "LetterTemplate Files (*.xslt)|*.xslt|All Files (*.*)|*.*";
			// m_dsLicenseFormat
			this.m_dsLicenseFormat.DataSetName = "LicenseFormatDataset";
			this.m_dsLicenseFormat.Locale = new System.Globalization.CultureInfo("en-US");
			// oleDbSelectCommand1
			this.oleDbSelectCommand1.CommandText = @"SELECT BCC, CC, EMailID, FilePath, FromField, Name, SmtpServer, Subject FROM EMailConfig";
			this.oleDbSelectCommand1.Connection = this.m_dbConnection;
			// m_dbConnection
			this.m_dbConnection.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Lo" +
				"cking Mode=0;Jet OLEDB:Database Password=;Data Source=\"D:\\jsmith\\NET\\CSharp\\Cylarel" +
				"\\Licensing\\CurrentDev\\Cylarel.LicenseGenerator\\Database\\LicenseGenerator.mdb\";Pas" +
				"sword=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Mic" +
				"rosoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Pr" +
				"operties=;Mode=Read;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Dat" +
				"abase=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:Compact Withou" +
				"t Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
			// oleDbInsertCommand1
			this.oleDbInsertCommand1.CommandText = "INSERT INTO EMailConfig(BCC, CC, FilePath, FromField, Name, SmtpServer, Subject) " +
				"VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Connection = this.m_dbConnection;
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("BCC", System.Data.OleDb.OleDbType.VarWChar, 255, "BCC"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CC", System.Data.OleDb.OleDbType.VarWChar, 255, "CC"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FilePath", System.Data.OleDb.OleDbType.VarWChar, 255, "FilePath"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FromField", System.Data.OleDb.OleDbType.VarWChar, 255, "FromField"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 255, "Name"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SmtpServer", System.Data.OleDb.OleDbType.VarWChar, 255, "SmtpServer"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 255, "Subject"));
			// oleDbUpdateCommand1
			this.oleDbUpdateCommand1.CommandText = @"UPDATE EMailConfig SET BCC = ?, CC = ?, FilePath = ?, FromField = ?, Name = ?, SmtpServer = ?, Subject = ? WHERE (EMailID = ?) AND (BCC = ? OR ? IS NULL AND BCC IS NULL) AND (CC = ? OR ? IS NULL AND CC IS NULL) AND (FilePath = ? OR ? IS NULL AND FilePath IS NULL) AND (FromField = ? OR ? IS NULL AND FromField IS NULL) AND (Name = ? OR ? IS NULL AND Name IS NULL) AND (SmtpServer = ? OR ? IS NULL AND SmtpServer IS NULL) AND (Subject = ? OR ? IS NULL AND Subject IS NULL)";
			this.oleDbUpdateCommand1.Connection = this.m_dbConnection;
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("BCC", System.Data.OleDb.OleDbType.VarWChar, 255, "BCC"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CC", System.Data.OleDb.OleDbType.VarWChar, 255, "CC"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FilePath", System.Data.OleDb.OleDbType.VarWChar, 255, "FilePath"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("FromField", System.Data.OleDb.OleDbType.VarWChar, 255, "FromField"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Name", System.Data.OleDb.OleDbType.VarWChar, 255, "Name"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("SmtpServer", System.Data.OleDb.OleDbType.VarWChar, 255, "SmtpServer"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Subject", System.Data.OleDb.OleDbType.VarWChar, 255, "Subject"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_EMailID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EMailID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_BCC", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BCC", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_BCC1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BCC", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CC", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CC", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CC1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CC", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FilePath", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FilePath", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FilePath1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FilePath", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FromField", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FromField", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FromField1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FromField", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SmtpServer", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SmtpServer", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SmtpServer1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SmtpServer", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Subject", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Subject", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Subject1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Subject", System.Data.DataRowVersion.Original, null));
			// oleDbDeleteCommand1
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM EMailConfig WHERE (EMailID = ?) AND (BCC = ? OR ? IS NULL AND BCC IS " +
				"NULL) AND (CC = ? OR ? IS NULL AND CC IS NULL) AND (FilePath = ? OR ? IS NULL AN" +
				"D FilePath IS NULL) AND (FromField = ? OR ? IS NULL AND FromField IS NULL) AND (" +
				"Name = ? OR ? IS NULL AND Name IS NULL) AND (SmtpServer = ? OR ? IS NULL AND Smt" +
				"pServer IS NULL) AND (Subject = ? OR ? IS NULL AND Subject IS NULL)";
			this.oleDbDeleteCommand1.Connection = this.m_dbConnection;
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_EMailID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "EMailID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_BCC", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BCC", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_BCC1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "BCC", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CC", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CC", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_CC1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "CC", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FilePath", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FilePath", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FilePath1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FilePath", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FromField", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FromField", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_FromField1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "FromField", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Name1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Name", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SmtpServer", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SmtpServer", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_SmtpServer1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "SmtpServer", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Subject", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Subject", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_Subject1", System.Data.OleDb.OleDbType.VarWChar, 255, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "Subject", System.Data.DataRowVersion.Original, null));
			// m_daLetters
			this.m_daLetters.DeleteCommand = this.oleDbDeleteCommand1;
			this.m_daLetters.InsertCommand = this.oleDbInsertCommand1;
			this.m_daLetters.SelectCommand = this.oleDbSelectCommand1;
			this.m_daLetters.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								  new System.Data.Common.DataTableMapping("Table", "EMailConfig", new System.Data.Common.DataColumnMapping[] {
																																																 new System.Data.Common.DataColumnMapping("BCC", "BCC"),
																																																 new System.Data.Common.DataColumnMapping("CC", "CC"),
																																																 new System.Data.Common.DataColumnMapping("EMailID", "EMailID"),
																																																 new System.Data.Common.DataColumnMapping("FilePath", "FilePath"),
																																																 new System.Data.Common.DataColumnMapping("FromField", "FromField"),
																																																 new System.Data.Common.DataColumnMapping("Name", "Name"),
																																																 new System.Data.Common.DataColumnMapping("SmtpServer", "SmtpServer"),
																																																 new System.Data.Common.DataColumnMapping("Subject", "Subject")})});
			this.m_daLetters.UpdateCommand = this.oleDbUpdateCommand1;
			// cbPurchaseLetter
			this.cbPurchaseLetter.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cbPurchaseLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPurchaseLetter.Location = new System.Drawing.Point(112, 232);
			this.cbPurchaseLetter.Name = "cbPurchaseLetter";
			this.cbPurchaseLetter.Size = new System.Drawing.Size(304, 21);
			this.cbPurchaseLetter.TabIndex = 28;
			this.cbPurchaseLetter.SelectedIndexChanged += new System.EventHandler(this.txtDefaultFileName_TextChanged);
			// cbActivationLetter
			this.cbActivationLetter.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cbActivationLetter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActivationLetter.Location = new System.Drawing.Point(112, 256);
			this.cbActivationLetter.Name = "cbActivationLetter";
			this.cbActivationLetter.Size = new System.Drawing.Size(304, 21);
			this.cbActivationLetter.TabIndex = 29;
			this.cbActivationLetter.SelectedIndexChanged += new System.EventHandler(this.txtDefaultFileName_TextChanged);
			// VersionView
			this.ContextMenu = this.cmMain;
			this.Controls.Add(this.cbActivationLetter);
			this.Controls.Add(this.cbPurchaseLetter);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.txtDefaultFileName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.nudRevision);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nudBuild);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.nudMinor);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.nudMajor);
			this.Controls.Add(this.txtDescription);
			this.Controls.Add(this.lblMajor);
			this.Name = "VersionView";
			this.Size = new System.Drawing.Size(424, 296);
			((System.ComponentModel.ISupportInitialize)(this.nudMajor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudBuild)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudRevision)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_dsLicenseFormat)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Sets up the view for a version element. The LicenseType query is always rebuilt, but the
		/// controls and the placeholder child are set only on a first load, not on a refresh.
		/// </summary>
		public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
		{
			base.InitiateView(axElement, aoTreeNode, abFromRefresh);
		
			// The query selects this version's license types by product name and all four version
			// parts, ordered by name; missing or unparsable parts count as 0.
			dbCommand.CommandText =	"Select * From LicenseType "+
				"Where ProductName="+MapDbValue(mxViewData.GetAttribute("ProductName"))+
				" And Major="+MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0))+
				" And Minor="+MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0))+
				" And Build="+MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0))+
				" And Revision="+MapDbValue(ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0))+
				" Order By Name";
			// Raised so that setting the controls below does not fire ValueChanged or TextChanged
			// into marking the view dirty.
			m_bInitMode = true;
			if(!abFromRefresh)
			{
				// Points the letter adapter at the same database as dbCommand.
				m_dbConnection.ConnectionString = dbCommand.Connection.ConnectionString;

				nudMajor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0);
				nudMinor.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0);
				nudBuild.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0);
				nudRevision.Value = ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0);
				txtDescription.Text = mxViewData.GetAttribute("Description");
				txtDefaultFileName.Text = mxViewData.GetAttribute("DefaultFileName");

				// A version without an XML_ key gets a freshly generated RSA key pair, private
				// part included, stored under the XML_ prefix, so signing in ApplyChanges and
				// EncodeLicense has a key.
				if(mxViewData.GetAttribute("XML_RSA_D") == string.Empty)
				{
					RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
					LoadRSAFromString(oRSA.ToXmlString(true), "XML_");
					m_bDataChanged = true;
				}

				// A placeholder child so the tree node can be expanded before its license types
				// are added.
				moTreeNode.Nodes.Add(new TreeNode("..."));
			}
			// The dirty flag is set from the Cylarel.IsNew attribute: a new, unsaved version
			// starts dirty, so ApplyChanges will insert it, and an existing one starts clean.
			m_bDataChanged = mxViewData.GetAttribute("Cylarel.IsNew")==bool.TrueString ? true : false;
			m_bInitMode = false;
		}

		/// <summary>
		/// Refills the letter combos each time the view is shown and selects the entries named by
		/// the stored PurchaseLetterID and ActivationLetterID.
		/// </summary>
		public override void ShowView(XmlElement axElement, bool abFromRefresh)
		{
			base.ShowView(axElement, abFromRefresh);
			m_bInitMode = true;
			// Clearing first keeps repeated shows from piling up duplicate rows in the cached
			// table.
			m_dsLicenseFormat.EMailConfig.Clear();
			m_daLetters.Fill(m_dsLicenseFormat.EMailConfig);
			cbPurchaseLetter.Items.Clear();
			cbActivationLetter.Items.Clear();
			// Both combos get the same list of names, in table order.
			foreach(LicenseFormatDataset.EMailConfigRow oRow in m_dsLicenseFormat.EMailConfig)
			{
				cbPurchaseLetter.Items.Add(oRow.Name);
				cbActivationLetter.Items.Add(oRow.Name);
			}
			string sLetterID = mxViewData.GetAttribute("PurchaseLetterID");
			if(sLetterID 	!= string.Empty )
			{
				// An unparsable ID becomes -1, and an ID with no matching row gives null, so the
				// combo stays unselected in both cases.
				LicenseFormatDataset.EMailConfigRow oRow = m_dsLicenseFormat.EMailConfig.FindByEMailID(ResourceLoader.GetInteger(sLetterID, -1));
				if(oRow != null)
				{
					// Selection is by name. With duplicate names the combo picks the first
					// matching item, which may not be the row whose ID was stored.
					cbPurchaseLetter.SelectedItem = oRow.Name;
				}
			}
			sLetterID = mxViewData.GetAttribute("ActivationLetterID");
			if(sLetterID 	!= string.Empty )
			{
				LicenseFormatDataset.EMailConfigRow oRow = m_dsLicenseFormat.EMailConfig.FindByEMailID(ResourceLoader.GetInteger(sLetterID, -1));
				if(oRow != null)
				{
					cbActivationLetter.SelectedItem = oRow.Name;
				}
			}
			m_bInitMode = false;
			// Run after the flag is cleared, so the error icon reflects the current key
			// attributes.
			UpdateParameters();
		}

		/// <summary>
		/// Sets which menu items and buttons are enabled: the key-handling commands are off in
		/// evaluation mode, and Paste License Type is on only when the clipboard holds a
		/// LicenseType element.
		/// </summary>
		public override void EnableContextMenu()
		{
			base.EnableContextMenu();
			miImportRSA.Enabled			= !License.IsEvaluation;
			miCopyRSA.Enabled			= !License.IsEvaluation;
			miPasteRSA.Enabled			= !License.IsEvaluation;
			miImportOldVersionKey.Enabled= !License.IsEvaluation;
			miDecodeLicenseFile.Enabled	= !License.IsEvaluation;
			((ToolBarButton)maButtons[4]).Enabled		= !License.IsEvaluation;
			((ToolBarButton)maButtons[5]).Enabled		= !License.IsEvaluation;
			((ToolBarButton)maButtons[8]).Enabled		= !License.IsEvaluation;

			// Stays false unless the clipboard text parses as XML with a root named LicenseType.
			bool bLicenceType = false;

			IDataObject ClipboardData = Clipboard.GetDataObject(); 
			
			// Any failure, such as no clipboard object, no text on it or text that is not XML, is
			// swallowed and leaves the paste item disabled.
			try
			{
				string sClipboardContents = (string)ClipboardData.GetData(typeof(string));
				XmlDocument xmlData = new XmlDocument();
				xmlData.LoadXml(sClipboardContents);
				bLicenceType = xmlData.DocumentElement.LocalName=="LicenseType";
			}
			catch (Exception)
			{
			}
			miPasteLicenseType.Enabled	= bLicenceType;
		}


		/// <summary>
		/// Does nothing unless the view is dirty. Otherwise it copies the controls into the
		/// attributes, re-signs and then builds the SQL for the base to run.
		/// </summary>
		public override void ApplyChanges()
		{
			if(m_bDataChanged)
			{
				XmlElement xProduct = (XmlElement)mxViewData.ParentNode;
				string sProductName = MapDbValue(xProduct.GetAttribute("Name"));
				Version OldVersion = new Version(
										ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0),
										ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0),
										ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0),
										ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0));

				// These attributes must be written before VersionHash is read below, because the
				// hash is built from them, not from the controls.
				mxViewData.SetAttribute("ProductName", xProduct.GetAttribute("Name"));
				mxViewData.SetAttribute("Major", nudMajor.Value.ToString());
				mxViewData.SetAttribute("Minor", nudMinor.Value.ToString());
				mxViewData.SetAttribute("Build",nudBuild.Value.ToString());
				mxViewData.SetAttribute("Revision", nudRevision.Value.ToString());
				mxViewData.SetAttribute("Description", txtDescription.Text);
				mxViewData.SetAttribute("DefaultFileName", txtDefaultFileName.Text);
				// Reset first so that clearing a combo, or a name that no longer matches any row,
				// stores no ID.
				mxViewData.SetAttribute("PurchaseLetterID", "");
				string sLetterName = (string)cbPurchaseLetter.SelectedItem;
				if(sLetterName != null)
				{
					// Single quotes are doubled for the DataTable filter syntax; a name A'B
					// becomes Name='A''B'. With duplicate names the first row's ID is used.
					LicenseFormatDataset.EMailConfigRow[] oRows = (LicenseFormatDataset.EMailConfigRow[])(m_dsLicenseFormat.EMailConfig.Select("Name='"+sLetterName.Replace("'", "''")+"'"));
					if(oRows.Length>0)
					{
						mxViewData.SetAttribute("PurchaseLetterID", oRows[0].EMailID.ToString());
					}
				}
				mxViewData.SetAttribute("ActivationLetterID", "");
				sLetterName = (string)cbActivationLetter.SelectedItem;
				if(sLetterName != null)
				{
					LicenseFormatDataset.EMailConfigRow[] oRows = (LicenseFormatDataset.EMailConfigRow[])(m_dsLicenseFormat.EMailConfig.Select("Name='"+sLetterName.Replace("'", "''")+"'"));
					if(oRows.Length>0)
					{
						mxViewData.SetAttribute("ActivationLetterID", oRows[0].EMailID.ToString());
					}
				}
				// All eight unprefixed RSA_ parts must be present before a signature is made;
				// otherwise the error label reports a missing RSA key and Signature is left as it
				// was.
				if( mxViewData.GetAttribute("RSA_D") != string.Empty && 
					mxViewData.GetAttribute("RSA_DP") != string.Empty && 
					mxViewData.GetAttribute("RSA_DQ") != string.Empty && 
					mxViewData.GetAttribute("RSA_Exponent") != string.Empty && 
					mxViewData.GetAttribute("RSA_InverseQ") != string.Empty && 
					mxViewData.GetAttribute("RSA_Modulus") != string.Empty && 
					mxViewData.GetAttribute("RSA_P") != string.Empty && 
					mxViewData.GetAttribute("RSA_Q") != string.Empty )
				{
					try
					{
						RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
						// The signing key comes from the XML_-prefixed attributes.
						oRSA.FromXmlString(CryptoHelper.RSAToXmlKey(mxViewData, "XML_", null).OuterXml);
						// Signs the 20-byte SHA1 VersionHash; the OID tells SignHash which hash
						// algorithm produced it.
						byte[] signature = oRSA.SignHash(VersionHash, CryptoConfig.MapNameToOID("SHA1"));
						mxViewData.SetAttribute("Signature", Convert.ToBase64String(signature));

						if(mxViewData.GetAttribute("RC2_Key") == string.Empty)
						{
							m_epMain.SetError(lblError, "Version key has not been generated yet.");
						}
						else
						{
							m_epMain.SetError(lblError, "");
						}

				}
				catch(CryptographicException ex)
				{
					MessageBox.Show("Exception \n"+ex.Message+"\noccurs during singning product.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					m_epMain.SetError(lblError, "Wrong RSA key.");
				}
				}
				else
				{
					m_epMain.SetError(lblError, "RSA key has not been generated yet.");
				}

				// A new element is inserted unless the tree marked it to be skipped; in every
				// other case the existing row is updated.
				if(mxViewData.GetAttribute("Cylarel.IsNew") == bool.TrueString && mxViewData.GetAttribute("Cylarel.TreeView.Skip") != bool.TrueString )
				{
					dbCommand.CommandText = "Insert Into Version "+
						"(ProductName, Major, Minor, Build, Revision, Description, DefaultFileName, PurchaseLetterID, ActivationLetterID, "+
						"RSA_D, RSA_DP, RSA_DQ, RSA_Exponent, RSA_InverseQ, RSA_Modulus, RSA_P, RSA_Q, "+
						"XML_RSA_D, XML_RSA_DP, XML_RSA_DQ, XML_RSA_Exponent, XML_RSA_InverseQ, XML_RSA_Modulus, XML_RSA_P, XML_RSA_Q, "+
						"RC2_Key, Signature) "+
						"Values ("+sProductName+", "+
						MapDbValue(nudMajor.Value)+", "+
						MapDbValue(nudMinor.Value)+", "+
						MapDbValue(nudBuild.Value)+", "+
						MapDbValue(nudRevision.Value)+", "+
						MapDbValue(txtDescription.Text)+", "+
						MapDbValue(txtDefaultFileName.Text)+", "+
                        (mxViewData.GetAttribute("PurchaseLetterID") != string.Empty ? mxViewData.GetAttribute("PurchaseLetterID") : "NULL" ) +", "+
                        (mxViewData.GetAttribute("ActivationLetterID") != string.Empty ? mxViewData.GetAttribute("ActivationLetterID") : "NULL")  +", "+
                        MapDbValue(mxViewData.GetAttribute("RSA_D"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_DP"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_DQ"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_Exponent"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_InverseQ"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_Modulus"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_P"))+", "+
						MapDbValue(mxViewData.GetAttribute("RSA_Q"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_D"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_DP"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_DQ"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_Exponent"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_InverseQ"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_Modulus"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_P"))+", "+
						MapDbValue(mxViewData.GetAttribute("XML_RSA_Q"))+", "+
						MapDbValue(mxViewData.GetAttribute("RC2_Key"))+", "+
						MapDbValue(mxViewData.GetAttribute("Signature"))+")";
				}
				else
				{
					dbCommand.CommandText = "Update Version "+
						"Set Major="+MapDbValue(nudMajor.Value)+
						",  Minor="+MapDbValue(nudMinor.Value)+
						",  Build="+MapDbValue(nudBuild.Value)+
						",  Revision="+MapDbValue(nudRevision.Value)+
						",  Description="+MapDbValue(txtDescription.Text)+
						",  DefaultFileName="+MapDbValue(txtDefaultFileName.Text)+
                        ",  PurchaseLetterID="+ (mxViewData.GetAttribute("PurchaseLetterID") != string.Empty ? mxViewData.GetAttribute("PurchaseLetterID") : "NULL") +
                        ",  ActivationLetterID=" + (mxViewData.GetAttribute("ActivationLetterID") != string.Empty ? mxViewData.GetAttribute("ActivationLetterID") : "NULL") +
                        ",  RSA_D="+MapDbValue(mxViewData.GetAttribute("RSA_D"))+
						",  RSA_DP="+MapDbValue(mxViewData.GetAttribute("RSA_DP"))+
						",  RSA_DQ="+MapDbValue(mxViewData.GetAttribute("RSA_DQ"))+
						",  RSA_Exponent="+MapDbValue(mxViewData.GetAttribute("RSA_Exponent"))+
						",  RSA_InverseQ="+MapDbValue(mxViewData.GetAttribute("RSA_InverseQ"))+
						",  RSA_Modulus="+MapDbValue(mxViewData.GetAttribute("RSA_Modulus"))+
						",  RSA_P="+MapDbValue(mxViewData.GetAttribute("RSA_P"))+
						",  RSA_Q="+MapDbValue(mxViewData.GetAttribute("RSA_Q"))+
						",  XML_RSA_D="+MapDbValue(mxViewData.GetAttribute("XML_RSA_D"))+
						",  XML_RSA_DP="+MapDbValue(mxViewData.GetAttribute("XML_RSA_DP"))+
						",  XML_RSA_DQ="+MapDbValue(mxViewData.GetAttribute("XML_RSA_DQ"))+
						",  XML_RSA_Exponent="+MapDbValue(mxViewData.GetAttribute("XML_RSA_Exponent"))+
						",  XML_RSA_InverseQ="+MapDbValue(mxViewData.GetAttribute("XML_RSA_InverseQ"))+
						",  XML_RSA_Modulus="+MapDbValue(mxViewData.GetAttribute("XML_RSA_Modulus"))+
						",  XML_RSA_P="+MapDbValue(mxViewData.GetAttribute("XML_RSA_P"))+
						",  XML_RSA_Q="+MapDbValue(mxViewData.GetAttribute("XML_RSA_Q"))+
						",  RC2_Key="+MapDbValue(mxViewData.GetAttribute("RC2_Key"))+
						",  Signature="+MapDbValue(mxViewData.GetAttribute("Signature"))+
						" Where ProductName="+sProductName+
						" And Major="+MapDbValue(OldVersion.Major)+
						" And Minor="+MapDbValue(OldVersion.Minor)+
						" And Build="+MapDbValue(OldVersion.Build)+
						" And Revision="+MapDbValue(OldVersion.Revision);
				}
				// Runs only when something changed, after dbCommand has been given the Insert or
				// Update text.
				base.ApplyChanges();
			}
		}

		/// <summary>
		/// Shared ValueChanged handler for all four version parts: it renames the tree node to the
		/// new dotted version and marks the view dirty.
		/// </summary>
		private void nudRevision_ValueChanged(object sender, System.EventArgs e)
		{
			if(!m_bInitMode)
			{
				moTreeNode.Text = ViewName;
				m_bDataChanged = true;
			}
		}

		/// <summary>
		/// Shared Leave handler. It compares the controls with the stored attributes, which catches
		/// edits that did not raise ValueChanged. It can only set the dirty flag, never clear it.
		/// </summary>
		private void nudRevision_Leave(object sender, System.EventArgs e)
		{
			if(!m_bDataChanged)
			{
				m_bDataChanged = 
					nudMajor.Value != ResourceLoader.GetInteger(mxViewData.GetAttribute("Major"), 0) ||
					nudMinor.Value != ResourceLoader.GetInteger(mxViewData.GetAttribute("Minor"), 0) ||
					nudBuild.Value != ResourceLoader.GetInteger(mxViewData.GetAttribute("Build"), 0) ||
					nudRevision.Value != ResourceLoader.GetInteger(mxViewData.GetAttribute("Revision"), 0);
			}
		}

		public override string ViewName
		{
			get
			{
				return string.Format("{0}.{1}.{2}.{3}", nudMajor.Value, nudMinor.Value, nudBuild.Value, nudRevision.Value);
			}
		}

		/// <summary>
		/// Maps toolbar buttons to the menu handlers by their position in maButtons. Separators and
		/// any unmatched button go to the base handler.
		/// </summary>
		public override void Toolbar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			if(e.Button.Equals(maButtons[0]))
			{
				miDeleteVersion_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[1]))
			{
				miNewLicenseType_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[6]))
			{
				miCreateVersionKey_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[3]))
			{
				miGenerateRSA_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[4]))
			{
				miCopyRSA_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[5]))
			{
				miPasteRSA_Click(sender, e);
			}
			else if(e.Button.Equals(maButtons[8]))
			{
				miDecodeLicenseFile_Click(sender, e);
			}
			else
            {
				base.Toolbar_ButtonClick (sender, e);
			}
		}

		/// <summary>
		/// Adds one license type row as a child element and tree node, but only if CheckLimits
		/// accepts it for the current License; a rejected element is created but never attached.
		/// </summary>
		protected override void FillChildNode(System.Data.OleDb.OleDbDataReader aoReader)
		{
			XmlElement oLicenseType = mxViewData.OwnerDocument.CreateElement("LicenseType");
			if(CryptoHelper.CheckLimits(((XmlTreeView)moTreeNode.TreeView).TreeData, oLicenseType, License))
			{
				mxViewData.AppendChild(oLicenseType);
				FillAllAttributes(aoReader, oLicenseType);
				XmlTreeView oView = (XmlTreeView)moTreeNode.TreeView;
				oView.AddTreeNode(moTreeNode, oLicenseType);				
			}
		}





		/// <summary>
		/// Builds the parameter XML that is embedded in the generated ILicenseKeyProvider code.
		/// Common holds the full unprefixed key, XML holds only the modulus and exponent of the
		/// XML_ key, and Signature holds the stored version signature.
		/// </summary>
		private string RSAToString()
		{
			XmlElement oRSAKeyInfo = mxViewData.OwnerDocument.CreateElement("Cylarel.Licensing.RSA");

			XmlElement oKeyValue = (XmlElement)oRSAKeyInfo.AppendChild(mxViewData.OwnerDocument.CreateElement("Common"));
			XmlElement oXMLKeyValue = (XmlElement)oRSAKeyInfo.AppendChild(mxViewData.OwnerDocument.CreateElement("XML"));

			oKeyValue.AppendChild(CryptoHelper.RSAToXmlKey(mxViewData, ""));
			ArrayList oNames = new ArrayList();
			oNames.Add("XML_RSA_Modulus");
			oNames.Add("XML_RSA_Exponent");
			oXMLKeyValue.AppendChild(CryptoHelper.RSAToXmlKey(mxViewData, "XML_", oNames));

			XmlElement oSignature = (XmlElement)oRSAKeyInfo.AppendChild(mxViewData.OwnerDocument.CreateElement("Signature"));
			oSignature.AppendChild(mxViewData.OwnerDocument.CreateTextNode(mxViewData.GetAttribute("Signature")));
			return oRSAKeyInfo.OuterXml;
		}


		/// <summary>
		/// Both loaders store the key's parts as prefixed attributes, then refresh the error icon
		/// and mark the view dirty.
		/// </summary>
		private void LoadRSAFromXml(XmlElement axRSAKeyValue, string asRSAPrefix)
		{
			CryptoHelper.LoadRSAFromXml(mxViewData, axRSAKeyValue, asRSAPrefix);
			UpdateParameters();
			m_bDataChanged = true;
		}

		private void LoadRSAFromString(string asRSAKeyValue, string asRSAPrefix)
		{
			CryptoHelper.LoadRSAFromString(mxViewData, asRSAKeyValue, asRSAPrefix);
			UpdateParameters();
			m_bDataChanged = true;
		}

		/// <summary>
		/// Picks one of three key states for the error icon: RSA key missing, RSA key present but
		/// no version key, or both present (message cleared).
		/// </summary>
		private void UpdateParameters()
		{
			if( mxViewData.GetAttribute("RSA_D") != string.Empty && 
				mxViewData.GetAttribute("RSA_DP") != string.Empty && 
				mxViewData.GetAttribute("RSA_DQ") != string.Empty && 
				mxViewData.GetAttribute("RSA_Exponent") != string.Empty && 
				mxViewData.GetAttribute("RSA_InverseQ") != string.Empty && 
				mxViewData.GetAttribute("RSA_Modulus") != string.Empty && 
				mxViewData.GetAttribute("RSA_P") != string.Empty && 
				mxViewData.GetAttribute("RSA_Q") != string.Empty )
			{
				if(mxViewData.GetAttribute("RC2_Key") == string.Empty)
				{
					m_epMain.SetError(lblError, "Version key has not been generated yet.");
				}
				else
				{
					m_epMain.SetError(lblError, "");
				}
			}
			else
			{
				m_epMain.SetError(lblError, "RSA key has not been generated yet.");
			}
		}

		/// <summary>
		/// Adds a LicenseType child, naming it through its Name attribute with the default text.
		/// </summary>
		private void miNewLicenseType_Click(object sender, System.EventArgs e)
		{
			AddTreeNode("LicenseType", "Name", "New License Type");
		}

		private void miDeleteVersion_Click(object sender, System.EventArgs e)
		{
			DeleteViewNode(mxViewData.GetAttribute("ProductName")+" Version: "+ViewName);
		}

		private void miImportRSAComaDelemited_Click(object sender, System.EventArgs e)
		{
			// Mode 1 selects comma-delimited import; the dialog writes into mxViewData itself, so
			// this view only refreshes the icon and marks itself dirty when the dialog returns OK.
			ImportRSAForm oDlg = new ImportRSAForm(mxViewData, 1); //1 - ComaDelemited
			if(oDlg.ShowDialog() == DialogResult.OK)
			{
				UpdateParameters();
				m_bDataChanged = true;
			}
		}

		/// <summary>
		/// Shared by the description box, the default file name box and both letter combos, so any
		/// of them marks the view dirty outside init mode.
		/// </summary>
		private void txtDefaultFileName_TextChanged(object sender, System.EventArgs e)
		{
			if(!m_bInitMode)
			{
				m_bDataChanged = true;
			}
		}

		/// <summary>
		/// Copies only the unprefixed RSA key as XML text. This menu item is disabled in evaluation
		/// mode.
		/// </summary>
		private void miCopyRSA_Click(object sender, System.EventArgs e)
		{
			Clipboard.SetDataObject(CryptoHelper.RSAToXmlKey(mxViewData, "").OuterXml);
		}

		private void miPasteRSA_Click(object sender, System.EventArgs e)
		{
			IDataObject ClipboardData = Clipboard.GetDataObject(); 
			// Replaces the unprefixed key with whatever string the clipboard holds.
			LoadRSAFromString((string)ClipboardData.GetData(typeof(string)), ""); 
		}

		private void miGenerateRSA_Click(object sender, System.EventArgs e)
		{
			// A new key pair, private part included, replaces the unprefixed RSA attributes.
			RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
			LoadRSAFromString(oRSA.ToXmlString(true), "");
		}

		/// <summary>
		/// Derives a version key from the full unprefixed RSA key and stores it as RC2_Key. Without
		/// a complete key, nothing is generated, but the icon is still refreshed and the view is
		/// still marked dirty.
		/// </summary>
		private void miCreateVersionKey_Click(object sender, System.EventArgs e)
		{
			if( mxViewData.GetAttribute("RSA_D") != string.Empty && 
				mxViewData.GetAttribute("RSA_DP") != string.Empty && 
				mxViewData.GetAttribute("RSA_DQ") != string.Empty && 
				mxViewData.GetAttribute("RSA_Exponent") != string.Empty && 
				mxViewData.GetAttribute("RSA_InverseQ") != string.Empty && 
				mxViewData.GetAttribute("RSA_Modulus") != string.Empty && 
				mxViewData.GetAttribute("RSA_P") != string.Empty && 
				mxViewData.GetAttribute("RSA_Q") != string.Empty )
			{
				RSACryptoServiceProvider oRSA = new RSACryptoServiceProvider();
				oRSA.FromXmlString(CryptoHelper.RSAToXmlKey(mxViewData, "").OuterXml);
				mxViewData.SetAttribute("RC2_Key", CryptoHelper.GenerateCryptoKey(oRSA));
			}
			UpdateParameters();
			m_bDataChanged = true;
		}

		private void miImportOldVersionKey_Click(object sender, System.EventArgs e)
		{
			ImportOldVersionKeyForm oForm = new ImportOldVersionKeyForm();
			if(oForm.ShowDialog() == DialogResult.OK)
			{
				// The entered text is passed through Compose before it is stored, so it takes the
				// same form as a generated RC2_Key.
				mxViewData.SetAttribute("RC2_Key", Compose(oForm.txtKey.Text));
				m_bDataChanged = true;
			}
		}

		internal byte[] VersionHash
		{
			get
			{
				SHA1Managed sha1 = new SHA1Managed();
				XmlElement oProductElem = (XmlElement)mxViewData.ParentNode;
				string sData = string.Format("{0}, Ver. {1}.{2}.{3}.{4} (C) {5}", 
					oProductElem.GetAttribute("Name"),
					mxViewData.GetAttribute("Major"),
					mxViewData.GetAttribute("Minor"),
					mxViewData.GetAttribute("Build"),
					mxViewData.GetAttribute("Revision"),
					oProductElem.GetAttribute("Company"));

				byte[] hash = sha1.ComputeHash(
					System.Text.Encoding.UTF8.GetBytes(sData));

				return hash;
			}
		}

		/// <summary>
		/// Signs the license XML with the XML_ key, then encrypts the signed element with this
		/// version's RC2 service and returns it as Base64. It returns an empty string if encryption
		/// failed.
		/// </summary>
		internal string EncodeLicense(XmlDocument axmlLicenseDoc)
		{
			string sResult = "";

			XmlElement oSign = CryptoHelper.SignLicense(axmlLicenseDoc, mxViewData, "XML_");

			// 1-st Convert XML to the Byte Array
			StringBuilder sb = new StringBuilder();
			StringWriter sw = new StringWriter(sb);
			XmlTextWriter xtw = new XmlTextWriter(sw);
			oSign.WriteTo(xtw);
			// The signed element is serialized to text first, so the encrypted bytes are exactly
			// its UTF-8 form.
			byte[] baToEncode = System.Text.Encoding.UTF8.GetBytes(sb.ToString());

			// 2-nd Encode Byte array
			byte[] baEncoded = EncodeArray(baToEncode);

			// 3-rd Convert Encoded Byte Array to String
			if(baEncoded != null)
			{
				sResult = Convert.ToBase64String(baEncoded);
			}
			return sResult;
		}

		/// <summary>
		/// Returns null, after showing a message, when there is no version key or a cryptographic
		/// error occurs; callers must check for null.
		/// </summary>
		internal byte[] EncodeArray(byte[] abaToEncode)
		{
			byte[] baEncoded = null;
			try
			{
				RC2CryptoServiceProvider oService = GetRC2Service();
				if(oService != null)
				{
					baEncoded = CryptoHelper.EncodeArray(abaToEncode, oService.CreateEncryptor());
				}
				else
				{
					MessageBox.Show("Version Key has not been created!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			catch(CryptographicException ex)
			{
				MessageBox.Show("Exception \n"+ex.Message+"\noccurs during encoding license.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return baEncoded;
		}

		/// <summary>
		/// Like EncodeArray but with caller-supplied parameters and key; returns Base64 text, or an
		/// empty string on a missing service or a cryptographic error.
		/// </summary>
		internal string EncodeString(string asSource, string asCryptoParams, string asCryptoKey)
		{
			try
			{
				RC2CryptoServiceProvider oService = GetRC2Service(asCryptoParams, asCryptoKey);
				if(oService != null)
				{
					byte[] baToEncode = System.Text.Encoding.UTF8.GetBytes(asSource);
					byte[] baEncoded = CryptoHelper.EncodeArray(baToEncode, oService.CreateEncryptor());
					return Convert.ToBase64String(baEncoded);
				}
			}
			catch(CryptographicException ex)
			{
				MessageBox.Show("Exception \n"+ex.Message+"\noccurs during encoding.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return "";
		}

		internal RC2CryptoServiceProvider GetRC2Service(string asCryptoParams, string asCryptoKey)
		{
			return CryptoHelper.GetRC2Service(asCryptoParams, asCryptoKey);
		}

		/// <summary>
		/// Both inputs come from this version: the composed unprefixed RSA key XML and RC2_Key.
		/// Replacing either changes the service that EncodeLicense and DecodeLicense use.
		/// </summary>
		internal RC2CryptoServiceProvider GetRC2Service()
		{
			return GetRC2Service(Compose(CryptoHelper.RSAToXmlKey(mxViewData, "").OuterXml), mxViewData.GetAttribute("RC2_Key"));
		}

		internal XmlDocument DecodeLicense(string asEncodedLicense)
		{
			return DecodeLicense(asEncodedLicense, false);
		}

		/// <summary>
		/// Reverses EncodeLicense: Base64 to bytes, RC2 decryption, UTF-8 text, then XML. On a
		/// cryptographic error it returns an empty document; other errors, such as bad Base64,
		/// propagate.
		/// </summary>
		internal XmlDocument DecodeLicense(string asEncodedLicense, bool abIncludeSignatureInfo)
		{
			XmlDocument xmlResult = new XmlDocument();
			try
			{
				// Decrypt license
				// 1-st Get RC2 service
				RC2CryptoServiceProvider oService = GetRC2Service();
				if(oService != null)
				{
					ICryptoTransform oDecryptor = oService.CreateDecryptor();
					// 2-nd Convert license string to the byte array
					byte[] baEncodedLicense = Convert.FromBase64String(asEncodedLicense);
					// 3-rd Decode license bytearray
					byte[] baDecodedLicense = oDecryptor.TransformFinalBlock(baEncodedLicense, 0, baEncodedLicense.Length);
					// 4-th Convert result byte array into an XML String

					string sXMLLicense = System.Text.Encoding.UTF8.GetString(baDecodedLicense);

					xmlResult.LoadXml(sXMLLicense);

					// Without signature info, the document is reloaded from the first element
					// named Cylarel.License found anywhere in it, which drops the signature
					// wrapper.
					if(!abIncludeSignatureInfo)
					{
						// Select over Cylarel.License node
                        XmlElement oNode = (XmlElement)xmlResult.SelectSingleNode("//Cylarel.License");
						XmlNodeReader oReader = new XmlNodeReader(oNode);
						xmlResult.Load(oReader);
					}
				}
			}
			catch(CryptographicException ex)
			{
				MessageBox.Show("Exception \n"+ex.Message+"\noccurs during decoding license.", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return xmlResult;
		}

		/// <summary>
		/// In evaluation mode only one unlock key is ever made: a stored key is returned as is.
		/// Otherwise the user must confirm, and declining returns the empty value. A full license
		/// generates a new key on every call.
		/// </summary>
		internal string GenerateUnlockKey(RC2CryptoServiceProvider aoRC2Service)
		{
			if(License.IsEvaluation)
			{
				string sResult = License.GetCustomValue("LimitedUnlockKey");
				if(sResult != string.Empty)
				{
					return sResult;
				}
				if(MessageBox.Show("The only one \"Unlock Key\" could be generated during\n" +
					"evaluation period. You should be sure, that you generate it for a product\n" +
					"you'd like to test protection for. Check product's name, company and\n" +
					"version both in the product's AssemblyInfo and in the License Generator\n" +
					"records before generating \"Unlock Key\".\n" +
					"Would you like to proceed?", LicenseGeneratorForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
				{
					sResult = CryptoHelper.GenerateUnlockKey(aoRC2Service, VersionHash);
					License.SetCustomValue("LimitedUnlockKey", sResult);
				}
				return sResult;
			}
			return CryptoHelper.GenerateUnlockKey(aoRC2Service, VersionHash);
		}

		/// <summary>
		/// Shows C# source for an ILicenseKeyProvider implementation, with the composed RSA
		/// parameters, RC2_Key and default file name embedded as string literals; the emitted code
		/// expects the target class to have a license field.
		/// </summary>
		private void miGILKPCSharp_Click(object sender, System.EventArgs e)
		{
			ShowTextForm dlg = new ShowTextForm();
			dlg.Text = "ILicenseKeyProvider in C#";
			dlg.txtText.Text =	"#region ILicenseKeyProvider Members\r\n\r\n"+
				"public string LicenseParameters\r\n"+
				"{\r\n"+
				"\tget\r\n"+
				"\t{\r\n"+
				"\t\treturn \""+Compose(RSAToString())+"\";\r\n\t"+
				"}\r\n"+
				"}\r\n\r\n"+
				"public string LicenseKey\r\n"+
				"{\r\n"+
				"\tget\r\n"+
				"\t{\r\n"+
				"\t\treturn \""+mxViewData.GetAttribute("RC2_Key")+"\";\r\n"+
				"\t}\r\n"+
				"}\r\n\r\n"+
				"public string LicenseFileName\r\n"+
				"{\r\n"+
				"\tget\r\n"+
				"\t{\r\n"+
				"\t\treturn \""+mxViewData.GetAttribute("DefaultFileName")+"\";\r\n"+
				"\t}\r\n"+
				"}\r\n\r\n"+
				"public System.Web.HttpServerUtility HttpServer\r\n"+
				"{\r\n"+
				"\tget\r\n"+
				"\t{\r\n"+
				"\t\tif(license != null)\r\n"+
				"\t\t\treturn license.HttpServer;\r\n\r\n"+
				"\t\treturn null;\r\n"+
				"\t}\r\n"+
				"\tset\r\n"+
				"\t{\r\n"+
				"\t\tif(license != null)\r\n"+
				"\t\t\tlicense.HttpServer = value;\r\n"+
				"\t}\r\n"+
				"}\r\n\r\n"+
			"#endregion";
			dlg.ShowDialog();
		}

		/// <summary>
		/// The VB.NET counterpart of the C# generator, with the same three embedded values and the
		/// same reliance on a license field.
		/// </summary>
		private void miGILKPVBNET_Click(object sender, System.EventArgs e)
		{
			ShowTextForm dlg = new ShowTextForm();
			dlg.Text = "ILicenseKeyProvider in VB.NET";
			dlg.txtText.Text =	"#Region \"ILicenseKeyProvider Members\"\r\n\r\n"+
				"Public ReadOnly Property LicenseParameters() As String Implements Cylarel.Licensing.ILicenseKeyProvider.LicenseParameters\r\n"+
				"\tGet\r\n\t\t"+
				"Return \""+Compose(RSAToString())+"\"\r\n"+
				"\tEnd Get\r\n"+
				"End Property\r\n\r\n"+
				"Public ReadOnly Property LicenseKey() As String Implements Cylarel.Licensing.ILicenseKeyProvider.LicenseKey\r\n"+
				"\tGet\r\n\t\t"+
				"Return \""+mxViewData.GetAttribute("RC2_Key")+"\"\r\n"+
				"\tEnd Get\r\n"+
				"End Property\r\n\r\n"+
				"Public ReadOnly Property LicenseFileName() As String Implements Cylarel.Licensing.ILicenseKeyProvider.LicenseFileName\r\n"+
				"\tGet\r\n\t\t"+
				"Return \""+mxViewData.GetAttribute("DefaultFileName")+"\"\r\n"+
				"\tEnd Get\r\n"+
				"End Property\r\n\r\n"+
				"Public Property HttpServer() As System.Web.HttpServerUtility Implements Cylarel.Licensing.ILicenseKeyProvider.HttpServer\r\n"+
				"\tGet\r\n"+
				"\t\tIf Not license Is Nothing Then\r\n"+
				"\t\t\tReturn license.HttpServer\r\n\r\n"+
				"\t\tElse\r\n"+
				"\t\t\tReturn Nothing\r\n"+
				"\t\tEnd If\r\n"+
				"\tEnd Get\r\n"+
				"\tSet(ByVal Value As System.Web.HttpServerUtility)\r\n"+
				"\t\tIf Not license Is Nothing Then\r\n"+
				"\t\t\tlicense.HttpServer = Value\r\n"+
				"\t\tEnd If\r\n"+
				"\tEnd Set\r\n"+
				"End Property\r\n\r\n"+
			"#End Region";
			dlg.ShowDialog();
		}

		/// <summary>
		/// Reads a license file's raw bytes and shows its decrypted XML, signature included,
		/// indented with tabs.
		/// </summary>
		private void miDecodeLicenseFile_Click(object sender, System.EventArgs e)
		{
			if(ofdLicense.ShowDialog() == DialogResult.OK)
			{
				FileInfo oFileInfo = new FileInfo(ofdLicense.FileName);
				byte[] baData = new byte[oFileInfo.Length];
				FileStream oStream = oFileInfo.OpenRead();
				oStream.Read(baData, 0, (int)oFileInfo.Length);
				oStream.Close();
				
				// The bytes are Base64-encoded only because DecodeLicense takes a Base64 string.
				string sLicense = Convert.ToBase64String(baData, 0, (int)oFileInfo.Length);

				XmlDocument xmlDoc = DecodeLicense(sLicense, true);

				StringBuilder sb = new StringBuilder();
				StringWriter sw = new StringWriter(sb);
				XmlTextWriter xtw = new XmlTextWriter(sw);
				xtw.Formatting = Formatting.Indented;
				xtw.Indentation = 1;
				xtw.IndentChar = '\t';
				xmlDoc.Save(xtw);
				xtw.Close();
				ShowTextForm dlg = new ShowTextForm();
				dlg.Text = "Decoded License";
				dlg.txtText.Text = sb.ToString();
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// When a paste is pending, copies the clipboard element's Description and its Format and
		/// CustomValue children into the new node. ImportNode is needed because they belong to
		/// another document. The new node keeps its default name.
		/// </summary>
		protected override void PreprocessNewNode(XmlElement axNewNode)
		{
			if(axNewNode != null && m_xClipboardNode != null)
			{
				axNewNode.SetAttribute("Description", m_xClipboardNode.GetAttribute("Description"));
				XmlNodeList oFormats = m_xClipboardNode.SelectNodes("Format");
				foreach(XmlElement oElem in oFormats)
				{
					axNewNode.AppendChild(axNewNode.OwnerDocument.ImportNode(oElem, true));
				}
				XmlNodeList oValues = m_xClipboardNode.SelectNodes("CustomValue");
				foreach(XmlElement oElem in oValues)
				{
					axNewNode.AppendChild(axNewNode.OwnerDocument.ImportNode(oElem, true));
				}
			}
		}

		/// <summary>
		/// Pastes a LicenseType from clipboard XML; parse errors and other failures are silently
		/// ignored.
		/// </summary>
		private void miPasteLicenseType_Click(object sender, System.EventArgs e)
		{
			IDataObject ClipboardData = Clipboard.GetDataObject(); 
			try
			{
				string sClipboardContents = (string)ClipboardData.GetData(typeof(string));
				XmlDocument xmlData = new XmlDocument();
				xmlData.LoadXml(sClipboardContents);
				if(xmlData.DocumentElement.LocalName=="LicenseType")
				{
					// Must be set before AddTreeNode so that PreprocessNewNode sees the clipboard
					// element when the node is created.
					m_xClipboardNode = xmlData.DocumentElement;
					AddTreeNode("LicenseType", "Name", "New License Type");
					XmlTreeView oTreeView = (XmlTreeView)moTreeNode.TreeView;
					oTreeView.FireRefresh(moTreeNode, true, true, true);
					// Selects the last child, on the assumption that the refreshed tree lists the
					// pasted node last.
					oTreeView.SelectNode(moTreeNode.Nodes[moTreeNode.Nodes.Count-1]);
				}
			}
			catch (Exception)
			{
			}

		}

		/// <summary>
		/// Looks up the registry entry for this version's RC2_Key and, if one is found, deletes its
		/// whole subtree from the activation key.
		/// </summary>
		private void miClearRegistry_Click(object sender, System.EventArgs e)
		{
			Microsoft.Win32.RegistryKey oActKey = null;
			Microsoft.Win32.RegistryKey oConfigKey = CryptoHelper.CheckLicenseInRegistry(mxViewData.GetAttribute("RC2_Key"), out oActKey);
			if(oConfigKey != null)
			{
				// Takes the last path segment of the found key; for a key named A\B\C this gives
				// C, which is deleted under oActKey.
				string sName = oConfigKey.Name.Substring(oConfigKey.Name.LastIndexOf("\\")+1);
				oActKey.DeleteSubKeyTree(sName);
			}
		}
	}
}
