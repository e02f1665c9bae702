/*
 * Shows one chart's data in an editable grid and keeps the grid, the chart control and the data
 * source in step. The description picks the source: an XML file with a fixed Chart/Layout/Data
 * shape, an XML file read through configurable XPath expressions, or a query run against Access or
 * SQL Server. PrepareChartData sends each case to its loader. Every loader refills the one shared
 * DataTable, binds it to the grid, builds a chart data source through ChartHelper and loads it
 * into the chart at Index. Grid edits come back through ChartData_ColumnChanged, which writes XML
 * values into the in-memory document, reloads and redraws the chart, and notifies the main form.
 * The document stays in memory between calls, so SaveChartData can write those edits back to disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.Chart.Licensing;
using License = Cylarel.Chart.Licensing.License;
using ChartHelper = Cylarel.Chart.Regions.ChartHelper;

namespace Cylarel.SmartChartDesigner
{
    using ChartControl = Cylarel.Chart.WinForms.ChartControl;

    /// <summary>
    /// Data source settings user control
    /// </summary>
    public class DataSourceTab : System.Windows.Forms.UserControl
    {
        #region GUI declarations

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDataSource;
        private System.Windows.Forms.Button cmdChange;
        private System.Windows.Forms.DataGridView m_dgvChartData;
        private System.Windows.Forms.SaveFileDialog m_sfdSaveChartData;
        #endregion

        #region Declarations and Properties

        /// <summary>
        /// Shared by every instance of this control; it is set from outside. Each notification
        /// checks it for null first, so while it is unset, data and layout changes are simply not
        /// reported.
        /// </summary>
        internal static MainForm m_MainForm;

        private ChartControl m_ChartControl;
        /// <summary>
        /// One table instance for the life of the control. Each loader clears its rows and columns
        /// instead of replacing it, so the grid binding and the ColumnChanged subscription always
        /// refer to this same object.
        /// </summary>
        private System.Data.DataTable m_dtChartData = new DataTable();
        /// <summary>
        /// Position of this tab's chart in m_ChartControl.Charts. The loaders, the edit handler and
        /// the dialog handler all index Charts with it, so it must be valid before any of them
        /// runs.
        /// </summary>
        private int m_iIndex;
        private DataSourceDescription m_DataSourceDescription;
        /// <summary>
        /// Created lazily and kept across reloads. It backs the XmlDataSource given to the chart,
        /// takes the values written by grid edits, and is what SaveChartData writes to disk.
        /// </summary>
        private XmlDocument m_xmlDataDocument;
        /// <summary>
        /// Result of ChartHelper.PrepareData from the last successful load. The edit handler
        /// reloads the chart from it after every change.
        /// </summary>
        private IChartDataSource m_ChartDataSource;
        /// <summary>
        /// Its IsEvaluation flag decides how ChartData_ColumnChanged pushes an edited XML value
        /// into the chart data source.
        /// </summary>
        private License m_License;

        /// <summary>
        /// Chart control instance
        /// </summary>
        public ChartControl ChartControl
        {
            get { return m_ChartControl; }
            set { m_ChartControl = value; }
        }

        /// <summary>
        /// Data source description (internal xml, external xml, datatable)
        /// </summary>
        public DataSourceDescription DataSourceDescription
        {
            // Assigning a non-null description refreshes the label and immediately runs a full
            // reload, PrepareChartData(true). ChartControl and Index must therefore be set before
            // this property. Assigning null only clears the stored description and leaves the grid
            // and chart as they are.
            set
            {
                m_DataSourceDescription = value;
                if (m_DataSourceDescription != null)
                {
                    lblDataSource.Text = m_DataSourceDescription.ToString();
                    PrepareChartData(true);
                }
            }
            get
            {
                return m_DataSourceDescription;
            }
        }
        /// <summary>
        /// Index within the chart control
        /// </summary>
        public int Index
        {
            get
            {
                return m_iIndex;
            }
            set
            {
                // Changing the index does not reload anything; the new chart is only filled on the
                // next PrepareChartData or edit.
                m_iIndex = value;
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// Constructor for Visual Studio Designer
        /// </summary>
        public DataSourceTab()
        {
            // The index-and-license constructor below supplies the values that the loaders and the
            // edit handler rely on; this one leaves them at their defaults.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aiIndex">Index of data source within chart control</param>
        /// <param name="aoLicense">License instance</param>
        public DataSourceTab(int aiIndex, License aoLicense)
            : this()
        {
            m_iIndex = aiIndex;
            m_License = aoLicense;
        }
        #endregion
        #region GUI handlers

        /// <summary>
        /// Opens the settings dialog on the current description. On OK it adopts the returned
        /// description, reloads the data, redraws, and passes this chart's data to the main form.
        /// On any other result nothing changes.
        /// </summary>
        private void cmdChange_Click(object sender, EventArgs e)
        {
            DataSourceSettingsForm dataSources = new DataSourceSettingsForm();

            dataSources.DataSourceDescription = m_DataSourceDescription;

            if (dataSources.ShowDialog() == DialogResult.OK)
            {
                m_DataSourceDescription = dataSources.DataSourceDescription;
                lblDataSource.Text = m_DataSourceDescription.ToString();

                // ReloadData decides whether files are re-read. When it is false, an XML document
                // already in memory is kept, and it is only reconciled with the new counts and
                // paths.
                PrepareChartData(dataSources.ReloadData);
                m_ChartControl.Draw();

                if (m_MainForm != null)
                {
                    m_MainForm.m_ChartControl_LayoutChanged(m_ChartControl.Charts[m_iIndex].Data);
                }
            }
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Prepares ChartData for the given data source description
        /// </summary>
        /// <param name="abReloadChartData">Should we reload the XML before building ChartData?</param>
        public void PrepareChartData(bool abReloadChartData)
        {
            // Requires a non-null description. A source type outside these three cases falls
            // through and leaves the grid and chart unchanged.
            switch (m_DataSourceDescription.ChartDataSourceType)
            {
                case ChartDataSourceType.InternalXml:
                    PrepareInternalXml(abReloadChartData);
                    break;

                case ChartDataSourceType.ExternalXml:
                    PrepareExternalXml(abReloadChartData);
                    break;

                case ChartDataSourceType.DataTable:
                    PrepareDataTable(abReloadChartData);
                    break;
            }
        }

        /// <summary>
        /// Saves ChartData to disk
        /// </summary>
        /// <param name="abSaveAs">Should we ask for a new filename?</param>
        public void SaveChartData(bool abSaveAs)
        {
            // Only the fixed-shape XML source is saved; for the other source types the call
            // returns without doing anything.
            if (m_DataSourceDescription.ChartDataSourceType == Cylarel.SmartChartDesigner.ChartDataSourceType.InternalXml)
            {
                // The user is asked for a file name when none is set yet, or when Save As is
                // requested.
                if (String.IsNullOrEmpty(m_DataSourceDescription.DataSourceConnection) || abSaveAs)
                {
                    // For Save As, the dialog opens on the current path so the user can keep it or
                    // change it.
                    if (abSaveAs && !String.IsNullOrEmpty(m_DataSourceDescription.DataSourceConnection))
                    {
                        m_sfdSaveChartData.FileName = m_DataSourceDescription.DataSourceConnection;
                    }

                    // If the dialog is cancelled, the path stays as it was. With no earlier path
                    // nothing is saved; for Save As with an earlier path, the check below still
                    // saves to that earlier file.
                    if (m_sfdSaveChartData.ShowDialog() == DialogResult.OK)
                    {
                        m_DataSourceDescription.DataSourceConnection = m_sfdSaveChartData.FileName;
                    }
                }

                // Writes the in-memory document, which includes every grid edit that
                // ChartData_ColumnChanged has written into it. The label is refreshed because the
                // path may have just changed.
                if (!String.IsNullOrEmpty(m_DataSourceDescription.DataSourceConnection) && m_xmlDataDocument != null)
                {
                    m_xmlDataDocument.Save(m_DataSourceDescription.DataSourceConnection);
                    lblDataSource.Text = m_DataSourceDescription.ToString();
                }
            }
        }
        #endregion

        #region Private methods

        #region PrepareInternalXml
        /// <summary>
        /// Handles the fixed shape: Chart/Layout/Categories/Category and
        /// Chart/Layout/SeriesList/Series, each with a Name attribute, plus Chart/Data/Value
        /// elements carrying Category, Series and Value attributes. It loads the file if it exists,
        /// otherwise builds a default document, then makes the document's counts match the
        /// description, and finally rebuilds the table and the chart.
        /// </summary>
        private void PrepareInternalXml(bool abReloadChartData)
        {
            if (!String.IsNullOrEmpty(m_DataSourceDescription.DataSourceConnection) &&
                File.Exists(m_DataSourceDescription.DataSourceConnection))
            {
                // If loading fails, the user is asked Yes/No. Yes loads again; No leaves the loop.
                // If the document still has no root element after that, the whole grid and chart
                // block below is skipped.
                bool isRetry = true;
                while (isRetry)
                {
                    try
                    {
                        // (Re)load Xml
                        if (m_xmlDataDocument == null)
                        {
                            m_xmlDataDocument = new XmlDocument();
                        }
                        // The file is read only when there is no root yet or a reload was asked
                        // for; otherwise the in-memory document is kept with its unsaved edits.
                        if (m_xmlDataDocument.DocumentElement == null ||
                            abReloadChartData)
                        {
                            m_xmlDataDocument.Load(m_DataSourceDescription.DataSourceConnection);

                            if (abReloadChartData)
                            {
                                // Get number of categories and series
                                m_DataSourceDescription.CategoryCount = m_xmlDataDocument.SelectNodes("//Categories/Category").Count;
                                // On reload the description takes its counts from the file, so the
                                // reconciliation below finds no difference. For example, a file
                                // with 3 categories and 2 series sets 3 and 2.
                                m_DataSourceDescription.SeriesCount = m_xmlDataDocument.SelectNodes("//SeriesList/Series").Count;
                            }
                        }


                        isRetry = false;
                    }
                    catch (Exception exp)
                    {
                        string error = String.Format(Resources.Messages.ErrorLoadDataFile, m_DataSourceDescription.DataSourceConnection, exp.Message);

                        if (MessageBox.Show(error, Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            isRetry = false;
                        }
                    }
                }
            }
            else
            {
                // Used when no path is set or the file does not exist. The default document is
                // built only once; a document that already exists is kept and only reconciled
                // below.
                if (m_xmlDataDocument == null)
                {
                    // This dockment was not yet created
                    m_xmlDataDocument = new XmlDocument();
                    XmlElement root = (XmlElement)m_xmlDataDocument.AppendChild(m_xmlDataDocument.CreateElement("Chart"));
                    XmlElement layout = (XmlElement)root.AppendChild(m_xmlDataDocument.CreateElement("Layout"));
                    XmlElement data = (XmlElement)root.AppendChild(m_xmlDataDocument.CreateElement("Data"));

                    XmlElement categories = (XmlElement)layout.AppendChild(m_xmlDataDocument.CreateElement("Categories"));
                    XmlElement series = (XmlElement)layout.AppendChild(m_xmlDataDocument.CreateElement("SeriesList"));

                    // For example, CategoryCount 2 and SeriesCount 3 give Category_1 and
                    // Category_2, Series_1 to Series_3, and 6 Value elements, each holding "0".
                    for (int category = 0; category < m_DataSourceDescription.CategoryCount; category++)
                    {
                        // Let's create the category
                        XmlElement newCategory = (XmlElement)categories.AppendChild(m_xmlDataDocument.CreateElement("Category"));
                        string CategoryName = String.Format("Category_{0}", category + 1);
                        newCategory.SetAttribute("Name", CategoryName);

                        for (int serie = 0; serie < m_DataSourceDescription.SeriesCount; serie++)
                        {
                            string SerieName = String.Format("Series_{0}", serie + 1);

                            // Series elements are created only in the first category's pass so
                            // each appears once. With CategoryCount 0 none are created here, and
                            // the series step below adds them instead, with no values.
                            if (category == 0)
                            {
                                // Let's create the series
                                XmlElement newSeries = (XmlElement)series.AppendChild(m_xmlDataDocument.CreateElement("Series"));
                                newSeries.SetAttribute("Name", SerieName);
                            }

                            // Let's create the value
                            XmlElement newValue = (XmlElement)data.AppendChild(m_xmlDataDocument.CreateElement("Value"));
                            newValue.SetAttribute("Category", CategoryName);
                            newValue.SetAttribute("Series", SerieName);
                            newValue.SetAttribute("Value", "0");
                        }
                    }
                }
            }

            // Recalculate category and series counts
            if (m_xmlDataDocument.DocumentElement != null)
            {
                // The counts found in the document are compared with the description. Any
                // difference is resolved by deleting items from the end or appending new ones, so
                // the values of removed categories or series are lost.
                int foundCategoryCount = m_xmlDataDocument.SelectNodes("//Categories/Category").Count;
                int foundSeriesCount = m_xmlDataDocument.SelectNodes("//SeriesList/Series").Count;

                if (foundCategoryCount != m_DataSourceDescription.CategoryCount)
                {
                    // We need to remove or add a category
                    // Remember that this is a destructive process

                    if (foundCategoryCount > m_DataSourceDescription.CategoryCount)
                    {
                        // We need to remove categories
                        XmlNodeList categories = m_xmlDataDocument.SelectNodes("//Categories/Category");

                        // Removes from the last category backwards. For example, 5 found with a
                        // target of 3 removes the items at positions 5 and 4 (1-based); the Value
                        // elements matching each one's Name are removed before the category
                        // itself.
                        for (int index = foundCategoryCount; index > m_DataSourceDescription.CategoryCount; index--)
                        {
                            // First, delete the data for the category (access locking issue)
                            string xpath = String.Format("//Data/Value[@Category='{0}']",
                                ((XmlElement)categories[index - 1]).GetAttribute("Name"));
                            XmlNodeList valueNodes = m_xmlDataDocument.SelectNodes(xpath);
                            foreach (XmlNode node in valueNodes)
                            {
                                node.ParentNode.RemoveChild(node);
                            }

                            // Then delete the category itself
                            categories[index - 1].ParentNode.RemoveChild(categories[index - 1]);
                        }
                    }
                    else if (foundCategoryCount < m_DataSourceDescription.CategoryCount)
                    {
                        // We need to add categories
                        XmlElement dataNode = (XmlElement)m_xmlDataDocument.SelectSingleNode("//Data");
                        XmlElement categoryNode = (XmlElement)m_xmlDataDocument.SelectSingleNode("//Categories");

                        // New categories are numbered on from the found count: 2 found with a
                        // target of 4 adds Category_3 and Category_4. Their Value elements use the
                        // generated names Series_1 to Series_n, not the series names read from the
                        // document.
                        for (int index = foundCategoryCount; index < m_DataSourceDescription.CategoryCount; index++)
                        {
                            // First, create the category
                            XmlElement newCategory = (XmlElement)categoryNode.AppendChild(m_xmlDataDocument.CreateElement("Category"));
                            string CategoryName = String.Format("Category_{0}", index + 1);
                            newCategory.SetAttribute("Name", CategoryName);


                            // Uses the series count from before the series step below. The series
                            // step then adds values for new series across every category,
                            // including the ones just added. For example, going from 2x2 to 3x3
                            // adds 2 values here and 3 there, giving 9 in total.
                            for (int serie = 0; serie < foundSeriesCount; serie++)
                            {
                                string SerieName = String.Format("Series_{0}", serie + 1);

                                // Then, create the data values for the category
                                XmlElement newValue = (XmlElement)dataNode.AppendChild(m_xmlDataDocument.CreateElement("Value"));
                                newValue.SetAttribute("Category", CategoryName);
                                newValue.SetAttribute("Series", SerieName);
                                newValue.SetAttribute("Value", "0");
                            }
                        }
                    }
                }

                if (foundSeriesCount != m_DataSourceDescription.SeriesCount)
                {
                    // We need to remove or add a series
                    // Remember that this is a destructive process
                    if (foundSeriesCount > m_DataSourceDescription.SeriesCount)
                    {
                        // We need to remove series
                        XmlNodeList serieses = m_xmlDataDocument.SelectNodes("//SeriesList/Series");

                        // Mirrors the category removal: series are removed from the end, and each
                        // one's Value elements are deleted before the Series element.
                        for (int index = foundSeriesCount; index > m_DataSourceDescription.SeriesCount; index--)
                        {
                            // First, delete the data for the series (access locking issue)
                            string xpath = String.Format("//Data/Value[@Series='{0}']",
                                ((XmlElement)serieses[index - 1]).GetAttribute("Name"));
                            XmlNodeList valueNodes = m_xmlDataDocument.SelectNodes(xpath);
                            foreach (XmlNode node in valueNodes)
                            {
                                node.ParentNode.RemoveChild(node);
                            }

                            // Then delete the serie itself
                            serieses[index - 1].ParentNode.RemoveChild(serieses[index - 1]);
                        }
                    }
                    else if (foundSeriesCount < m_DataSourceDescription.SeriesCount)
                    {
                        // We need to add series
                        XmlElement dataNode = (XmlElement)m_xmlDataDocument.SelectSingleNode("//Data");
                        XmlElement seriesNode = (XmlElement)m_xmlDataDocument.SelectSingleNode("//SeriesList");

                        // New series are named Series_{found+1} onward. Each gets a zero Value for
                        // Category_1 to Category_n, where n is the category count after the step
                        // above.
                        for (int index = foundSeriesCount; index < m_DataSourceDescription.SeriesCount; index++)
                        {
                            // First, create the series
                            XmlElement newSerie = (XmlElement)seriesNode.AppendChild(m_xmlDataDocument.CreateElement("Series"));
                            string SerieName = String.Format("Series_{0}", index + 1);
                            newSerie.SetAttribute("Name", SerieName);


                            for (int category = 0; category < m_DataSourceDescription.CategoryCount; category++)
                            {
                                string CategoryName = String.Format("Category_{0}", category + 1);

                                // Then, create the data values for the category
                                XmlElement newValue = (XmlElement)dataNode.AppendChild(m_xmlDataDocument.CreateElement("Value"));
                                newValue.SetAttribute("Category", CategoryName);
                                newValue.SetAttribute("Series", SerieName);
                                newValue.SetAttribute("Value", "0");
                            }
                        }
                    }
                }

                // The grid is unbound and the handler unhooked before the table is cleared and
                // rebuilt. Otherwise each cell set while filling would raise ColumnChanged and
                // write back into the XML and the chart.
                m_dgvChartData.DataSource = null;
                m_dtChartData.ColumnChanged -= new DataColumnChangeEventHandler(ChartData_ColumnChanged);
                m_dtChartData.Rows.Clear();
                m_dtChartData.Columns.Clear();

                // Create columns
                DataColumn column = new DataColumn("Category", typeof(System.String));
                // Column 0 always holds the category name, and the edit handler reads it back as
                // the row key. Each series adds a Double column named after it; two series with
                // the same Name would make Columns.Add throw.
                m_dtChartData.Columns.Add(column);

                XmlNodeList serieList = m_xmlDataDocument.SelectNodes("//SeriesList/Series");

                // Loop all series
                foreach (XmlElement serie in serieList)
                {
                    column = new DataColumn(serie.GetAttribute("Name"), typeof(System.Double));

                    m_dtChartData.Columns.Add(column);
                }

                XmlNodeList categoryList = m_xmlDataDocument.SelectNodes("//Categories/Category");

                // Loop all categories
                foreach (XmlElement category in categoryList)
                {
                    // Loop all series
                    DataRow row = m_dtChartData.NewRow();
                    row["Category"] = category.GetAttribute("Name");

                    foreach (XmlElement serie in serieList)
                    {
                        // Each cell is found by both names. When no Value element matches, the
                        // cell gets 0.
                        string xpath = String.Format("//Data/Value[@Category='{0}' and @Series='{1}']",
                            category.GetAttribute("Name"), serie.GetAttribute("Name"));

                        XmlElement value = (XmlElement)m_xmlDataDocument.SelectSingleNode(xpath);

                        if (value != null)
                        {
                            row[serie.GetAttribute("Name")] = ResourceLoader.GetDouble(value.GetAttribute("Value"), 0);
                        }
                        else
                        {
                            row[serie.GetAttribute("Name")] = 0;
                        }
                    }

                    m_dtChartData.Rows.Add(row);
                }

                m_dgvChartData.AutoGenerateColumns = true;
                m_dgvChartData.DataSource = m_dtChartData;
                // The category column is frozen and made read-only because its text is the key
                // used to find the XML node for an edited cell.
                m_dgvChartData.Columns[0].Frozen = true;
                m_dgvChartData.Columns[0].ReadOnly = true;
                // The handler is hooked only after the table is fully filled and bound, so loading
                // does not count as editing.
                m_dtChartData.ColumnChanged += new DataColumnChangeEventHandler(ChartData_ColumnChanged);

                // The chart source is built over the live document element with the description's
                // XPaths, so later writes to the document can reach the chart. LoadData here
                // differs from the edit handler's call only in its second argument.
                ChartHelper ch = new ChartHelper(m_License, m_ChartControl.Charts);
                // Loop Xml cause we need to be able to write to Xmk
                m_ChartDataSource = ch.PrepareData(new XmlDataSource(m_xmlDataDocument.DocumentElement, m_DataSourceDescription.ValueXPath,
                    m_DataSourceDescription.CategoryXPath, m_DataSourceDescription.SeriesXPath, true));
                m_ChartControl.Charts[m_iIndex].LoadData(m_ChartDataSource, false, true);
            }

        }
        #endregion

        /// <summary>
        /// Returns null instead of throwing when the XPath is invalid or evaluation fails; callers
        /// treat null the same as no matches.
        /// </summary>
        private XmlNodeList TrySelectNodes(XmlDocument axmlDocument, string asXPath)
        {
            try
            {
                return axmlDocument.SelectNodes(asXPath);
            }
            catch
            {
                return null;
            }
        }

        #region PrepareExternalXml
        /// <summary>
        /// Handles any XML layout, finding categories, series and values through the description's
        /// XPaths. Unlike the internal case, no default document is built: without a file, only a
        /// document left from an earlier load is shown again, and otherwise nothing happens.
        /// </summary>
        private void PrepareExternalXml(bool abReloadChartData)
        {
            if (!String.IsNullOrEmpty(m_DataSourceDescription.DataSourceConnection) &&
                File.Exists(m_DataSourceDescription.DataSourceConnection))
            {
                bool isRetry = true;
                while (isRetry)
                {
                    try
                    {
                        // (Re)load Xml
                        if (m_xmlDataDocument == null)
                        {
                            m_xmlDataDocument = new XmlDocument();
                        }
                        if (m_xmlDataDocument.DocumentElement == null ||
                            abReloadChartData)
                        {
                            m_xmlDataDocument.Load(m_DataSourceDescription.DataSourceConnection);

                            if (abReloadChartData)
                            {
                                // On reload, counts come from the XPath matches. No match, or an
                                // XPath that fails, sets the count to 1 rather than 0.
                                XmlNodeList categories = TrySelectNodes(m_xmlDataDocument, m_DataSourceDescription.CategoryXPath);
                                if (categories != null && categories.Count > 0)
                                {
                                    m_DataSourceDescription.CategoryCount = categories.Count;
                                }
                                else
                                {
                                    m_DataSourceDescription.CategoryCount = 1;
                                }

                                XmlNodeList series = TrySelectNodes(m_xmlDataDocument, m_DataSourceDescription.SeriesXPath);
                                if (series != null && series.Count > 0)
                                {
                                    m_DataSourceDescription.SeriesCount = series.Count;
                                }
                                else
                                {
                                    m_DataSourceDescription.SeriesCount = 1;
                                }
                            }
                        }

                        isRetry = false;
                    }
                    catch (Exception exp)
                    {
                        string error = String.Format(Resources.Messages.ErrorLoadDataFile, m_DataSourceDescription.DataSourceConnection, exp.Message);

                        if (MessageBox.Show(error, Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            isRetry = false;
                        }
                    }
                }
            }

            // Skipped when no document has ever loaded, so the grid and chart keep their previous
            // contents.
            if (m_xmlDataDocument != null && m_xmlDataDocument.DocumentElement != null)
            {
                m_dgvChartData.DataSource = null;
                m_dtChartData.ColumnChanged -= new DataColumnChangeEventHandler(ChartData_ColumnChanged);
                m_dtChartData.Rows.Clear();
                m_dtChartData.Columns.Clear();

                try
                {
                    // Create columns
                    DataColumn column = new DataColumn("Category", typeof(System.String));
                    m_dtChartData.Columns.Add(column);

                    // Evaluated against the document element, while the counts above were taken on
                    // the document. For paths starting with "/" the results are the same.
                    XmlNodeList serieList = m_xmlDataDocument.DocumentElement.SelectNodes(m_DataSourceDescription.SeriesXPath);

                    // Loop all series
                    foreach (XmlNode nodeSerie in serieList)
                    {
                        // A series name is the value of an attribute, or the first text child of
                        // an element. Any other node, or an element whose first child is not text,
                        // produces no column and is skipped in the cell loop too.
                        string serieName = null;
                        if (nodeSerie is XmlAttribute)
                        {
                            serieName = ((XmlAttribute)nodeSerie).Value;
                        }
                        else if (nodeSerie is XmlElement)
                        {
                            XmlElement serie = (XmlElement)nodeSerie;

                            if (serie.FirstChild != null && serie.FirstChild.NodeType == XmlNodeType.Text)
                            {
                                XmlText serieText = (XmlText)serie.FirstChild;

                                serieName = serieText.Data;
                            }
                        }

                        if (serieName != null)
                        {
                            column = new DataColumn(serieName, typeof(System.Double));

                            m_dtChartData.Columns.Add(column);
                        }
                    }

                    XmlNodeList categoryList = m_xmlDataDocument.DocumentElement.SelectNodes(m_DataSourceDescription.CategoryXPath);

                    // Loop all categories
                    foreach (XmlNode nodeCategory in categoryList)
                    {
                        string categoryName = null;
                        if (nodeCategory is XmlAttribute)
                        {
                            categoryName = ((XmlAttribute)nodeCategory).Value;
                        }
                        else if (nodeCategory is XmlElement)
                        {
                            XmlElement category = (XmlElement)nodeCategory;

                            if (category.FirstChild != null && category.FirstChild.NodeType == XmlNodeType.Text)
                            {
                                XmlText categoryText = (XmlText)category.FirstChild;

                                categoryName = categoryText.Data;
                            }
                        }

                        // A category without a readable name produces no row.
                        if (categoryName != null)
                        {
                            // Loop all values
                            DataRow row = m_dtChartData.NewRow();
                            row["Category"] = categoryName;

                            foreach (XmlNode nodeSerie in serieList)
                            {
                                string serieName = null;
                                if (nodeSerie is XmlAttribute)
                                {
                                    serieName = ((XmlAttribute)nodeSerie).Value;
                                }
                                else if (nodeSerie is XmlElement)
                                {
                                    XmlElement serie = (XmlElement)nodeSerie;

                                    if (serie.FirstChild != null && serie.FirstChild.NodeType == XmlNodeType.Text)
                                    {
                                        XmlText serieText = (XmlText)serie.FirstChild;

                                        serieName = serieText.Data;
                                    }
                                }

                                if (serieName != null)
                                {
                                    double value = 0;
                                    // ValueXPath is a format string: {0} is replaced by the
                                    // category name and {1} by the series name. For example,
                                    // Value[@c='{0}' and @s='{1}'] with North and Sales selects
                                    // the element having c='North' and s='Sales'.
                                    string xpath = String.Format(m_DataSourceDescription.ValueXPath, categoryName, serieName);
                                    XmlNode nodeValue = m_xmlDataDocument.DocumentElement.SelectSingleNode(xpath);
                                    // A missing node, an element whose first child is not text, or
                                    // any other node type leaves the cell at 0.
                                    if (nodeValue is XmlAttribute)
                                    {
                                        value = ResourceLoader.GetDouble(((XmlAttribute)nodeValue).Value, 0);
                                    }
                                    else if (nodeValue is XmlElement)
                                    {
                                        XmlElement elementValue = (XmlElement)nodeValue;

                                        if (elementValue.FirstChild != null && elementValue.FirstChild.NodeType == XmlNodeType.Text)
                                        {
                                            XmlText elementText = (XmlText)elementValue.FirstChild;

                                            value = ResourceLoader.GetDouble(elementText.Data, 0);
                                        }
                                    }

                                    row[serieName] = value;
                                }
                            }

                            m_dtChartData.Rows.Add(row);
                        }

                    }

                    m_dgvChartData.AutoGenerateColumns = true;
                    m_dgvChartData.DataSource = m_dtChartData;
                    // Column 0 is the Category column added first, so the key column is locked no
                    // matter how many series were found.
                    m_dgvChartData.Columns[0].Frozen = true;
                    m_dgvChartData.Columns[0].ReadOnly = true;
                    m_dtChartData.ColumnChanged += new DataColumnChangeEventHandler(ChartData_ColumnChanged);

                    ChartHelper ch = new ChartHelper(m_License, m_ChartControl.Charts);
                    // Loop Xml cause we need to be able to write to Xmk
                    m_ChartDataSource = ch.PrepareData(new XmlDataSource(m_xmlDataDocument.DocumentElement, m_DataSourceDescription.ValueXPath,
                        m_DataSourceDescription.CategoryXPath, m_DataSourceDescription.SeriesXPath, true));
                    m_ChartControl.Charts[m_iIndex].LoadData(m_ChartDataSource, false, true);
                }
                catch (Exception e)
                {
                    // Any failure while building the table or the chart is shown with the full
                    // exception text. In that case the grid stays unbound, the handler stays
                    // unhooked, and the table keeps whatever was added before the failure.
                    MessageBox.Show(e.ToString(), Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region PrepareDataTable
        /// <summary>
        /// Runs the description's query through the ADO.NET provider matching DatabaseType, fills
        /// the shared table, and passes the chosen columns to a DataTableDataSource.
        /// </summary>
        private void PrepareDataTable(bool abReloadChartData)
        {
            // Nothing happens without a query or for a database type other than Access and MSSQL;
            // the grid keeps its previous contents.
            if (!String.IsNullOrEmpty(m_DataSourceDescription.Query))
            {
                DatabaseType dbType = m_DataSourceDescription.DatabaseType;

                DbConnection dbConnection = null;

                try
                {
                    // Access goes through OleDb and MSSQL through SqlClient, using the connection
                    // string as given. A malformed string makes the constructor throw
                    // ArgumentException, which is shown, and then nothing else happens.
                    if (dbType == DatabaseType.Access)
                    {
                        dbConnection = new OleDbConnection(m_DataSourceDescription.DataSourceConnection);
                    }
                    else if (dbType == DatabaseType.MSSQL)
                    {
                        dbConnection = new SqlConnection(m_DataSourceDescription.DataSourceConnection);
                    }
                }
                catch (ArgumentException exp)
                {
                    MessageBox.Show(exp.Message, Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                if (dbConnection != null)
                {
                    DbCommand dbCommand = null;
                    if (dbType == DatabaseType.Access)
                    {
                        dbCommand = new OleDbCommand(m_DataSourceDescription.Query, (OleDbConnection)dbConnection);
                    }
                    else if (dbType == DatabaseType.MSSQL)
                    {
                        dbCommand = new SqlCommand(m_DataSourceDescription.Query, (SqlConnection)dbConnection);
                    }

                    if (dbCommand != null)
                    {
                        DbDataAdapter dbDataAdapter = null;
                        if (dbType == DatabaseType.Access)
                        {
                            dbDataAdapter = new OleDbDataAdapter((OleDbCommand)dbCommand);
                        }
                        else if (dbType == DatabaseType.MSSQL)
                        {
                            dbDataAdapter = new SqlDataAdapter((SqlCommand)dbCommand);
                        }

                        if (dbDataAdapter != null)
                        {
                            // On failure the error and the query are shown. Yes runs the whole
                            // block again from clearing the table; No gives up with the grid
                            // unbound.
                            bool isRetry = true;
                            while (isRetry)
                            {
                                try
                                {
                                    m_dgvChartData.DataSource = null;
                                    m_dtChartData.ColumnChanged -= new DataColumnChangeEventHandler(ChartData_ColumnChanged);
                                    m_dtChartData.Rows.Clear();
                                    m_dtChartData.Columns.Clear();

                                    // To prevent locking issues, we're going to close the connection
                                    // on retries. The fill method called below will take care of
                                    // reopening it.
                                    if (dbCommand.Connection.State != ConnectionState.Closed)
                                    {
                                        dbCommand.Connection.Close();
                                    }

                                    // Fill opens a closed connection and closes it again itself.
                                    // The table's columns come from the result schema of the
                                    // query.
                                    dbDataAdapter.Fill(m_dtChartData);

                                    m_dgvChartData.AutoGenerateColumns = true;
                                    m_dgvChartData.DataSource = m_dtChartData;
                                    // The first result column is locked whichever column is named
                                    // as the dimension.
                                    m_dgvChartData.Columns[0].Frozen = true;
                                    m_dgvChartData.Columns[0].ReadOnly = true;
                                    m_dtChartData.ColumnChanged += new DataColumnChangeEventHandler(ChartData_ColumnChanged);

                                    List<DataColumn> dataColumns = new List<DataColumn>();

                                    // Each configured chart column is looked up by name. The
                                    // string indexer of DataColumnCollection returns null for a
                                    // name missing from the result, and that null goes into the
                                    // list.
                                    foreach (string columnName in m_DataSourceDescription.ChartColumns)
                                    {
                                        dataColumns.Add(m_dtChartData.Columns[columnName]);
                                    }

                                    ChartHelper ch = new ChartHelper(m_License, m_ChartControl.Charts);
                                    // A null DimensionColumnName passes no dimension column. The
                                    // data source is built over this same table instance, which
                                    // edits later change.
                                    m_ChartDataSource = ch.PrepareData(new DataTableDataSource(m_dtChartData, m_DataSourceDescription.DataOrientation,
                                        m_DataSourceDescription.DimensionColumnName != null ? m_dtChartData.Columns[m_DataSourceDescription.DimensionColumnName] : null,
                                        dataColumns, m_DataSourceDescription.LabelFormat));
                                    m_ChartControl.Charts[m_iIndex].LoadData(m_ChartDataSource, false, true);

                                    isRetry = false;
                                }
                                catch (Exception exp)
                                {
                                    string error = String.Format(Resources.Messages.DbCommandExecutionException,
                                        exp.Message, m_DataSourceDescription.Query);

                                    if (MessageBox.Show(error, Resources.Messages.CylarelSmartChartDesigner, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                                    {
                                        isRetry = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region m_dtChartData_ColumnChanged
        /// <summary>
        /// Raised after a cell value changes, with the new value in ProposedValue. For the XML
        /// sources the value is written into the document and pushed to the chart source. For the
        /// database source the chart is simply reloaded from the source built over this table, and
        /// nothing is written back to the database.
        /// </summary>
        private void ChartData_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (m_DataSourceDescription.ChartDataSourceType == ChartDataSourceType.InternalXml ||
                m_DataSourceDescription.ChartDataSourceType == ChartDataSourceType.ExternalXml)
            {
                if (m_xmlDataDocument != null)
                {
                    string columnCaption = e.Column.ColumnName;
                    // Cell 0 of the row is the category name and the column name is the series
                    // name. Both are put into ValueXPath the same way the external loader does.
                    string rowCaption = (string)e.Row[0];

                    string xpath = String.Format(m_DataSourceDescription.ValueXPath, rowCaption, columnCaption);
                    XmlNode node = m_xmlDataDocument.DocumentElement.SelectSingleNode(xpath);

                    if (node != null)
                    {
                        // An attribute gets the value's text. An element whose first child is text
                        // has that text replaced. An element without a text first child is left
                        // unchanged. DBNull turns into an empty string.
                        if (node.NodeType == XmlNodeType.Attribute)
                        {
                            node.Value = e.ProposedValue.ToString();
                        }
                        else if (node is XmlElement)
                        {
                            XmlElement element = (XmlElement)node;

                            if (element.FirstChild != null && element.FirstChild.NodeType == XmlNodeType.Text)
                            {
                                XmlText text = (XmlText)element.FirstChild;
                                text.Data = e.ProposedValue.ToString();
                            }
                        }
                    }

                    // With an evaluation license the value is written straight into the chart
                    // source at [category position, column ordinal - 1]. For example, editing the
                    // second series column (ordinal 2) of the third matching category sets [2, 1].
                    // DBNull becomes 0. Otherwise the source is cast to XmlDataSource and its
                    // UpdateCache is called.
                    if (m_License.IsEvaluation)
                    {
                        // Change Values
                        XmlNodeList categories = m_xmlDataDocument.DocumentElement.SelectNodes(m_DataSourceDescription.CategoryXPath);

                        for (int index = 0; index < categories.Count; index++)
                        {
                            XmlNode nodeCategory = categories[index];
                            string categoryName = null;
                            if (nodeCategory is XmlAttribute)
                            {
                                categoryName = ((XmlAttribute)nodeCategory).Value;
                            }
                            else if (nodeCategory is XmlElement)
                            {
                                XmlElement category = (XmlElement)nodeCategory;

                                if (category.FirstChild != null && category.FirstChild.NodeType == XmlNodeType.Text)
                                {
                                    XmlText categoryText = (XmlText)category.FirstChild;

                                    categoryName = categoryText.Data;
                                }
                            }

                            // Every category whose name equals the row key is updated, so
                            // duplicate category names all receive the value.
                            if (categoryName != null && categoryName == rowCaption)
                            {
                                m_ChartDataSource[index, e.Column.Ordinal - 1] = e.ProposedValue == DBNull.Value ? 0 : System.Convert.ToDouble(e.ProposedValue);
                            }
                        }
                    }
                    else
                    {
                        ((XmlDataSource)m_ChartDataSource).UpdateCache();
                    }

                    // The chart is reloaded and redrawn only when a document exists; with no
                    // document the edit reaches neither the XML nor the chart.
                    m_ChartControl.Charts[m_iIndex].LoadData(m_ChartDataSource, true, true);
                    m_ChartControl.Draw();
                }
            }
            else
            {
                m_ChartControl.Charts[m_iIndex].LoadData(m_ChartDataSource, true, true);
                m_ChartControl.Draw();
            }

            // Runs for every source type, after the chart has been reloaded.
            if (m_MainForm != null)
            {
                m_MainForm.m_ChartControl_LayoutChanged(m_ChartControl.Charts[m_iIndex].Data);
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then the base control, which also
            // disposes its child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Text and layout come from the resource file. The grid does not allow adding or deleting
        /// rows because the data source fixes the set of rows. The save dialog defaults to the xml
        /// extension.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceTab));
            this.label1 = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.cmdChange = new System.Windows.Forms.Button();
            this.m_dgvChartData = new System.Windows.Forms.DataGridView();
            this.m_sfdSaveChartData = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChartData)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblDataSource
            // 
            resources.ApplyResources(this.lblDataSource, "lblDataSource");
            this.lblDataSource.Name = "lblDataSource";
            // 
            // cmdChange
            // 
            resources.ApplyResources(this.cmdChange, "cmdChange");
            this.cmdChange.Name = "cmdChange";
            this.cmdChange.UseVisualStyleBackColor = true;
            this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
            // 
            // m_dgvChartData
            // 
            resources.ApplyResources(this.m_dgvChartData, "m_dgvChartData");
            this.m_dgvChartData.AllowUserToAddRows = false;
            this.m_dgvChartData.AllowUserToDeleteRows = false;
            this.m_dgvChartData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvChartData.Name = "m_dgvChartData";
            // 
            // m_sfdSaveChartData
            // 
            this.m_sfdSaveChartData.DefaultExt = "xml";
            resources.ApplyResources(this.m_sfdSaveChartData, "m_sfdSaveChartData");
            // 
            // DataSourceTab
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dgvChartData);
            this.Controls.Add(this.cmdChange);
            this.Controls.Add(this.lblDataSource);
            this.Controls.Add(this.label1);
            this.Name = "DataSourceTab";
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvChartData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
