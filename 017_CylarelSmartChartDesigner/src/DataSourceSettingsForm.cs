/*
 * Edits where a chart gets its data in a modal dialog: internal XML, external XML read through
 * user XPath expressions, or a database query. The DataSourceDescription setter loads a
 * description into the controls. Picking a type in cbDataSourceType shows the matching panel,
 * resizes the form and calls SetupDataPanels, which reads the file or runs the query to fill
 * counts and column lists. The getter writes the control values back into that same description
 * object. ReloadData reports whether the user edited the connection text after the setter ran.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data.Common;
using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.SmartChartDesigner.Data;
using ChartUtility=Cylarel.Chart.ChartUtilities;

namespace Cylarel.SmartChartDesigner
{
    /// <summary>
    /// Dialog form; a caller is expected to assign DataSourceDescription before showing it and to
    /// read DataSourceDescription and ReloadData after it closes.
    /// </summary>
    public class DataSourceSettingsForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the object passed to the setter; the getter mutates and returns this same
        /// instance, so the setter must run before the getter or any Setup method.
        /// </summary>
        private DataSourceDescription m_DataSourceDescription = null;
        /// <summary>
        /// Set once the user changes the connection text outside init mode; nothing in this class
        /// resets it to false.
        /// </summary>
        private bool m_bReloadData = false;
        public DataSourceSettingsForm()
        {
            InitializeComponent();

            // Binding the enum list leaves a first item selected, so SelectedIndex is reset to -1
            // afterwards; with nothing selected, SelectedIndexChanged fires when the setter
            // assigns a type.
            this.cbDataSourceType.DisplayMember = "DisplayText";
            this.cbDataSourceType.ValueMember = "Value";
            this.cbDataSourceType.DataSource = ChartUtility.ConvertEnumForBinding(typeof(ChartDataSourceType), Cylarel.SmartChartDesigner.Resources.Messages.ResourceManager);
            this.cbDataSourceType.SelectedIndex = -1;

            // Database types are added as raw enum values, so SelectedItem can be cast straight
            // back to DatabaseType elsewhere.
            this.cbDatabaseType.Items.Add(DatabaseType.Access);
            this.cbDatabaseType.Items.Add(DatabaseType.MSSQL);

            this.cbDataOrientation.DataSource = ChartUtility.ConvertEnumForBinding(typeof(DataOrientation), Cylarel.SmartChartDesigner.Resources.Messages.ResourceManager);
            this.cbDataOrientation.DisplayMember = "DisplayText";
            this.cbDataOrientation.ValueMember = "Value";
            // CategoryInColumn is only the starting choice; SetupDataTablePanel replaces it with
            // the description's orientation.
            this.cbDataOrientation.SelectedValue = DataOrientation.CategoryInColumn;
        }


        public DataSourceDescription DataSourceDescription
        {
            get 
            {
                // The cast needs a selected type; this holds once the setter has assigned one.
                this.m_DataSourceDescription.ChartDataSourceType = (ChartDataSourceType)this.cbDataSourceType.SelectedValue;

                this.m_DataSourceDescription.DataSourceConnection = this.txtDataSourceConnection.Text;
                this.m_DataSourceDescription.CategoryCount = (int)this.nudCategories.Value;
                this.m_DataSourceDescription.SeriesCount = (int)this.nudSeries.Value;
                // Only fields belonging to the chosen source type are copied; fields of the other
                // types keep whatever the description already held.
                if (this.m_DataSourceDescription.ChartDataSourceType == ChartDataSourceType.ExternalXml)
                {
                    this.m_DataSourceDescription.CategoryXPath = this.txtCategoryXPath.Text;
                    this.m_DataSourceDescription.SeriesXPath = this.txtSeriesXPath.Text;
                    this.m_DataSourceDescription.ValueXPath = this.txtValueXPath.Text;
                }
                else if (this.m_DataSourceDescription.ChartDataSourceType == ChartDataSourceType.DataTable)
                {
                    // With no database type chosen, none of the query settings are copied, so the
                    // description keeps its earlier database values.
                    if (this.cbDatabaseType.SelectedItem != null)
                    {
                        this.m_DataSourceDescription.DatabaseType = (DatabaseType)this.cbDatabaseType.SelectedItem;
                        this.m_DataSourceDescription.Query = this.txtQuery.Text;
                        this.m_DataSourceDescription.DataOrientation = (DataOrientation)this.cbDataOrientation.SelectedValue;
                        // A cleared label combo (see cmdClearLabelColumn_Click) yields a null
                        // SelectedItem, so DimensionColumnName becomes null.
                        this.m_DataSourceDescription.DimensionColumnName = (string)this.cbDimensionLabelColumn.SelectedItem;
                        this.m_DataSourceDescription.LabelFormat = this.txtLabelFormat.Text;
                        // A new array is sized to the checked count and filled in list order; e.g.
                        // three of five columns checked gives a three-element array.
                        this.m_DataSourceDescription.ChartColumns = new string[this.clbChartColumns.CheckedItems.Count];
                        for (int index = 0; index < this.clbChartColumns.CheckedItems.Count; index++)
                        {
                            this.m_DataSourceDescription.ChartColumns[index] = (string) this.clbChartColumns.CheckedItems[index];
                        }
                    }
                }
                return this.m_DataSourceDescription;
            }
            set 
            { 
                this.m_DataSourceDescription = value;
                // Init mode stops txtDataSourceConnection_TextChanged from flagging a reload while
                // the stored connection is pushed into the text box.
                this.m_bInitMode = true;
                if (this.m_DataSourceDescription.DataSourceConnection != null)
                {
                    this.txtDataSourceConnection.Text = this.m_DataSourceDescription.DataSourceConnection;
                }

                // Assigning the type fires SelectedIndexChanged, which shows the panel and loads
                // data through SetupDataPanels. Because of that, the connection text must already
                // be in place before this line.
                this.cbDataSourceType.SelectedValue = this.m_DataSourceDescription.ChartDataSourceType;
                this.m_bInitMode = false;
            }
        }

        void cbDataSourceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The -1 guard skips the event raised while the list is unselected, such as during
            // construction.
            if (this.cbDataSourceType.SelectedIndex > -1)
            {
                // setup data panel visibility
                this.lblDataBaseType.Visible = (ChartDataSourceType)this.cbDataSourceType.SelectedValue == ChartDataSourceType.DataTable;
                this.cbDatabaseType.Visible = (ChartDataSourceType)this.cbDataSourceType.SelectedValue == ChartDataSourceType.DataTable;

                // All three panels are hidden first so that at most one is visible after the
                // switch.
                this.pnlInternalXML.Visible = false;
                this.pnlExternalXml.Visible = false;
                this.pnlDataBase.Visible = false;
                
                // setup position and visibility of data panels
                Panel panelToShow = null;
                switch ((ChartDataSourceType)this.cbDataSourceType.SelectedValue)
                {
                    case ChartDataSourceType.InternalXml:
						panelToShow = this.pnlInternalXML;
                        break;
					case ChartDataSourceType.ExternalXml:
						panelToShow = this.pnlExternalXml;
                        break;
					case ChartDataSourceType.DataTable:
						panelToShow = this.pnlDataBase;
                        break;
                }
                // Height is the common panel plus the button panel plus the chosen panel; e.g. 120
                // + 40 + 200 gives a client area 360 high, and with no panel only 160. Width is
                // kept.
                this.ClientSize = new System.Drawing.Size(ClientSize.Width, this.pnlCommon.Height + this.pnlButtons.Height + (panelToShow != null ? panelToShow.Height : 0));

                // setup visibility of a selected data panel
                if (panelToShow != null)
                {
                    panelToShow.Visible = true;
                }

                this.SetupDataPanels();
            }
        }

        private void cmdSelectFile_Click(object sender, EventArgs e)
        {
            // XML types browse for a file; the database type opens ConnectionForm instead.
            ChartDataSourceType dataSourceType = (ChartDataSourceType)this.cbDataSourceType.SelectedValue;
			switch (dataSourceType)
            {
				// select data file
				case ChartDataSourceType.InternalXml:
				case ChartDataSourceType.ExternalXml:
                    if (this.m_ofdSelectFile.ShowDialog() == DialogResult.OK)
                    {
                        // Setting the path fires txtDataSourceConnection_TextChanged, which marks
                        // the data for reload; the panel is then refilled from the new file.
                        this.txtDataSourceConnection.Text = m_ofdSelectFile.FileName;
                        this.SetupDataPanels();
                    }
                    break;
                case ChartDataSourceType.DataTable:
                    // setup connection
                    ConnectionForm cf = new ConnectionForm((DatabaseType)this.cbDatabaseType.SelectedItem, this.txtDataSourceConnection.Text);
                    if (cf.ShowDialog() == DialogResult.OK)
                    {
                        // The database type and connection string come back from the dialog, but
                        // the query is not re-run here; cmdRunQuery refreshes the column lists.
                        this.cbDatabaseType.SelectedItem = cf.DatabaseType;
                        this.txtDataSourceConnection.Text = cf.ConnectionString;
                    }
                    break;
            }
        }

        private void pnlButtons_Resize(object sender, EventArgs e)
        {
            // Centers the two buttons with an 8-pixel gap; e.g. a width of 300 puts OK's right
            // edge at 146 and Cancel's left edge at 154.
            this.cmdOK.Left = this.pnlButtons.Width/2 - this.cmdOK.Width - 4;
            this.cmdCancel.Left = this.pnlButtons.Width/2 + 4;
        }
        #region data source setup routines
        /// <summary>
        /// Sends control to the setup routine for the selected source type; a type outside the
        /// three cases does nothing.
        /// </summary>
        private void SetupDataPanels()
        {
            switch ((ChartDataSourceType)this.cbDataSourceType.SelectedValue)
            {
                case ChartDataSourceType.InternalXml:
                    this.SetupInternalXmlPanel();
                    break;
                case ChartDataSourceType.ExternalXml:
                    this.SetupExternalXmlPanel();
                    break;
                case ChartDataSourceType.DataTable:
					this.SetupDataTablePanel();
                    break;
            }

        }
        /// <summary>
        /// Loads the file named in the connection box, asking Yes/No after each failure: Yes
        /// retries the same path, No ends the loop. A fresh XmlDocument is created on each attempt,
        /// and the document from the last attempt is returned.
        /// </summary>
        private XmlDocument LoadXMLData()
        {
            XmlDocument xmlChartData = null;
            bool bRepeat = true;
            while (bRepeat)
            {
                try
                {
                    xmlChartData = new XmlDocument();
                    xmlChartData.Load(this.txtDataSourceConnection.Text);
                    bRepeat = false;
                }
                catch (Exception ex)
                {
                    string sMessage = string.Format(Cylarel.SmartChartDesigner.Resources.Messages.ErrorLoadDataFile, this.txtDataSourceConnection.Text, ex.Message);
                    if (MessageBox.Show(sMessage, Cylarel.SmartChartDesigner.Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        bRepeat = false;
                    }
                }
            }
            return xmlChartData;
        }
        /// <summary>
        /// If the file exists, category and series counts come from the XML; otherwise the counts
        /// stored in the description are restored.
        /// </summary>
        private void SetupInternalXmlPanel()
        {
            if (!string.IsNullOrEmpty(this.txtDataSourceConnection.Text) && File.Exists(this.txtDataSourceConnection.Text))
            {
                this.m_xmlChartData = this.LoadXMLData();
                if (this.m_xmlChartData != null)
                {
                    // The absolute paths //Categories/Category and //SeriesList/Series match nodes
                    // anywhere in the document.
                    XmlNodeList xnlCategoryList = this.m_xmlChartData.SelectNodes("//Categories/Category");
                    // Math.Max keeps the value at or above 1, the minimum set on both
                    // NumericUpDown controls; e.g. zero Category nodes shows 1.
                    this.nudCategories.Value = Math.Max(1, xnlCategoryList.Count);
                    XmlNodeList xmlSeriesList = this.m_xmlChartData.SelectNodes("//SeriesList/Series");
                    this.nudSeries.Value = Math.Max(1, xmlSeriesList.Count);
                }
            }
            else if (this.m_DataSourceDescription != null)
            {
                this.nudCategories.Value = this.m_DataSourceDescription.CategoryCount;
                this.nudSeries.Value = this.m_DataSourceDescription.SeriesCount;
            }
            this.nudCategories.Enabled = true;
            this.nudSeries.Enabled = true;
        }

        /// <summary>
        /// Evaluates the XPath relative to the root element. Any exception, such as a half-typed
        /// expression, returns null instead, so the TextChanged handlers can call it on every
        /// keystroke.
        /// </summary>
        private XmlNodeList TrySelectNodes(XmlDocument axmlDocument, string asXPath)
        {
            XmlNodeList ns;
            try
            {
                ns = axmlDocument.DocumentElement.SelectNodes(asXPath);
            }
            catch
            {
                ns = null;
            }
            return ns;
        }
        private void SetupExternalXmlPanel()
        {
            // The document must be loaded before the XPath boxes are filled, because each
            // assignment fires a TextChanged handler that counts nodes in m_xmlChartData.
            if (!string.IsNullOrEmpty(this.txtDataSourceConnection.Text) && File.Exists(this.txtDataSourceConnection.Text))
            {
                this.m_xmlChartData = this.LoadXMLData();
                this.txtCategoryXPath.Text = this.m_DataSourceDescription.CategoryXPath;
                this.txtSeriesXPath.Text = this.m_DataSourceDescription.SeriesXPath;
                this.txtValueXPath.Text = this.m_DataSourceDescription.ValueXPath;
            }
			// For external XML the counts come from the XPath matches, so the user cannot edit
			// them.
			this.nudCategories.Enabled = false;
			this.nudSeries.Enabled = false;
        }
        private void SetupDataTablePanel()
        {
            // The query is run right after the type and text are restored, because the dimension
            // column and chart column selections below need the schema columns as list items.
            this.cbDatabaseType.SelectedItem = m_DataSourceDescription.DatabaseType;
            this.txtQuery.Text = this.m_DataSourceDescription.Query;
            cmdRunQuery_Click(this.cmdRunQuery, null);
            this.cbDataOrientation.SelectedValue = m_DataSourceDescription.DataOrientation;
            // If the stored column name is not among the schema columns, the combo keeps whatever
            // it showed before.
            this.cbDimensionLabelColumn.SelectedItem = m_DataSourceDescription.DimensionColumnName;
            this.txtLabelFormat.Text = m_DataSourceDescription.LabelFormat;
            // ClearSelected removes only highlighting, not check marks; the loop below unchecks
            // each item and re-checks it when its name matches a stored column exactly.
            this.clbChartColumns.ClearSelected();
            if (this.m_DataSourceDescription.ChartColumns != null)
            {
                for (int i = 0; i < this.clbChartColumns.Items.Count; i++)
                {
                    this.clbChartColumns.SetItemChecked(i, false);
                    for (int y = 0; y < m_DataSourceDescription.ChartColumns.Length; y++)
                    {
                        if ((string)this.clbChartColumns.Items[i] == m_DataSourceDescription.ChartColumns[y])
                        {
                            this.clbChartColumns.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }
            this.nudCategories.Enabled = false;
            this.nudSeries.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Recounts categories and series from the current XPath boxes. An empty box leaves its
        /// count unchanged, and an invalid or matchless expression sets it to 1; e.g. a series
        /// XPath that matches 4 nodes sets nudSeries to 4.
        /// </summary>
        private void SetupDimensionCountInExternalXml()
        {
            if (this.m_xmlChartData != null)
            {
                if (!string.IsNullOrEmpty(this.txtCategoryXPath.Text))
                {
                    XmlNodeList nl = this.TrySelectNodes(this.m_xmlChartData, this.txtCategoryXPath.Text);
                    if (nl != null && nl.Count > 0)
                        this.nudCategories.Value = nl.Count;
                    else
                        this.nudCategories.Value = 1;
                }
                if (!string.IsNullOrEmpty(this.txtSeriesXPath.Text))
                {
                    XmlNodeList nl = this.TrySelectNodes(m_xmlChartData, this.txtSeriesXPath.Text);
                    if (nl != null && nl.Count > 0)
                        this.nudSeries.Value = nl.Count;
                    else
                        this.nudSeries.Value = 1;
                }
            } 
        }

        private void txtCategoryXPath_TextChanged(object sender, EventArgs e)
        {
            this.SetupDimensionCountInExternalXml();
        }

        private void txtSeriesXPath_TextChanged(object sender, EventArgs e)
        {
            this.SetupDimensionCountInExternalXml();
        }

        /// <summary>
        /// Reads only the query's column schema, not its rows, and lists the column names. It is
        /// also called directly from SetupDataTablePanel with a null EventArgs, so it must not rely
        /// on its arguments.
        /// </summary>
        private void cmdRunQuery_Click(object sender, EventArgs e)
        {
            if (this.cbDatabaseType.SelectedItem != null && !string.IsNullOrEmpty(this.txtQuery.Text))
            {
                DatabaseType dtDatabaseType = (DatabaseType)this.cbDatabaseType.SelectedItem;
                DataTable tableSchema = new DataTable();
                DbConnection connection = null;
                try
                {
                    // Connection constructors reject a malformed connection string with
                    // ArgumentException; that case shows the message and skips the rest.
                    switch (dtDatabaseType)
                    {
                        case DatabaseType.Access:
                            connection = new OleDbConnection(this.txtDataSourceConnection.Text);
                            break;
                        case DatabaseType.MSSQL:
                            connection = new SqlConnection(this.txtDataSourceConnection.Text);
                            break;
                    }
                }
                catch (ArgumentException ex)
                {
                    MessageBox.Show(ex.Message, Cylarel.SmartChartDesigner.Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    connection = null;
                }
                if (connection != null)
                {
                    DbCommand command = null;
                    // The command and adapter use the same provider as the connection, so the
                    // casts below match the object built above.
                    switch (dtDatabaseType)
                    {
                        case DatabaseType.Access:
                            command = new OleDbCommand(this.txtQuery.Text, (OleDbConnection)connection);
                            break;
                        case DatabaseType.MSSQL:
                            command = new SqlCommand(this.txtQuery.Text, (SqlConnection)connection);
                            break;
                    }
                    if (command != null)
                    {
                        DbDataAdapter adapter = null;
                        switch (dtDatabaseType)
                        {
                            case DatabaseType.Access:
                                adapter = new OleDbDataAdapter((OleDbCommand)command);
                                break;
                            case DatabaseType.MSSQL:
                                adapter = new SqlDataAdapter((SqlCommand)command);
                                break;
                        }
                        if (adapter != null)
                        {
                            bool fReRun = true;
                            // Yes retries with the same query and connection; No gives up and
                            // leaves tableSchema without columns.
                            while (fReRun)
                            {
                                try
                                {
                                    if (command.Connection.State != ConnectionState.Closed)
                                        command.Connection.Close();
                                    // get table schema
                                    adapter.FillSchema(tableSchema, SchemaType.Source);
                                    fReRun = false;
                                }
                                catch(Exception ex)
                                {
                                    string sMessage = string.Format(Cylarel.SmartChartDesigner.Resources.Messages.DbCommandExecutionException, ex.Message, this.txtQuery.Text);
                                    if (MessageBox.Show(sMessage, Cylarel.SmartChartDesigner.Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                    {
                                        fReRun = false;
                                    }
                                }
                            }
                            // Both lists are rebuilt only when schema columns came back, so a
                            // failed or column-less query keeps the previous items.
                            if (tableSchema.Columns.Count > 0)
                            {
                                this.cbDimensionLabelColumn.Items.Clear();
                                this.clbChartColumns.Items.Clear();
                                foreach (DataColumn col in tableSchema.Columns)
                                {
                                    this.cbDimensionLabelColumn.Items.Add(col.ColumnName);
                                    this.clbChartColumns.Items.Add(col.ColumnName);
                                }
                            }
                        }
                    }
                }
            }
        }

        private void cmdClearLabelColumn_Click(object sender, EventArgs e)
        {
            // Clearing the selection makes the getter store a null dimension column.
            this.cbDimensionLabelColumn.SelectedIndex = -1;
            this.cbDimensionLabelColumn.SelectedItem = null;
        }
        
        /// <summary>
        /// Flags a reload only for edits made outside the setter, whether typed by the user or set
        /// by the file or connection dialogs.
        /// </summary>
        private void txtDataSourceConnection_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bInitMode)
            {
                this.m_bReloadData = true;
            }
        }

        /// <summary>
        /// True only inside the DataSourceDescription setter.
        /// </summary>
        private bool m_bInitMode = false;
        /// <summary>
        /// Last loaded XML document, shared by the XML setup routines and the XPath counters; it
        /// stays null until a file that exists is loaded.
        /// </summary>
        private XmlDocument m_xmlChartData;

        /// <summary>
        /// Read-only; true once the connection text has changed since the setter ran.
        /// </summary>
        public bool ReloadData
        {
            get { return this.m_bReloadData; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, applies localized layout from resources, sets both count controls
        /// to the range 1 to 1000, and wires the event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceSettingsForm));
			this.pnlCommon = new System.Windows.Forms.Panel();
			this.cbDatabaseType = new System.Windows.Forms.ComboBox();
			this.lblDataBaseType = new System.Windows.Forms.Label();
			this.nudSeries = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nudCategories = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.cmdSelectFile = new System.Windows.Forms.Button();
			this.txtDataSourceConnection = new System.Windows.Forms.TextBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.cbDataSourceType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.m_ofdSelectFile = new System.Windows.Forms.OpenFileDialog();
			this.pnlInternalXML = new System.Windows.Forms.Panel();
			this.pnlExternalXml = new System.Windows.Forms.Panel();
			this.txtValueXPath = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtSeriesXPath = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtCategoryXPath = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.pnlDataBase = new System.Windows.Forms.Panel();
			this.txtLabelFormat = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.clbChartColumns = new System.Windows.Forms.CheckedListBox();
			this.cmdClearLabelColumn = new System.Windows.Forms.Button();
			this.cbDimensionLabelColumn = new System.Windows.Forms.ComboBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbDataOrientation = new System.Windows.Forms.ComboBox();
			this.cmdRunQuery = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.txtQuery = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.pnlCommon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeries)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCategories)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.pnlExternalXml.SuspendLayout();
			this.pnlDataBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlCommon
			// 
			this.pnlCommon.Controls.Add(this.cbDatabaseType);
			this.pnlCommon.Controls.Add(this.lblDataBaseType);
			this.pnlCommon.Controls.Add(this.nudSeries);
			this.pnlCommon.Controls.Add(this.label3);
			this.pnlCommon.Controls.Add(this.nudCategories);
			this.pnlCommon.Controls.Add(this.label2);
			this.pnlCommon.Controls.Add(this.cmdSelectFile);
			this.pnlCommon.Controls.Add(this.txtDataSourceConnection);
			this.pnlCommon.Controls.Add(this.lblLocation);
			this.pnlCommon.Controls.Add(this.cbDataSourceType);
			this.pnlCommon.Controls.Add(this.label1);
			resources.ApplyResources(this.pnlCommon, "pnlCommon");
			this.pnlCommon.Name = "pnlCommon";
			// 
			// cbDatabaseType
			// 
			this.cbDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDatabaseType.FormattingEnabled = true;
			resources.ApplyResources(this.cbDatabaseType, "cbDatabaseType");
			this.cbDatabaseType.Name = "cbDatabaseType";
			// 
			// lblDataBaseType
			// 
			resources.ApplyResources(this.lblDataBaseType, "lblDataBaseType");
			this.lblDataBaseType.Name = "lblDataBaseType";
			// 
			// nudSeries
			// 
			resources.ApplyResources(this.nudSeries, "nudSeries");
			this.nudSeries.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudSeries.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudSeries.Name = "nudSeries";
			this.nudSeries.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// nudCategories
			// 
			resources.ApplyResources(this.nudCategories, "nudCategories");
			this.nudCategories.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.nudCategories.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudCategories.Name = "nudCategories";
			this.nudCategories.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// cmdSelectFile
			// 
			resources.ApplyResources(this.cmdSelectFile, "cmdSelectFile");
			this.cmdSelectFile.Name = "cmdSelectFile";
			this.cmdSelectFile.UseVisualStyleBackColor = true;
			this.cmdSelectFile.Click += new System.EventHandler(this.cmdSelectFile_Click);
			// 
			// txtDataSourceConnection
			// 
			resources.ApplyResources(this.txtDataSourceConnection, "txtDataSourceConnection");
			this.txtDataSourceConnection.Name = "txtDataSourceConnection";
			this.txtDataSourceConnection.TextChanged += new System.EventHandler(this.txtDataSourceConnection_TextChanged);
			// 
			// lblLocation
			// 
			resources.ApplyResources(this.lblLocation, "lblLocation");
			this.lblLocation.Name = "lblLocation";
			// 
			// cbDataSourceType
			// 
			this.cbDataSourceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataSourceType.FormattingEnabled = true;
			resources.ApplyResources(this.cbDataSourceType, "cbDataSourceType");
			this.cbDataSourceType.Name = "cbDataSourceType";
			this.cbDataSourceType.SelectedIndexChanged += new System.EventHandler(this.cbDataSourceType_SelectedIndexChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			// 
			// m_ofdSelectFile
			// 
			this.m_ofdSelectFile.CheckFileExists = false;
			resources.ApplyResources(this.m_ofdSelectFile, "m_ofdSelectFile");
			// 
			// pnlInternalXML
			// 
			resources.ApplyResources(this.pnlInternalXML, "pnlInternalXML");
			this.pnlInternalXML.Name = "pnlInternalXML";
			// 
			// pnlExternalXml
			// 
			this.pnlExternalXml.Controls.Add(this.txtValueXPath);
			this.pnlExternalXml.Controls.Add(this.label6);
			this.pnlExternalXml.Controls.Add(this.txtSeriesXPath);
			this.pnlExternalXml.Controls.Add(this.label5);
			this.pnlExternalXml.Controls.Add(this.txtCategoryXPath);
			this.pnlExternalXml.Controls.Add(this.label4);
			resources.ApplyResources(this.pnlExternalXml, "pnlExternalXml");
			this.pnlExternalXml.Name = "pnlExternalXml";
			// 
			// txtValueXPath
			// 
			resources.ApplyResources(this.txtValueXPath, "txtValueXPath");
			this.txtValueXPath.Name = "txtValueXPath";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// txtSeriesXPath
			// 
			resources.ApplyResources(this.txtSeriesXPath, "txtSeriesXPath");
			this.txtSeriesXPath.Name = "txtSeriesXPath";
			this.txtSeriesXPath.TextChanged += new System.EventHandler(this.txtSeriesXPath_TextChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// txtCategoryXPath
			// 
			resources.ApplyResources(this.txtCategoryXPath, "txtCategoryXPath");
			this.txtCategoryXPath.Name = "txtCategoryXPath";
			this.txtCategoryXPath.TextChanged += new System.EventHandler(this.txtCategoryXPath_TextChanged);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// pnlDataBase
			// 
			this.pnlDataBase.Controls.Add(this.txtLabelFormat);
			this.pnlDataBase.Controls.Add(this.label11);
			this.pnlDataBase.Controls.Add(this.label10);
			this.pnlDataBase.Controls.Add(this.clbChartColumns);
			this.pnlDataBase.Controls.Add(this.cmdClearLabelColumn);
			this.pnlDataBase.Controls.Add(this.cbDimensionLabelColumn);
			this.pnlDataBase.Controls.Add(this.label9);
			this.pnlDataBase.Controls.Add(this.cbDataOrientation);
			this.pnlDataBase.Controls.Add(this.cmdRunQuery);
			this.pnlDataBase.Controls.Add(this.label8);
			this.pnlDataBase.Controls.Add(this.txtQuery);
			this.pnlDataBase.Controls.Add(this.label7);
			resources.ApplyResources(this.pnlDataBase, "pnlDataBase");
			this.pnlDataBase.Name = "pnlDataBase";
			// 
			// txtLabelFormat
			// 
			resources.ApplyResources(this.txtLabelFormat, "txtLabelFormat");
			this.txtLabelFormat.Name = "txtLabelFormat";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// clbChartColumns
			// 
			resources.ApplyResources(this.clbChartColumns, "clbChartColumns");
			this.clbChartColumns.FormattingEnabled = true;
			this.clbChartColumns.Name = "clbChartColumns";
			// 
			// cmdClearLabelColumn
			// 
			this.cmdClearLabelColumn.Image = global::Cylarel.SmartChartDesigner.Properties.Resources.ClearCondition;
			resources.ApplyResources(this.cmdClearLabelColumn, "cmdClearLabelColumn");
			this.cmdClearLabelColumn.Name = "cmdClearLabelColumn";
			this.cmdClearLabelColumn.UseVisualStyleBackColor = true;
			this.cmdClearLabelColumn.Click += new System.EventHandler(this.cmdClearLabelColumn_Click);
			// 
			// cbDimensionLabelColumn
			// 
			this.cbDimensionLabelColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDimensionLabelColumn.FormattingEnabled = true;
			resources.ApplyResources(this.cbDimensionLabelColumn, "cbDimensionLabelColumn");
			this.cbDimensionLabelColumn.Name = "cbDimensionLabelColumn";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// cbDataOrientation
			// 
			this.cbDataOrientation.FormattingEnabled = true;
			resources.ApplyResources(this.cbDataOrientation, "cbDataOrientation");
			this.cbDataOrientation.Name = "cbDataOrientation";
			// 
			// cmdRunQuery
			// 
			resources.ApplyResources(this.cmdRunQuery, "cmdRunQuery");
			this.cmdRunQuery.Name = "cmdRunQuery";
			this.cmdRunQuery.UseVisualStyleBackColor = true;
			this.cmdRunQuery.Click += new System.EventHandler(this.cmdRunQuery_Click);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// txtQuery
			// 
			resources.ApplyResources(this.txtQuery, "txtQuery");
			this.txtQuery.Name = "txtQuery";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// DataSourceSettingsForm
			// 
			this.AcceptButton = this.cmdOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.Controls.Add(this.pnlDataBase);
			this.Controls.Add(this.pnlExternalXml);
			this.Controls.Add(this.pnlInternalXML);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlCommon);
			this.Name = "DataSourceSettingsForm";
			this.ShowInTaskbar = false;
			this.pnlCommon.ResumeLayout(false);
			this.pnlCommon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSeries)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudCategories)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.pnlExternalXml.ResumeLayout(false);
			this.pnlExternalXml.PerformLayout();
			this.pnlDataBase.ResumeLayout(false);
			this.pnlDataBase.PerformLayout();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Controls created in InitializeComponent; the panels pnlInternalXML, pnlExternalXml and
		/// pnlDataBase are the ones that SelectedIndexChanged switches between.
		/// </summary>
		private System.Windows.Forms.Panel pnlCommon;
		private System.Windows.Forms.Button cmdSelectFile;
		private System.Windows.Forms.TextBox txtDataSourceConnection;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.ComboBox cbDataSourceType;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.OpenFileDialog m_ofdSelectFile;
		private System.Windows.Forms.Panel pnlInternalXML;
		private System.Windows.Forms.NumericUpDown nudSeries;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nudCategories;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel pnlExternalXml;
		private System.Windows.Forms.TextBox txtCategoryXPath;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtSeriesXPath;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtValueXPath;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Panel pnlDataBase;
		private System.Windows.Forms.Label lblDataBaseType;
		private System.Windows.Forms.ComboBox cbDatabaseType;
		private System.Windows.Forms.ComboBox cbDataOrientation;
		private System.Windows.Forms.Button cmdRunQuery;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtQuery;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbDimensionLabelColumn;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button cmdClearLabelColumn;
		private System.Windows.Forms.CheckedListBox clbChartColumns;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtLabelFormat;
		private System.Windows.Forms.Label label11;
    }
}
