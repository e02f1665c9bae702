/*
 * Hosts the demo: a tree of XML view definitions decides which demo view sits under one shared
 * chart control. Selecting a node builds the matching view, passes it the chart control and then
 * the node, sizes the view's grid row and redraws. On load the first node is selected so a chart
 * appears at start. When a node allows it, drilling down on the chart reloads values for the same
 * definition and switches the first chart to a random type.
 */
using System;
using System.Xml;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace Cylarel.Chart.Demo
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
        public MainWindow()
        {
            // Set before InitializeComponent so the window's content is built under the en-US UI
            // culture for this thread.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");

            this.InitializeComponent();
            
            // The first node is selected only once the window has loaded, because the tree's item
            // containers must exist before one can be looked up and selected.
            this.Loaded += MainWindow_Loaded;
            m_ChartControl.CallingAssembly = this.GetType().Assembly;
            m_ChartControl.UnlockKey = m_ChartControl.Decrypt("");
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Select first node, so graph can be drawn
            DependencyObject oDependencyObject = m_tvDemoView.ItemContainerGenerator.ContainerFromItem(m_tvDemoView.Items[0]);
            
            ((TreeViewItem)oDependencyObject).IsSelected = true;

            m_ChartControl.Draw();
        }

        private void PrintImage(object sender, RoutedEventArgs e)
        {
            ChartUtilities.Print(m_ChartControl);
        }

        private void ShowProperties(object sender, RoutedEventArgs e)
        {
            ChartLayoutDialog oDialog = new ChartLayoutDialog();
            oDialog.Charts = m_ChartControl.Charts;
            oDialog.ShowDialog();
        }
        private void SaveImage(object sender, RoutedEventArgs e)
        {
            ChartUtilities.SaveImageToFile(m_ChartControl);
        }

        private void SelectedItemChanged(object sender, RoutedEventArgs e)
        {
            XmlElement xSelectedItem = (XmlElement)m_tvDemoView.SelectedItem;
            if (xSelectedItem != null)
            {
                m_oViewPanel.Children.Clear();

                // Null means the node's View attribute names no known view, and the else branch
                // then collapses the view row to zero height.
                UserControl oUserControl = Views.DemoViewHelper.GetViewByData(xSelectedItem);
                if (oUserControl != null && oUserControl is Views.IDemoView )
                {
                    Views.IDemoView oDemoView = (Views.IDemoView)oUserControl;
                    // ChartControl is assigned before ViewDefinition because a view's definition
                    // setter can load data into the control it was given and draw it, as
                    // IntroductionView does.
                    oDemoView.ChartControl = m_ChartControl;
                    oDemoView.ViewDefinition = xSelectedItem;

                    oUserControl.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
                    // The row gets the view's design minimum plus 5 pixels, so a MinHeight of 200
                    // gives a row of 205. MinHeight is then cleared so the stretched view is sized
                    // only by that row.
                    m_oChartGrid.RowDefinitions[1].Height = new GridLength(oUserControl.MinHeight + 5);
                    oUserControl.MinHeight = 0;

                    m_oViewPanel.Children.Add(oUserControl);

                    // GetAttribute returns an empty string when the attribute is absent, so only
                    // the exact text "True" turns drill-down on.
                    if (xSelectedItem.GetAttribute("AllowDrillDown") == Boolean.TrueString)
                    {
                        // Selecting a node without a view keeps the handler, so it is removed first to be added once.
                        m_ChartControl.DrillDown -= new DrillDownEventHandler(ChartControl_DrillDown);
                        m_ChartControl.DrillDown += new DrillDownEventHandler(ChartControl_DrillDown);
                    }
                    else
                    {
                        m_ChartControl.DrillDown -= new DrillDownEventHandler(ChartControl_DrillDown);
                    }
                }
                else
                {
                    m_oChartGrid.RowDefinitions[1].Height = new GridLength(0);
                }

                // The chart is redrawn whether or not a view was found, so it shows whatever the
                // new view loaded.
                m_ChartControl.Draw();
            }
        }

        private void ItemExpanded(object sender, RoutedEventArgs e)
        {
            HierarchicalDataTemplate oExpandedTemplate;
            oExpandedTemplate = (HierarchicalDataTemplate)this.Resources["ExpandedTemplate"];
            ((TreeViewItem)e.OriginalSource).HeaderTemplate = oExpandedTemplate;
        }

        private void ItemCollapsed(object sender, RoutedEventArgs e)
        {
            HierarchicalDataTemplate oCollapsedTemplate;
            oCollapsedTemplate = (HierarchicalDataTemplate)this.Resources["CollapsedTemplate"];
            ((TreeViewItem)e.OriginalSource).HeaderTemplate = oCollapsedTemplate;
        }

        private void ChartControl_DrillDown(Object sender, DrillDownRoutedEventArgs aoEventArgs)
        {
            // The clicked category and series are reported before the data is regenerated.
            String sResponse = String.Format("Details asked for the\nCategory: {0}\nSeries: {1}", aoEventArgs.Category.Name, aoEventArgs.Series.Name);
            MessageBox.Show(sResponse,"Drill Down",MessageBoxButton.OK,MessageBoxImage.Asterisk);

            XmlElement xSelectedItem = (XmlElement)m_tvDemoView.SelectedItem;
            if (xSelectedItem != null)
            {
                // The recalculate-only reload keeps the existing charts and refills them with
                // fresh values from the same chart definitions.
                Views.DemoViewHelper.LoadData(m_ChartControl, xSelectedItem, true);

                Random oRandomGenerator = new Random();
                Layouts.ChartType oType = Layouts.ChartType.Line;
                // Next(5) yields 0 to 4, one value per case, so each of the five types can be
                // picked. Line is also the initial value.
                int iResult = oRandomGenerator.Next(5);
                switch (iResult)
                {
                    case  0:
                        oType = Layouts.ChartType.Line;
                        break;
                    case  1:
                        oType = Layouts.ChartType.Spline;
                        break;
                    case  2:
                        oType = Layouts.ChartType.Bar;
                        break;
                    case  3:
                        oType = Layouts.ChartType.Stacked;
                        break;
                    case  4:
                        oType = Layouts.ChartType.Pie;
                        break;
                }

                // Only the first chart's type changes; any later chart keeps its type.
                m_ChartControl.Charts[0].Layout.Type = oType;
                m_ChartControl.Draw();
            }
        }
    }
}
