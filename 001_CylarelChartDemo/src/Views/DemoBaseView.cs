using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Chart;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.TreeView;
using Cylarel.TreeView;
using System.Globalization;

namespace Cylarel.Chart.Demo.Views
{
    using ChartControl = Cylarel.Chart.WinForms.ChartControl;

    public class DemoBaseView : XmlTreeDataViewBase
    {
        private IContainer components = null;

        protected ToolStripContainer tscMain;

        protected ToolStrip tsProperties;

        /// <summary>
        /// Shared by every view; it must be set before any view is shown, because all chart access
        /// goes through it.
        /// </summary>
        internal static MainForm m_MainForm = null;

        internal static Dictionary<ChartType, string> m_dctChartTypes = new Dictionary<ChartType, string>();

        protected List<Bitmap> m_ImageList = new List<Bitmap>();

        /// <summary>
        /// The colour and appearance themes of the main form, by caption: the theme file of each.
        /// </summary>
        internal static SortedList m_lstColors = new SortedList(MainForm.m_dctColors);

        internal static SortedList m_lstAppearance = new SortedList(MainForm.m_dct2DAppearance);

        /// <summary>
        /// The layout XML of the view's chart (LoadData): the view edits it and draws the chart
        /// through it.
        /// </summary>
        protected XmlDocument m_xmlChart;

        /// <summary>
        /// Base View Constructor
        /// </summary>
        public DemoBaseView() : base()
        {
            InitializeComponent();
        }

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

        /// <summary>
        /// Builds the view's controls
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DemoBaseView));
            this.tscMain = new ToolStripContainer();
            this.tsProperties = new ToolStrip();
            this.tscMain.RightToolStripPanel.SuspendLayout();
            this.tscMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tscMain.ContentPanel
            // 
            resources.ApplyResources(this.tscMain.ContentPanel, "tscMain.ContentPanel");
            // 
            // tscMain
            // 
            resources.ApplyResources(this.tscMain, "tscMain");
            this.tscMain.LeftToolStripPanelVisible = false;
            this.tscMain.Name = "tscMain";
            // 
            // tscMain.RightToolStripPanel
            // 
            this.tscMain.RightToolStripPanel.BackColor = SystemColors.Control;
            this.tscMain.RightToolStripPanel.Controls.Add(this.tsProperties);
            // 
            // tscMain.TopToolStripPanel
            // 
            this.tscMain.TopToolStripPanel.BackColor = SystemColors.Control;
            // 
            // tsProperties
            // 
            resources.ApplyResources(this.tsProperties, "tsProperties");
            this.tsProperties.GripStyle = ToolStripGripStyle.Hidden;
            this.tsProperties.ImageScalingSize = new Size(24, 24);
            this.tsProperties.LayoutStyle = ToolStripLayoutStyle.Table;
            this.tsProperties.Name = "tsProperties";
            this.tsProperties.RenderMode = ToolStripRenderMode.System;
            this.tsProperties.Stretch = true;
            // 
            // DemoBaseView
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tscMain);
            this.Name = "DemoBaseView";
            this.tscMain.RightToolStripPanel.ResumeLayout(false);
            this.tscMain.RightToolStripPanel.PerformLayout();
            this.tscMain.ResumeLayout(false);
            this.tscMain.PerformLayout();
            this.ResumeLayout(false);
        }

        #region <BaseClass Override>

        /// <summary>
        /// Initiates a view
        /// </summary>
        /// <param name="axElement">Element representing the view</param>
        /// <param name="aoTreeNode">Tree node representing the view</param>
        /// <param name="abFromRefresh">Shows if the view was refreshed</param>
        public override void InitiateView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.InitiateView(axElement, aoTreeNode, abFromRefresh);
        }

        /// <summary>
        /// Called before view is shown
        /// </summary>
        /// <param name="abFromRefresh"></param>
        public override void BeforeShowView(bool abFromRefresh)
        {
            base.BeforeShowView(abFromRefresh);

            // Suspend chart layout
            m_MainForm.m_ChartControl.SuspendChartLayout();

            // Set category label format
            if (DataType == Demo.Views.DataType.DataBase || DataType == Demo.Views.DataType.DataView)
            {
                // Time-based sources show hour and minute labels. GetDataSource reads this format
                // later, so it must be set before ShowView loads data.
                m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format = "{0:hh:mm}";
            }
            else
            {
                m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format = "{0}";
            }

            // Resume chart layout
            m_MainForm.m_ChartControl.ResumeChartLayout(false);
        }

        /// <summary>
        /// Loads and displays the view
        /// </summary>
        /// <param name="axElement">Element representing the view</param>
        /// <param name="aoTreeNode">Tree node representing the view</param>
        /// <param name="abFromRefresh">Shows if the view was refreshed</param>
        public override void ShowView(XmlElement axElement, TreeNode aoTreeNode, bool abFromRefresh)
        {
            base.ShowView(axElement, aoTreeNode, abFromRefresh);

            // Enable context menu
            m_MainForm.m_ChartControl.ContextMenuEnabled = true;

            // Load data
            m_MainForm.m_ChartControl.Charts[0].LoadData(GetDataSource(0), false, true);

            // Load themes
            if (m_MainForm.tscbColorTheme.SelectedItem == null)
            {
                // The view's own colour theme is used only while nothing is selected in the combo
                // box.
                if (mxViewData.HasAttribute("ColorTheme"))
                    m_MainForm.m_ChartControl.LoadTheme(mxViewData.GetAttribute("ColorTheme"));
            }
            else
            {
                m_MainForm.m_ChartControl.SuspendChartLayout();
                // Reapplies the colour theme chosen in the main form's combo box, so a user's
                // choice overrides the view's ColorTheme attribute; layout is suspended so the
                // theme is applied in one pass.
                m_MainForm.tscbColorTheme_SelectedIndexChanged(m_MainForm.tscbColorTheme, null);
                m_MainForm.m_ChartControl.ResumeChartLayout(false);
            }

            // Suspend chart layout
            m_MainForm.m_ChartControl.SuspendChartLayout();

            // Determine chart type
            if (mxViewData.HasAttribute("ChartType"))
            {
                ChartType oChartType = ChartType.Column;
                try
                {
                    // An unknown or misspelled chart type leaves the Column default in place
                    // instead of failing the view.
                    oChartType = (ChartType)Enum.Parse(typeof(ChartType), mxViewData.GetAttribute("ChartType"));
                }
                catch
                {
                }

                m_MainForm.m_ChartControl.Charts[0].Layout.Type = oChartType;
            }

            // Determine appearance theme
            if (mxViewData.HasAttribute("AppearanceTheme"))
            {
                // Themes load in a fixed order: colour, appearance, frame, then the ThemeList
                // entries, so a later theme can override settings from an earlier one.
                m_MainForm.m_ChartControl.LoadTheme(mxViewData.GetAttribute("AppearanceTheme"));
            }

            // Determine frame theme
            if (mxViewData.HasAttribute("FrameTheme"))
            {
                m_MainForm.m_ChartControl.LoadTheme(mxViewData.GetAttribute("FrameTheme"));
            }

            // Load themelist
            XmlNodeList themeNodeList = mxViewData.SelectNodes("ThemeList/Theme");
            foreach (XmlElement themeElem in themeNodeList)
            {
                m_MainForm.m_ChartControl.LoadTheme(themeElem.GetAttribute("File"));
            }

            // Set second chart
            if (mxViewData.GetAttribute("SecondChart") != Boolean.TrueString)
            {
                // Unless SecondChart is exactly "True", the second chart is removed and the first
                // chart is given the full 100 by 100 size.
                m_MainForm.m_ChartControl.Charts.RemoveChart(1);
                m_MainForm.m_ChartControl.Charts[0].Layout.Size = new System.Windows.Size(100, 100);
            }

            // Show every tenth category label for data view
            if (DataType == Demo.Views.DataType.DataView)
            {
                for (int i = 0; i < m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Count; i++)
                {
                    // Only every tenth label is shown, at indices 10, 20, 30 and so on; index 0 is
                    // hidden along with all the others.
                    if (i % 10 == 0 && i != 0)
                        m_MainForm.m_ChartControl.Charts[0].Layout.Categories[i].ShowLabel = true;
                    else
                        m_MainForm.m_ChartControl.Charts[0].Layout.Categories[i].ShowLabel = false;
                }
            }

            // Resume chart layout
            m_MainForm.m_ChartControl.ResumeChartLayout(false);
        }

        /// <summary>
        /// Actions after the view is shown
        /// </summary>
        /// <param name="abFromRefresh">Shows if the view was refreshed</param>
        public override void AfterShowView(bool abFromRefresh)
        {
            base.AfterShowView(abFromRefresh);

            // Drawing waits until ShowView has set data, themes and layout, so the chart is drawn
            // only once.
            m_MainForm.m_ChartControl.Draw();
        }

        /// <summary>
        /// Returns list with images.
        /// </summary>
        public override List<Bitmap> ViewImages
        {
            get
            {
                return m_ImageList;
            }
        }

        /// <summary>
        /// Gets the index of the image for the unselected node
        /// </summary>
        public override int UnselectedImageIndex
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the index of the image for the selected node
        /// </summary>
        public override int SelectedImageIndex
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the index of the image for the unselected expanded node
        /// </summary>
        public override int ExpandedUnselectedImageIndex
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Gets the index of the image for the expanded selected node
        /// </summary>
        public override int ExpandedSelectedImageIndex
        {
            get
            {
                return 0;
            }
        }
        #endregion

        #region <Protected Properties>

        /// <summary>
        /// Gets base node data type
        /// </summary>
        protected DataType DataType
        {
            get
            {
                // A missing or unparsable DataType attribute falls back to Random, so this getter
                // never throws.
                if (mxViewData.HasAttribute("DataType"))
                {
                    try
                    {
                        return (DataType)Enum.Parse(typeof(DataType), mxViewData.GetAttribute("DataType"));
                    }
                    catch 
                    {
                    }
                }
                else
                    return Demo.Views.DataType.Random;

                return Demo.Views.DataType.Random;
            }
        }
        #endregion

        #region <Utility>

        /// <summary>
        /// The chart every view shows: the main form's.
        /// </summary>
        internal static ChartControl chartControl
        {
            get
            {
                return m_MainForm.m_ChartControl;
            }
        }

        /// <summary>
        /// Loads the view's data and chart type into the chart and takes the chart's layout XML
        /// as the view's document.
        /// </summary>
        protected void LoadData()
        {
            chartControl.Charts[0].LoadData(GetDataSource(0), false, true);
            if (mxViewData.HasAttribute("ChartType"))
                chartControl.Charts[0].Layout.Type = (ChartType)Enum.Parse(typeof(ChartType), mxViewData.GetAttribute("ChartType"));
            m_xmlChart = chartControl.ChartDocument;
        }

        /// <summary>
        /// A parameter of the view's document changed: the chart is drawn from the document.
        /// </summary>
        protected virtual void ValueChanged(object sender, EventArgs e)
        {
            if (!m_bInitMode)
            {
                chartControl.ChartDocument = m_xmlChart;
                chartControl.Draw();
            }
        }

        /// <summary>
        /// Fills the combo box with the colour themes' captions.
        /// </summary>
        protected void FillColorsCombo(ComboBox acbColors)
        {
            FillThemesCombo(acbColors, m_lstColors);
        }

        /// <summary>
        /// Loads the colour theme selected in the combo box into the document and draws the chart.
        /// </summary>
        protected void LoadColors(ComboBox acbColors)
        {
            LoadTheme(acbColors, m_lstColors);
        }

        protected void FillAppearanceCombo(ComboBox acbAppearance)
        {
            FillThemesCombo(acbAppearance, m_lstAppearance);
        }

        protected void LoadAppearance(ComboBox acbAppearance)
        {
            LoadTheme(acbAppearance, m_lstAppearance);
        }

        private void FillThemesCombo(ComboBox acbThemes, SortedList alstThemes)
        {
            acbThemes.Items.Clear();
            foreach (string lsCaption in alstThemes.Keys)
            {
                acbThemes.Items.Add(lsCaption);
            }
        }

        private void LoadTheme(ComboBox acbThemes, SortedList alstThemes)
        {
            if (acbThemes.SelectedItem != null)
            {
                Cylarel.Chart.Layouts.Layout.LoadTheme((string)alstThemes[acbThemes.SelectedItem], m_xmlChart.DocumentElement);
                ValueChanged(acbThemes, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the chart data source used to handle the current view
        /// </summary>
        /// <returns>ChartData</returns>
        public IChartDataSource GetDataSource(int aiChartIdx)
        {
            IChartDataSource oDataSource = null;

            DataType oDataType = DataType;

            switch (oDataType)
            {
                case DataType.Random:   // Create random array 
                    // Attribute values that are missing or invalid fall back to 4 categories, 4
                    // series, a Min of 0 and a Max of 30.
                    int iCategoryCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("CategoryCount"), 4);
                    int iSeriesCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("SeriesCount"), 4);
                    bool bEmptyDataPoints = mxViewData.GetAttribute("EmptyDataPoints") == Boolean.TrueString;
                    // Categories form the rows and series the columns, matching the column
                    // orientation given to ArrayDataSource.
                    double[,] efDataArray = new double[iCategoryCount, iSeriesCount];
                    double dMin = ResourceLoader.GetDouble(mxViewData.GetAttribute("Min"), 0);
                    double dMax = ResourceLoader.GetDouble(mxViewData.GetAttribute("Max"), 30);
                    Random oRand = new Random();

                    for (int i = 0; i < iCategoryCount; i++)
                    {
                        for (int k = 0; k < iSeriesCount; k++)
                        {
                            if (bEmptyDataPoints)
                            {
                                // About 80 percent of points get a value and the rest become NaN,
                                // which the chart is left to treat as empty points.
                                if (oRand.Next(100) < 80)
                                    efDataArray[i, k] = dMin + (dMax - dMin) * oRand.NextDouble();
                                else
                                    efDataArray[i, k] = double.NaN;
                            }
                            else
                                efDataArray[i, k] = dMin + (dMax - dMin) * oRand.NextDouble();
                        }
                    }

                    oDataSource = new ArrayDataSource(efDataArray, DataOrientation.Column);
                    break;

                case DataType.XML: // Create data source from XML
                    XmlDocument oDoc = new XmlDocument();
                    Stream oXmlFileDataStream = ResourceLoader.GetFileStream(mxViewData.GetAttribute("File"), true);
                    // When the stream is missing, the document stays empty and DocumentElement is
                    // null when passed to the data source.
                    if (oXmlFileDataStream != null)
                    {
                        oDoc.Load(oXmlFileDataStream);
                        oXmlFileDataStream.Close();
                    }

                    // XPath indices start at 1, so chart index 0 selects Chart[1]. The {0} and {1}
                    // placeholders in the value path are left for XmlDataSource to fill with
                    // category and series names.
                    oDataSource = new XmlDataSource(oDoc.DocumentElement,
                        String.Format("Chart[{0}]", aiChartIdx + 1) + "/Data/Value[@Category='{0}' and @Series='{1}']/@Value",
                        String.Format("Chart[{0}]", aiChartIdx + 1) + "/Layout/Categories/Category/@Name",
                        String.Format("Chart[{0}]", aiChartIdx + 1) + "/Layout/SeriesList/Series/@Name", true);
                    break;

                case DataType.DataBase: // Create data from database
                    DataTable oTable = new DataTable("ChartData");
                    iCategoryCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("CategoryCount"), 4);
                    iSeriesCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("SeriesCount"), 4);

                    for (int i = 0; i < iSeriesCount; i++)
                    {
                        oTable.Columns.Add(String.Format("Series{0}", i + 1), typeof(Double));
                    }
                    oTable.Columns.Add("OperationData", typeof(DateTime));

                    // One slot per series plus a final slot for the timestamp column; the array is
                    // reused for every row because Rows.Add copies the values into the new row.
                    object[] efRowData = new object[iSeriesCount + 1];
                    dMin = ResourceLoader.GetDouble(mxViewData.GetAttribute("Min"), 0);
                    dMax = ResourceLoader.GetDouble(mxViewData.GetAttribute("Max"), 30);
                    oRand = new Random();
                    for (int i = 0; i < iCategoryCount; i++)
                    {
                        for (int k = 0; k < iSeriesCount; k++)
                        {
                            efRowData[k] = dMin + (dMax - dMin) * oRand.NextDouble();
                        }
                        // Timestamps run one minute apart and end one minute before now; with
                        // CategoryCount 4, rows get now-4, now-3, now-2 and now-1 minutes, so rows
                        // stay in ascending time order.
                        efRowData[iSeriesCount] = DateTime.Now.AddMinutes(-(iCategoryCount - i));
                        oTable.Rows.Add(efRowData);
                    }

                    // Only the series columns are passed as value columns; the timestamp column at
                    // index iSeriesCount is passed separately as the category column.
                    List<DataColumn> categoryColumns = new List<DataColumn>();
                    for (int i = 0; i < iSeriesCount; i++)
                    {
                        categoryColumns.Add(oTable.Columns[i]);
                    }
                    // Format time string
                    String sTimeFormat = null;

                    if (m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label != null)
                    {
                        sTimeFormat = m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format;
                    }
                    // Falls back to hour:minute labels when the chart has no label format yet;
                    // BeforeShowView sets this format before ShowView loads data, so the chart's
                    // format is normally used.
                    sTimeFormat = sTimeFormat == null ? "{0:hh:mm}" : sTimeFormat;
                    oDataSource = new DataTableDataSource(oTable, DataOrientation.Column, oTable.Columns[iSeriesCount], categoryColumns, sTimeFormat);
                    break;

                case DataType.DataView: // Create data from a filtered data view
                    DataTable oTable2 = new DataTable("ChartData");
                    iCategoryCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("CategoryCount"), 4);
                    iSeriesCount = ResourceLoader.GetInteger(mxViewData.GetAttribute("SeriesCount"), 4);

                    for (int i = 0; i < iSeriesCount; i++)
                    {
                        oTable2.Columns.Add(String.Format("Series{0}", i + 1), typeof(Double));
                    }
                    oTable2.Columns.Add("OperationData", typeof(DateTime));

                    object[] efRowData2 = new object[iSeriesCount + 1];
                    dMin = ResourceLoader.GetDouble(mxViewData.GetAttribute("Min"), 0);
                    dMax = ResourceLoader.GetDouble(mxViewData.GetAttribute("Max"), 30);
                    oRand = new Random();
                    for (int i = 0; i < iCategoryCount; i++)
                    {
                        for (int k = 0; k < iSeriesCount; k++)
                        {
                            efRowData2[k] = dMin + (dMax - dMin) * oRand.NextDouble();
                        }
                        // Same one-minute spacing as the table path; with 60 categories the filter
                        // below keeps rows 0 to 49, the first 50 minutes.
                        efRowData2[iSeriesCount] = DateTime.Now.AddMinutes(-(iCategoryCount - i));
                        oTable2.Rows.Add(efRowData2);
                    }

                    List<DataColumn> categoryColumns2 = new List<DataColumn>();
                    for (int i = 0; i < iSeriesCount; i++)
                    {
                        categoryColumns2.Add(oTable2.Columns[i]);
                    }
                    // Format time string
                    String sTimeFormat2 = null;

                    if (m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label != null)
                    {
                        sTimeFormat2 = m_MainForm.m_ChartControl.Charts[0].Layout.Categories.Label.Format;
                    }
                    sTimeFormat2 = sTimeFormat2 == null ? "{0:hh:mm}" : sTimeFormat2;

                    // Rows[0] and Rows[49] must exist, so this path needs CategoryCount of at
                    // least 50; the default of 4 throws here. The en-US culture keeps the dates in
                    // the month/day form that DataView filter literals between # signs are parsed
                    // as, whatever the user's culture; the fraction of a second keeps row 49 in.
                    String sFilter = String.Format(new CultureInfo("en-US"), "OperationData>=#{0:MM/dd/yyyy HH:mm:ss.fffffff}# AND OperationData<=#{1:MM/dd/yyyy HH:mm:ss.fffffff}#", oTable2.Rows[0]["OperationData"], oTable2.Rows[49]["OperationData"]);
                    DataView oDataView = new DataView(oTable2, sFilter, "", DataViewRowState.CurrentRows);
                    oDataSource = new DataViewDataSource(oDataView, DataOrientation.Column, oTable2.Columns[iSeriesCount], categoryColumns2, sTimeFormat2);
                    break;
            }

            return oDataSource;
        }

        /// <summary>
        /// Shows the layout view for the given layout component
        /// </summary>
        /// <param name="aoView">Layout view to show</param>
        /// <param name="aoLayoutData">Layout component edited by the view</param>
        protected void ShowLayoutView(Cylarel.Chart.LayoutViews.LayoutBaseView aoView, BaseLayoutComponent aoLayoutData)
        {
            ChartUtility.ShowLayoutView(m_MainForm.m_ChartControl, aoView, aoLayoutData);
        }
        #endregion
    }
}
