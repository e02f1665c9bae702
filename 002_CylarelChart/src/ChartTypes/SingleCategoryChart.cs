/*
 * Lays out a chart that plots one category at a time: a text title across the top and, below it, a
 * plot region whose concrete class is picked from the layer's chart type. The constructor calls
 * UpdateRegion, which disposes any earlier title and plot region and builds new ones as children
 * of this element. ArrangeElements then places the title at the top-left and gives the plot region
 * the remaining height, less a fixed gap and any shadow depth. Both regions are owned here and are
 * disposed either when they are rebuilt or when the chart is disposed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Cylarel.Chart.ChartTypes
{
    using Cylarel.Chart.Regions;
    using Cylarel.Chart.Layouts;
    using Cylarel.Chart.Licensing;

    // The base class for all the charts that plot a part of series at a time (Pie, Doughnut, Funnel,
    // Pyramid and Circular Gauge Charts)
    internal class SingleCategoryChart : ChartBase
    {
        // Fixed gap between the title of the chart
        // and the chart
        private const int TITLE_CHART_DISTANCE = 6;

        // Gets the chart title
        protected LabelRegion m_oTitle;

        // Gets the chart
        protected SingleCategoryChartRegion m_oChartRegion;

        // Gets the specific category being plotted;
        protected Dimension m_oCategory;

        static SingleCategoryChart() 
        {
            // Overriding the default style key makes WPF look up a style keyed by this type, not
            // the base class's style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SingleCategoryChart), new FrameworkPropertyMetadata(typeof(SingleCategoryChart)));
        }

        // Constructor
        public SingleCategoryChart(License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Layer aoLayer, Dimension aoCategory)
            : base(aoLicense, aoChart, aoLayer)
        {
            m_oCategory = aoCategory;
            // When the category carries an Original, that one is kept instead of the one passed
            // in, so the title and the plot region are built from the same underlying dimension.
            if (aoCategory.Original != null)
            {
                m_oCategory = aoCategory.Original;
            }

            // Create the regions
            UpdateRegion();
        }

        // Creates the Data Regions that make up the Chart
        internal override void UpdateRegion()
        {
            // The base regions are rebuilt first, and then the old title and plot region are
            // disposed before new ones replace them.
            base.UpdateRegion();

            // Clear any existing entries
            if (m_oTitle != null) m_oTitle.Dispose();
            if (m_oChartRegion != null) m_oChartRegion.Dispose();

            // With no category there is nothing to plot, so no title or plot region is created,
            // and ArrangeElements skips its layout because the title stays null.
            if (m_oCategory != null)
            {
                // Get the label for the category
                string lsLabel = "";
                // A hidden category label leaves the title text empty, but the title region is
                // still created and still takes up its height in the layout.
                if (m_oCategory.ShowLabel)
                {
                    lsLabel = GraphRegion.CreateDimensionLabel(m_Chart.Layout.Categories, m_oCategory);
                }

                // Create the title
                m_oTitle = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Categories.Label);
                // Stacked pie types (2D and 3D) always get an empty title, whatever the category
                // label says.
                m_oTitle.Text = m_Layer.ChartType != ChartType.PieStacked 
                    && m_Layer.ChartType != ChartType.Pie3DStacked ? lsLabel : "";
                this.Children.Add(m_oTitle);

                // And the chart
                m_oChartRegion = GetSingleCategoryChart();
                this.Children.Add(m_oChartRegion);
            }
        }

        // Arranges the child regions within the chart
        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // Layout only runs once there is at least one series, a title and a non-zero size.
            // Otherwise the children keep their previous placement.
            if (m_Layer.SeriesList.Count > 0 && m_oTitle != null && Height > 0 && Width > 0)
            {
                // Set up the title region
                Size loSize = m_oTitle.RegionSize;
                m_oTitle.SetMaxTextSize(new Size(Width, loSize.Height));
                m_oTitle.Arrange(new Rect(0, 0, Width, loSize.Height));
                Canvas.SetLeft(m_oTitle, 0);
                Canvas.SetTop(m_oTitle, 0);

                // Layout the main chart part
                double ldbl3DDepth = (m_Chart.Layout.Element.ShowShadow || m_Layer.SeriesList[m_Layer.SeriesList.Count - 1].Fill.ShowShadow
                    ? m_Layer.SeriesList[m_Layer.SeriesList.Count - 1].Fill.ShadowDepth
                    : 0);
                // The shadow depth comes from the last series and is reserved whenever the layout
                // or that series shows a shadow. Example: Height 300, title height 20 and depth 10
                // give 300 - 20 - 6 - 10 = 264, which is clamped at 0 if negative.
                double ldblHeight = Math.Max(0, Height - loSize.Height - TITLE_CHART_DISTANCE - ldbl3DDepth);
                // The shadow depth is also taken off the width, so with Width 400 and depth 10 the
                // plot region is 390 wide.
                m_oChartRegion.Width = Math.Max(0, Width - ldbl3DDepth);
                m_oChartRegion.Height = ldblHeight;
                m_oChartRegion.Arrange(new Rect(0, loSize.Height + TITLE_CHART_DISTANCE, Width, ldblHeight));
                Canvas.SetLeft(m_oChartRegion, 0);
                // The plot region starts just under the title plus the fixed gap, for example at
                // 20 + 6 = 26.
                Canvas.SetTop(m_oChartRegion, loSize.Height + TITLE_CHART_DISTANCE);
            }
        }

        // Frees up all the resources held by this object
        public override void Dispose()
        {
            // The m_bDisposed check keeps the child regions from being disposed twice, while
            // base.Dispose is still always called.
            if (!m_bDisposed)
            {
                if (m_oTitle != null) m_oTitle.Dispose();
                if (m_oChartRegion != null) m_oChartRegion.Dispose();
            }
            base.Dispose();
        }

        // Gets the type of chart to create
        private SingleCategoryChartRegion GetSingleCategoryChart()
        {
            SingleCategoryChartRegion loSingleCategoryChart = null;
            // Pie and PieStacked both map to PieChart, and only the 3D stacked pie has its own
            // class. Any other type falls back to a plain SingleCategoryChartRegion.
            switch (m_Layer.ChartType)
            {
                case ChartType.CircularGauge:
                    loSingleCategoryChart = new CircularGaugeChart(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Doughnut:
                    loSingleCategoryChart = new DoughnutChart(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Funnel:
                    loSingleCategoryChart = new FunnelChart(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Pie:
                case ChartType.PieStacked:
                    loSingleCategoryChart = new PieChart(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Pyramid:
                    loSingleCategoryChart = new PyramidChart(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Doughnut3D:
                    loSingleCategoryChart = new DoughnutChart3D(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Funnel3D:
                    loSingleCategoryChart = new FunnelChart3D(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Pie3D:
                    loSingleCategoryChart = new PieChart3D(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Pie3DStacked:
                    loSingleCategoryChart = new PieStackedChart3D(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                case ChartType.Pyramid3D:
                    loSingleCategoryChart = new PyramidChart3D(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
                default:
                    // This shouldn't happen
                    loSingleCategoryChart = new SingleCategoryChartRegion(m_License, m_Chart, m_Layer, m_oCategory);
                    break;
            }

            return loSingleCategoryChart;
        }

        // Gets the chart that visualizes the data
        internal SingleCategoryChartRegion ChartRegion
        {
            get { return m_oChartRegion; }
        }
    }
}
