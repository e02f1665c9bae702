/*
 * Turns the XML view definitions into chart content and controls. The demo view is chosen by the
 * node's View attribute. Chart data sources are built from Charts/Chart elements (random arrays,
 * an XML file, a generated DataTable or a filtered DataView) and loaded into the control's charts
 * by position. Themes come from Themes/Theme elements. Theme drop-downs and layout-editor buttons
 * are built from DropDowns and Buttons, and their Tag carries the chart control or layout
 * component that the static handlers act on.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Cylarel.Chart.Data;

namespace Cylarel.Chart.Demo.Views
{
    class DemoViewHelper
    {
        /// <summary>
        /// Each call returns a new control instance. A View value that matches no case, including
        /// an absent attribute, yields null, which the caller treats as having no view.
        /// </summary>
        public static UserControl GetViewByData(XmlElement axViewDefinition)
        {
            switch (axViewDefinition.GetAttribute("View"))
            {
                case "IntroductionView":
                    return new IntroductionView();
                case "ChartTypeView":
                    return new ChartTypeView();
                case "CodeSampleView":
                    return new CodeSampleView();
                case "RichTextBoxView":
                    return new RichTextBoxView();
            }
            return null;
        }

        /// <summary>
        /// Themes are loaded in document order, so a later Theme element is applied after the
        /// earlier ones. Nothing happens if either argument is null.
        /// </summary>
        public static void LoadThemes(ChartControl aoChartControl, XmlElement axViewDefinition)
        {
            if (aoChartControl != null && axViewDefinition != null)
            {
                XmlNodeList oNodes;
                oNodes = axViewDefinition.SelectNodes("Themes/Theme");

                foreach (XmlElement xElement in oNodes)
                {
                    aoChartControl.LoadTheme(xElement.GetAttribute("Source"));
                }
            }
        }

        /// <summary>
        /// This overload does a full reload; the three-argument form with true only recalculates
        /// the existing charts.
        /// </summary>
        public static void LoadData(ChartControl aoChartControl, XmlElement axViewDefinition)
        {
            LoadData(aoChartControl, axViewDefinition, false);
        }

        /// <summary>
        /// Chart definitions map onto chart slots by position. The slot index advances only when a
        /// data source was built, so a definition with an unknown DataType leaves no gap: Random,
        /// unknown, XML fills charts 0 and 1.
        /// </summary>
        public static void LoadData(ChartControl aoChartControl, XmlElement axViewDefinition, bool abRecalculateOnly)
        {
            if (aoChartControl != null && axViewDefinition != null)
            {
                XmlNodeList oNodes;
                oNodes = axViewDefinition.SelectNodes("Charts/Chart");

                int iChartIndex = 0;
                if (!abRecalculateOnly)
                {
                    // On a full reload the charts at positions 1 and 0 are removed, in that order,
                    // before the definitions are loaded.
                    aoChartControl.Charts.RemoveChart(1);
                    aoChartControl.Charts.RemoveChart(0);
                }

                IChartDataSource oDataSource;
                foreach (XmlElement xElement in oNodes)
                {
                    oDataSource = CreateDataSource(iChartIndex, xElement);
                    if (oDataSource != null)
                    {
                        // The same slot index that was passed to CreateDataSource is used here, so
                        // an XML source reads the Chart element that matches the slot it fills.
                        aoChartControl.Charts[iChartIndex].LoadData(oDataSource, abRecalculateOnly, true);
                        iChartIndex++;
                    }
                }
            }
        }

        /// <summary>
        /// Builds one data source from a Chart element's DataType. An unknown or missing type
        /// returns null, which LoadData skips. The numeric attributes fall back to 4 categories, 4
        /// series and a value range of 0 to 30 when ResourceLoader returns its default.
        /// </summary>
        private static IChartDataSource CreateDataSource(int aiChartIndex, XmlElement axChartDefinition)
        {
            IChartDataSource oChartDataSource = null;
            // The string comparison is exact, so "true" in lower case does not enable empty data
            // points.
            Boolean bEmptyDataGap = axChartDefinition.GetAttribute("EmptyDataPoints") == Boolean.TrueString;

            switch (axChartDefinition.GetAttribute("DataType"))
            {
                case "Random":
                    int iCategories = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("CategoryCount"), 4);
                    int iSeries = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("SeriesCount"), 4);
                    // The array is indexed [category, series], which matches the SeriesPerColumn
                    // orientation given to ArrayDataSource below.
                    double[,] oData = new double[iCategories, iSeries];

                    double dMin = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Min"), 0);
                    double dMax = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Max"), 30);

                    Random oRandomGenerator = new Random();

                    for (int icount = 0; icount < iCategories; icount++)
                    {
                        for (int jcount = 0; jcount < iSeries; jcount++)
                        {
                            if (bEmptyDataGap)
                            {
                                // Next(100) returns 0 to 99, so a value is kept when it is below
                                // 80, about 80% of the time. The remaining points become NaN,
                                // which marks the gaps.
                                if (oRandomGenerator.Next(100) < 80)
                                {
                                    // Scales NextDouble's [0, 1) into [min, max): with min 10, max
                                    // 20 and a draw of 0.25, the value is 10 + 10 * 0.25 = 12.5.
                                    oData[icount, jcount] = dMin + (dMax - dMin) * oRandomGenerator.NextDouble();
                                }
                                else
                                {
                                    oData[icount, jcount] = Double.NaN;
                                }
                            }
                            else
                            {
                                oData[icount, jcount] = dMin + (dMax - dMin) * oRandomGenerator.NextDouble();
                            }
                        }
                    }

                    oChartDataSource = new ArrayDataSource(oData, DataOrientation.SeriesPerColumn);
                    break;
                case "XML":
                    XmlDocument xDocument = new XmlDocument();
                    // The XML case reads a whole file whose root holds one Chart element per
                    // chart. The stream is closed as soon as the document has loaded.
                    Stream oSourceStream = ResourceLoader.GetFileStream(axChartDefinition.GetAttribute("Source"), true);
                    if (oSourceStream != null)
                    {
                        xDocument.Load(oSourceStream);
                        oSourceStream.Close();
                    }
                    // XPath positions start at 1, so slot 0 reads Chart[1]. Only the prefix goes
                    // through String.Format, so the {0} and {1} placeholders in the value path
                    // survive for the data source to fill with each category and series name.
                    oChartDataSource = new XmlDataSource(xDocument.DocumentElement,
                                                         String.Format("Chart[{0}]", aiChartIndex + 1) + "/Data/Value[@Category='{0}' and @Series='{1}']/@Value",
                                                         String.Format("Chart[{0}]", aiChartIndex + 1) + "/Layout/Categories/Category/@Name",
                                                         String.Format("Chart[{0}]", aiChartIndex + 1) + "/Layout/SeriesList/Series/@Name",
                                                         true);
                    break;
                case "Database":
                    // Builds a table with one double column per series, named Series1 to SeriesN,
                    // and then an OperationData timestamp column at index iSeries, which the chart
                    // uses for categories.
                    DataTable oTable = new DataTable("ChartData");
                    iCategories = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("CategoryCount"), 4);
                    iSeries = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("SeriesCount"), 4);

                    for (int icount = 0; icount < iSeries; icount++)
                    {
                        oTable.Columns.Add(String.Format("Series{0}", icount + 1), typeof(double));
                    }
                    oTable.Columns.Add("OperationData", typeof(DateTime));

                    // One array holds a whole row: the series values followed by the timestamp in
                    // the last slot.
                    object[] oItemArray = new object[iSeries + 1];
                    dMin = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Min"), 0);
                    dMax = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Max"), 30);

                    Random oRandom = new Random();
                    for (int icount = 0; icount < iCategories; icount++)
                    {
                        for (int jcount = 0; jcount < iSeries; jcount++)
                        {
                            oItemArray[jcount] = dMin + (dMax - dMin) * oRandom.NextDouble();
                        }
                        // Rows are stamped in ascending time, ending one minute before now. With 4
                        // categories the offsets are -4, -3, -2 and -1 minutes.
                        oItemArray[iSeries] = DateTime.Now.AddMinutes(-(iCategories - icount));
                        // Rows.Add builds a new row from the array's values, so the same array can
                        // be refilled for the next row.
                        oTable.Rows.Add(oItemArray);
                    }

                    DataColumnCollection oColumns = oTable.Columns;
                    System.Collections.Generic.List<DataColumn> oSeriesColumns = new System.Collections.Generic.List<DataColumn>();
                    // The first iSeries columns are the value series; the timestamp column is left
                    // out and passed separately as the category column.
                    for (int icount = 0; icount < iSeries; icount++)
                    {
                        oSeriesColumns.Add(oColumns[icount]);
                    }

                    // Category labels come from the timestamp column through the "{0:hh:mm}"
                    // format string.
                    oChartDataSource = new DataTableDataSource(oTable, DataOrientation.SeriesPerColumn, oColumns[iSeries], oSeriesColumns, "{0:hh:mm}");
                    break;
                case "DataView":
                    // Builds the same kind of generated table as the Database case, then exposes
                    // it through a filtered DataView instead of the table itself.
                    DataTable oDataTable = new DataTable("ChartData");
                    iCategories = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("CategoryCount"), 4);
                    iSeries = ResourceLoader.GetInteger(axChartDefinition.GetAttribute("SeriesCount"), 4);

                    for (int icount = 0; icount < iSeries; icount++)
                    {
                        oDataTable.Columns.Add(String.Format("Series{0}", icount + 1), typeof(double));
                    }
                    oDataTable.Columns.Add("OperationData", typeof(DateTime));

                    object[] oDataViewItemArray = new object[iSeries + 1];
                    dMin = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Min"), 0);
                    dMax = ResourceLoader.GetDouble(axChartDefinition.GetAttribute("Max"), 30);

                    Random oDataViewRandom = new Random();
                    for (int icount = 0; icount < iCategories; icount++)
                    {
                        for (int jcount = 0; jcount < iSeries; jcount++)
                        {
                            oDataViewItemArray[jcount] = dMin + (dMax - dMin) * oDataViewRandom.NextDouble();
                        }
                        oDataViewItemArray[iSeries] = DateTime.Now.AddMinutes(-(iCategories - icount));
                        oDataTable.Rows.Add(oDataViewItemArray);
                    }

                    DataColumnCollection oDataViewColumns = oDataTable.Columns;
                    System.Collections.Generic.List<DataColumn> oDataViewSeriesColumns = new System.Collections.Generic.List<DataColumn>();
                    for (int icount = 0; icount < iSeries; icount++)
                    {
                        oDataViewSeriesColumns.Add(oDataViewColumns[icount]);
                    }

                    // The filter reads dates in the invariant culture; the fraction of a second keeps the bounds equal to the rows'.
                    String sFilter = String.Format(System.Globalization.CultureInfo.InvariantCulture, "OperationData>=#{0:MM/dd/yyyy HH:mm:ss.fffffff}# AND OperationData<=#{1:MM/dd/yyyy HH:mm:ss.fffffff}#", oDataTable.Rows[0]["OperationData"], oDataTable.Rows[Math.Min(49, oDataTable.Rows.Count - 1)]["OperationData"]);
                    // Because the timestamps ascend, the bounds taken from row 0 and row min(49,
                    // count - 1) keep at most the first 50 rows. With 4 categories that is rows 0
                    // to 3, so every row; with 100 categories it is rows 0 to 49. The empty sort
                    // string leaves the rows in table order.
                    DataView oView = new DataView(oDataTable, sFilter, "", DataViewRowState.CurrentRows);

                    // The chart reads rows through the view, so only the rows that pass the filter
                    // are charted.
                    oChartDataSource = new DataViewDataSource(oView, DataOrientation.SeriesPerColumn, oDataTable.Columns[iSeries], oDataViewSeriesColumns, "{0:hh:mm}");
                    break;
            }

            return oChartDataSource;
        }

        /// <summary>
        /// Maps a dotted path from a Button's Layout attribute to the live layout object it names.
        /// Paths under Charts.Chart refer to the first chart. An unmatched path returns null.
        /// </summary>
        private static Layouts.BaseLayoutComponent GetLayoutComponent(ChartControl aoChartControl, String asComponent)
        {
            Layouts.BaseLayoutComponent oComponent = null;
            switch (asComponent)
            {
                case "Charts.ControlLayout":
                    oComponent = aoChartControl.Charts.ControlLayout;
                    break;
                case "Charts.ControlLayout.Fill":
                    oComponent = aoChartControl.Charts.ControlLayout.Fill;
                    break;
                case "Charts.ControlLayout.Titles":
                    oComponent = aoChartControl.Charts.ControlLayout.Titles;
                    break;
                case "Charts.ControlLayout.Footers":
                    oComponent = aoChartControl.Charts.ControlLayout.Footers;
                    break;
                case "Charts.ControlLayout.Titles.Title":
                    // Only the first title is reachable from a path.
                    oComponent = aoChartControl.Charts.ControlLayout.Titles[0];
                    break;
                case "Charts.ControlLayout.Titles.Title.Fill":
                    oComponent = aoChartControl.Charts.ControlLayout.Titles[0].Style.Fill;
                    break;
                case "Charts.Chart.Layout.Legend":
                    oComponent = aoChartControl.Charts[0].Layout.Legend;
                    break;
                case "Charts.Chart.Layout.Legend.Style.Fill":
                    oComponent = aoChartControl.Charts[0].Layout.Legend.Style.Fill;
                    break;
                case "Charts.Chart.Layout.Legend.ShapeDefinition":
                    oComponent = aoChartControl.Charts[0].Layout.Legend.ShapeDefinition;
                    break;
                case "Charts.Chart.Layout.ScaleAndGrid.Scale":
                    oComponent = aoChartControl.Charts[0].Layout.ScaleAndGrid.Scale;
                    break;
                case "Charts.Chart.Layout.ScaleAndGrid.Grid":
                    oComponent = aoChartControl.Charts[0].Layout.ScaleAndGrid.Grid;
                    break;
                case "Charts.Chart.Layout.ScaleAndGrid":
                    oComponent = aoChartControl.Charts[0].Layout.ScaleAndGrid;
                    break;
                case "Charts.Chart.Layout.Element":
                    oComponent = aoChartControl.Charts[0].Layout.Element;
                    break;
                case "Charts.Chart.Layout.Element.Border":
                    oComponent = aoChartControl.Charts[0].Layout.Element.Border;
                    break;
                case "Charts.Chart.Layout.Element.ElementLabel":
                    oComponent = aoChartControl.Charts[0].Layout.Element.ElementLabel;
                    break;
                case "Charts.Chart.Layout.Element.ElementLabel.Style.Fill":
                    oComponent = aoChartControl.Charts[0].Layout.Element.ElementLabel.Style.Fill;
                    break;
                case "Charts.Chart.Layout.Categories.Title":
                    oComponent = aoChartControl.Charts[0].Layout.Categories.Title;
                    break;
                case "Charts.Chart.Layout.SeriesList.Title":
                    oComponent = aoChartControl.Charts[0].Layout.SeriesList.Title;
                    break;
                case "Charts.Chart.Layout.Values.Title":
                    oComponent = aoChartControl.Charts[0].Layout.Values.Title;
                    break;
                case "Charts.Chart.Layout.SecondYAxis.Title":
                    oComponent = aoChartControl.Charts[0].Layout.SecondYAxis.Title;
                    break;
                case "Charts.Chart.Layout.Categories.Label":
                    oComponent = aoChartControl.Charts[0].Layout.Categories.Label;
                    break;
                case "Charts.Chart.Layout.SeriesList.Label":
                    oComponent = aoChartControl.Charts[0].Layout.SeriesList.Label;
                    break;
                case "Charts.Chart.Layout.Values.Label":
                    oComponent = aoChartControl.Charts[0].Layout.Values.Label;
                    break;
                case "Charts.Chart.Layout.SecondYAxis.Label":
                    oComponent = aoChartControl.Charts[0].Layout.SecondYAxis.Label;
                    break;
                case "Charts.Chart.Layout.Categories.Tooltip":
                    oComponent = aoChartControl.Charts[0].Layout.Categories.Tooltip;
                    break;
                case "Charts.Chart.Layout.SeriesList.Tooltip":
                    oComponent = aoChartControl.Charts[0].Layout.SeriesList.Tooltip;
                    break;
                case "Charts.Chart.Layout.Values.Tooltip":
                    oComponent = aoChartControl.Charts[0].Layout.Values.Tooltip;
                    break;
                case "Charts.Chart.Layout.DataGrid":
                    oComponent = aoChartControl.Charts[0].Layout.DataGrid;
                    break;
                case "Charts.Chart.Layout.DataGrid.Style":
                    oComponent = aoChartControl.Charts[0].Layout.DataGrid.Style;
                    break;
                case "Charts.Chart.Layout.DataGrid.Style.Fill":
                    oComponent = aoChartControl.Charts[0].Layout.DataGrid.Style.Fill;
                    break;
                case "Charts.Chart.Layout.DataGrid.ShapeDefinition":
                    oComponent = aoChartControl.Charts[0].Layout.DataGrid.ShapeDefinition;
                    break;
                case "Charts.Chart.Layout.SeriesList.Series":
                    // The path resolves to SeriesList[1], the second series, not the first.
                    oComponent = aoChartControl.Charts[0].Layout.SeriesList[1];
                    break;
                case "Charts.Chart.Layout.AnnotationList.Annotation":
                    // Only the first annotation of the first chart is reachable from a path.
                    oComponent = aoChartControl.Charts[0].Layout.AnnotationList[0];
                    break;
                case "Charts.Chart.Layout.AnnotationList.Annotation.ShapeDefinition":
                    oComponent = aoChartControl.Charts[0].Layout.AnnotationList[0].ShapeDefinition;
                    break;
                case "Charts.Chart.Layout.AnnotationList.Annotation.Style.Fill":
                    oComponent = aoChartControl.Charts[0].Layout.AnnotationList[0].Style.Fill;
                    break;
            }

            return oComponent;
        }

        /// <summary>
        /// Rebuilds the button panel from the definition. All theme drop-downs are added before any
        /// layout buttons, so they appear first. The chart control is needed here to find the
        /// window whose resources supply the drop-down item template.
        /// </summary>
        public static void CreateButtons(System.Windows.Controls.StackPanel aoButtonPanel, ChartControl aoChartControl, XmlElement axViewDefinition)
        {
            if (aoButtonPanel != null && axViewDefinition != null)
            {
                aoButtonPanel.Children.Clear();

                // Create drop downs
                XmlNodeList oDropDowns;
                oDropDowns = axViewDefinition.SelectNodes("DropDowns/DropDown");

                foreach (XmlElement oDropDown in oDropDowns)
                {
                    // Only drop-downs whose Type is Theme are built; any other type is ignored.
                    if (oDropDown.GetAttribute("Type") == "Theme")
                    {
                        StackPanel oPanel = new StackPanel();
                        oPanel.Orientation = Orientation.Horizontal;
                        TextBlock oDropDownLabel = new TextBlock();
                        oDropDownLabel.Text = oDropDown.GetAttribute("Label") + ":";
                        oDropDownLabel.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        oPanel.Children.Add(oDropDownLabel);

                        ComboBox oComboBox = new ComboBox();
                        oComboBox.Margin = new System.Windows.Thickness(5.0, 0.0, 0.0, 0.0);
                        oComboBox.Width = 150;
                        oComboBox.IsEditable = false;

                        // The item template is looked up in the resources of the window that
                        // contains the chart control, so the control must already be inside a
                        // window with a ThemeDropDownItem resource.
                        Window oWindow = ChartUtilities.FindWindow(aoChartControl);
                        oComboBox.ItemTemplate = (DataTemplate)oWindow.Resources["ThemeDropDownItem"];
                        // The items are the Option XmlElements themselves; Themes_SelectionChanged
                        // reads the Value attribute of the selected one.
                        oComboBox.ItemsSource = oDropDown.SelectNodes("Option");
                        oComboBox.SelectionChanged += Themes_SelectionChanged;
                        // The static handler has no other link to the chart, so the Tag carries
                        // it.
                        oComboBox.Tag = aoChartControl;

                        oPanel.Children.Add(oComboBox);
                        aoButtonPanel.Children.Add(oPanel);
                    }
                }

                // Create buttons
                XmlNodeList oButtons;
                oButtons = axViewDefinition.SelectNodes("Buttons/Button");

                foreach (XmlElement axElement in oButtons)
                {
                    // Button elements without a Layout attribute produce no button.
                    if (axElement.HasAttribute("Layout"))
                    {
                        Button oButton = new Button();
                        StackPanel oButtonPanel = new StackPanel();
                        oButtonPanel.Orientation = Orientation.Horizontal;

                        Layouts.BaseLayoutComponent oComponent = GetLayoutComponent(aoChartControl, axElement.GetAttribute("Layout"));
                        // The icon is a pack URI into the chart library assembly's resources, with
                        // the relative path given by GetImageURIByData for this component.
                        String sImageUrl = "pack://application:,,,/Cylarel.Chart;component/" + ChartUtilities.GetImageURIByData(oComponent);
                        Image oImage = new Image();
                        oImage.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(sImageUrl));
                        oImage.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        oImage.Height = 24; oImage.Width = 24;
                        oButtonPanel.Children.Add(oImage);

                        TextBlock oTextBlock = new TextBlock();
                        // An explicit Text attribute overrides the default caption derived from
                        // the component.
                        if (axElement.HasAttribute("Text"))
                        {
                            oTextBlock.Text = axElement.GetAttribute("Text");
                        }
                        else
                        {
                            oTextBlock.Text = ChartUtilities.GetViewNameByData(oComponent);
                        }
                        oTextBlock.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        oButtonPanel.Children.Add(oTextBlock);

                        oButton.Content = oButtonPanel;
                        // The Tag carries the resolved component so LayoutButton_Click can open
                        // its editor.
                        oButton.Tag = oComponent;
                        oButton.Click += LayoutButton_Click;


                        aoButtonPanel.Children.Add(oButton);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the selected Option's Value as a theme source on the chart stored in the combo
        /// box's Tag, then redraws. The type check skips a null or non-element selection.
        /// </summary>
        private static void Themes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox oComboBox = (ComboBox)sender;
            if (oComboBox.SelectedItem != null && oComboBox.SelectedItem is XmlElement)
            {
                XmlElement oXmlElement = (XmlElement)oComboBox.SelectedItem;
                ChartControl oChartControl = (ChartControl)oComboBox.Tag;

                oChartControl.LoadTheme(oXmlElement.GetAttribute("Value"));
                oChartControl.Draw();
            }
        }

        /// <summary>
        /// Opens the layout editor for the component stored in the button's Tag.
        /// </summary>
        private static void LayoutButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button) // No check needed but just in case
            {
                Button oButton = (Button)sender;
                if (oButton.Tag != null && oButton.Tag is Layouts.BaseLayoutComponent)
                {
                    Layouts.BaseLayoutComponent oComponent = (Layouts.BaseLayoutComponent)oButton.Tag;

                    // The editor is centered on the window that contains the component's chart
                    // control.
                    ChartUtilities.EditLayoutComponent(oComponent, WindowStartupLocation.CenterOwner, ChartUtilities.FindWindow(oComponent.ChartControl));
                }
            }
        }
    }
}
