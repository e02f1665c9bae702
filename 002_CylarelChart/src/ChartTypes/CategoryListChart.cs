#region Namespaces
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections.Generic;
using Cylarel.Chart.Charts;
using Cylarel.Chart.Data;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Regions;
using Border = Cylarel.Chart.Layouts.Border;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
#endregion Namespaces

namespace Cylarel.Chart.ChartTypes
{
    /// <summary>
    /// Chart made of one charting area per category.
    /// </summary>
    /// <remarks>
    /// Used for all layers with more than one category.  Each individual category is
    /// displayed in its own charting area.
    /// </remarks>
    internal class CategoryListChart: ChartBase 
    {
        static CategoryListChart()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CategoryListChart)
                , new FrameworkPropertyMetadata(typeof(CategoryListChart)));
        }

        protected List<SingleCategoryChart>			m_oCategoryCharts  = new List<SingleCategoryChart>();

        #region Constructor/Destructor/Initialization
        public CategoryListChart(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Cylarel.Chart.Regions.Layer aoLayer)
            : base(aoLicense, aoChart, aoLayer)
        {
        }
        #endregion Constructor/Destructor/Initialization
        #region Private Methods

        internal override void UpdateRegion()
        {
            base.UpdateRegion();
            // Children from the previous build are disposed before new ones are created, so each
            // rebuild leaves exactly one child per area in m_oCategoryCharts.
            foreach (SingleCategoryChart oCategoryChart in m_oCategoryCharts)
            {
                oCategoryChart.Dispose();
            }
            m_oCategoryCharts.Clear();
            // A 3D stacked pie draws every category in one chart area, so only one child is built,
            // from the first category; the layer must have at least one category here.
            if (this.m_Layer.ChartType == ChartType.Pie3DStacked)
			{
				SingleCategoryChart oCategoryChart = new SingleCategoryChart(this.m_License, m_Chart, this.m_Layer, this.m_Layer.Categories[0]);
				this.m_oCategoryCharts.Add(oCategoryChart);
				this.Children.Add(oCategoryChart);
			}
			else
			{
				for(int iCategoryIndex = 0; iCategoryIndex < this.m_Layer.Categories.Count; iCategoryIndex++)  
				{
					Dimension oCategory = this.m_Layer.Categories[iCategoryIndex];
					SingleCategoryChart oCategoryChart = new SingleCategoryChart(this.m_License, m_Chart, this.m_Layer, oCategory);
					this.m_oCategoryCharts.Add(oCategoryChart);
					this.Children.Add(oCategoryChart);
				}
			}
        }

        internal override void ArrangeElements()
        {
            base.ArrangeElements();

            // Layout is skipped when there are no series or the area has no size yet.
            if (this.m_Layer.SeriesList.Count > 0 && Height > 0 && Width > 0)
			{
				int iCategoryCount = this.m_Layer.Categories.Count;

				if (this.m_Layer.ChartType == ChartType.PieStacked)
				{
					double dRadius = Math.Min(Width, Height) / 2;
					// The radius is split into Count + 1 steps so that a hole of one step stays in
					// the middle. For example, a radius of 100 with 3 categories gives a step of
					// 25, rings of 100–75, 75–50 and 50–25, and a hole of radius 25.
					double dStepSize = dRadius / (this.m_Layer.Categories.Count + 1);
					double dCurrentRadius = dRadius;
					for (int iCategoryIndex = 0; iCategoryIndex < this.m_Layer.Categories.Count; iCategoryIndex++)
					{
						// Each ring is centred in the area and shrinks by one step per category,
						// so the first category is the outermost ring.
						Size oPieSize = new Size(2 * dCurrentRadius, 2 * dCurrentRadius);
						Point oPoint = new Point((Width - oPieSize.Width)/2, (Height - oPieSize.Height)/2);
						((Cylarel.Chart.ChartTypes.PieChart)this.m_oCategoryCharts[iCategoryIndex].ChartRegion).InnerRadius = dCurrentRadius - dStepSize;
						this.m_oCategoryCharts[iCategoryIndex].Width = oPieSize.Width;
						this.m_oCategoryCharts[iCategoryIndex].Height = oPieSize.Height;
						this.m_oCategoryCharts[iCategoryIndex].Arrange(new System.Windows.Rect(oPoint, oPieSize));
						Canvas.SetLeft(this.m_oCategoryCharts[iCategoryIndex], oPoint.X);
						Canvas.SetTop(this.m_oCategoryCharts[iCategoryIndex], oPoint.Y);						
						dCurrentRadius = dCurrentRadius - dStepSize;
					}
				}
				else if (this.m_Layer.ChartType == ChartType.Pie3DStacked)
				{
					// UpdateRegion built exactly one child for this chart type, so index 0 is the
					// only chart and fills the whole area.
					this.m_oCategoryCharts[0].Width = this.Width;
					this.m_oCategoryCharts[0].Height = this.Height;
					this.m_oCategoryCharts[0].Arrange(new System.Windows.Rect(0, 0, this.Width, this.Height));
					Canvas.SetLeft(this.m_oCategoryCharts[0], 0);
					Canvas.SetTop(this.m_oCategoryCharts[0], 0);
				}
				else
				{
					// The grid has ceil(sqrt(n)) columns and enough rows to hold n. For example, 5
					// categories give 3 columns and ceil(5/3) = 2 rows, with each cell 1/3 of the
					// width and 1/2 of the height.
					int iCategoryCountSqrt = Convert.ToInt32(Math.Ceiling(Math.Sqrt(iCategoryCount)));
					Size oChartSize = new Size(Width / iCategoryCountSqrt, Height / Math.Ceiling((double)iCategoryCount / (double)iCategoryCountSqrt));
					int iYLoc = 0;
					for(int iCategoryIndex = 0; iCategoryIndex < this.m_Layer.Categories.Count; )  
					{
						// iCategoryIndex advances here rather than in the outer loop, so the last
						// row may be only partly filled.
						for (int i = 0; i < iCategoryCountSqrt && iCategoryIndex < this.m_Layer.Categories.Count; i++, iCategoryIndex++)
						{
							System.Windows.Point oPoint = new System.Windows.Point(i * oChartSize.Width, iYLoc * oChartSize.Height);
							this.m_oCategoryCharts[iCategoryIndex].Width = oChartSize.Width;
							this.m_oCategoryCharts[iCategoryIndex].Height = oChartSize.Height;
							this.m_oCategoryCharts[iCategoryIndex].Arrange(new System.Windows.Rect(oPoint, oChartSize));
							Canvas.SetLeft(this.m_oCategoryCharts[iCategoryIndex], oPoint.X);
							Canvas.SetTop(this.m_oCategoryCharts[iCategoryIndex], oPoint.Y);
						}
						iYLoc++;
					}
				}
			}
        }
        #endregion Private Methods

        #region Public Methods
        public override void Dispose()
        {
            // Children are released only on the first call, while the base class is still always
            // disposed.
            if (!m_bDisposed)
            {
                // cleanup all managed objects
                foreach(SingleCategoryChart oCategoryChart in m_oCategoryCharts)
                {
                    oCategoryChart.Dispose();
                }
                m_oCategoryCharts.Clear();
            }
            base.Dispose();
        }
        #endregion Public Methods
    }
}
