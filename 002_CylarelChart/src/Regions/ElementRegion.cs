/*
 * Draws one chart element (the cell of one category and one series of a layer) as a shape and
 * turns a double-click on it into a drill-down event. CreateFinalElementFill combines the region's
 * own fill, or else the series fill, with the chart's element layout: alpha, shadow, border and
 * bevel. The constructor calls it once to build the bitmap effect, and OnRender calls it again on
 * every draw. OnRender takes a shape definition from the series, the category or the chart type
 * and derives shape parameters from the region size, the border margins and the shadow depth.
 * Mouse down records whether the press was a double-click, and mouse up acts on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.Regions
{
    /// <summary>
    /// Represents the section that draws rectangles in a stacked or grouped bar/column chart or a bubble or line chart in which case an ellipse is drawn.
    /// </summary>
    internal class ElementRegion : BaseChartRegion
    {   
        #region Private Member Variables

        /// <summary>
        /// Supplies the data value and percentage for the tooltip, and the chart type that decides
        /// the shape, alpha and shadow.
        /// </summary>
        private Layer m_oLayer;
        private Dimension m_oSeries;
        private Dimension m_oCategory;
        
        /// <summary>
        /// When set, this is the base of the final fill in place of the series fill; null means the
        /// series fill is used.
        /// </summary>
        private Fill m_oElementFill = null;

        /// <summary>
        /// When true, OnRender draws only a transparent rectangle and CreateFinalElementFill forces
        /// the fill alpha to zero.
        /// </summary>
        private bool m_bTransparentDataPoints = false;

        /// <summary>
        /// Written on mouse down and read on the following mouse up.
        /// </summary>
        private bool m_bDoubleClick;

        #endregion Private Member Variables

        #region Constructor

        static ElementRegion()
        {
            // Makes WPF look up the default style keyed to ElementRegion rather than the one for
            // the base class.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ElementRegion), new FrameworkPropertyMetadata(typeof(ElementRegion)));
        }

        public ElementRegion(License aoLicense, Layouts.Chart aoChart, Layer aoLayer,
            Dimension aoCategory, Dimension aoSeries) : base(aoLicense, aoChart)
        {
            m_oLayer = aoLayer;
            m_oCategory = aoCategory;
            m_oSeries = aoSeries;

            // At this point ElementFill is still null and TransparentDataPoints is false, so the
            // effect is built from the series fill. A fill assigned later through ElementFill
            // changes what OnRender draws but not this bitmap effect.
            Fill loFinalElementFill = CreateFinalElementFill();
            this.BitmapEffect = ChartRegionDecorator.CreateEffectGroup(loFinalElementFill);
 
			if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
			{
				// The layer data is indexed by category first, then series; the tooltip is
				// prepared only when a tooltip format is set.
				double value = m_oLayer.Data[aoCategory.Index, aoSeries.Index];
				double percentage = m_oLayer.CalculatePercentage(value, aoCategory, aoSeries);
				TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(aoCategory.Title, aoSeries.Title, value, percentage);
			}

        	MouseLeftButtonDown += ElementRegion_MouseLeftButtonDown;
            MouseLeftButtonUp += ElementRegion_MouseLeftButtonUp;
        }

        /// <summary>
        /// Creates a context menu for this region on demand.
        /// </summary>
        protected override void CreateContextMenuOnDemand()
        {
            // The menu is built on the first call only; later calls reuse it. Each item opens the
            // parameters for its own dimension, series first and then category.
            if(this.ContextMenu == null)
            {
                ContextMenu = new ContextMenu();
                ContextMenu.Items.Add(
                    CreateMenuItem(
                        GraphRegion.CreateDimensionLabel(m_Chart.Layout.SeriesList, m_oSeries), "Resources\\Series.png",
                        ShowParameters, m_oSeries));
                ContextMenu.Items.Add(
                    CreateMenuItem(
                        GraphRegion.CreateDimensionLabel(m_Chart.Layout.Categories, m_oCategory), "Resources\\Category.png",
                        ShowParameters, m_oCategory));
            }
        }

        public void ElementRegion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A count of 1 clears the flag and a count of 2 sets it. A third quick press (count 3)
            // leaves the flag as the second press left it.
            if (e.ClickCount == 1)
            {
                m_bDoubleClick = false;
            }
            else if (e.ClickCount == 2)
            {
                m_bDoubleClick = true;
            }
        }

        public void ElementRegion_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The drill-down fires when the second click of a double-click is released. The flag
            // is not cleared here; the next single press clears it. Without a ChartControl nothing
            // is raised.
            if (m_bDoubleClick && m_Chart.ChartControl != null)
            {
                m_Chart.ChartControl.RaiseDrillDownEvent(m_oCategory, m_oSeries);
            }
        }

        /// <summary>
        /// Draws a region that represents an element which is a part of one data category and
        /// one series.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            
            // A region with zero width or height draws nothing beyond the base rendering.
            if (Height > 0 && Width > 0)
            {
                if (!TransparentDataPoints)
                {
                    ShapeDefinition loShapeType = null;
                    ShapeParameters loShapeParameters = null;
                    // When a dimension has an Original, its shape settings are read from that
                    // Original.
                    Dimension loSeries = m_oSeries.Original != null ? m_oSeries.Original : m_oSeries;
                    Dimension loCategory = m_oCategory.Original != null ? m_oCategory.Original : m_oCategory;
                    // For these types the series shape wins, and the category shape is used when
                    // the series has ShapeType.None. loShapeParameters stays null, so the switch
                    // below computes the parameters. If both shapes are None, no case matches and
                    // nothing is drawn.
                    if(Layout.TypeHasIndividualShape(m_oLayer.ChartType))
                    {
                        // try series first, if we do not get a valid shape then try category
                        if(loSeries.ShapeDefinition.ShapeType == ShapeType.None)
                        {
                            loShapeType = loCategory.ShapeDefinition;
                        }
                        else
                        {
                            loShapeType = loSeries.ShapeDefinition;
                        }
                    }
                    else
                    {
                        loShapeType = m_Chart.Layout.GetShapeType(m_oLayer.ChartType);
                        // When the series has work shape parameters, they are drawn as they are
                        // and the switch is skipped.
                        loShapeParameters = loSeries.WorkShapeParameters;
                    }

                    Fill loFinalElementFill = CreateFinalElementFill();

                    if(loShapeParameters == null)
                    {
                        double liMargin = 0;
                        double liVerticalMargin = 0;
                        if(loFinalElementFill.ShowBorder)
                        {
                            // Insets each side by a quarter of the border's total size. For
                            // example, a TotalWidth of 8 gives a horizontal margin of 2.
                            liMargin = loFinalElementFill.Border.TotalWidth / 4;
                            liVerticalMargin = loFinalElementFill.Border.TotalHeight / 4;
                        }

                        switch(loShapeType.ShapeType)
                        {
                            case ShapeType.Rectangle:
                                // The shadow depth is taken off the width and height so the offset
                                // shadow still fits, and each size is clamped at 0. For example,
                                // with Width 40, Height 100, a shown shadow of depth 4 and both
                                // margins 2, the rectangle starts at (2,2) with size 32 by 92.
                                loShapeParameters =
                                    new RectangleParameters(new Rect(new Point(liMargin, liVerticalMargin),
                                        new Size(Math.Max(0, Width - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - 2*liMargin),
                                         Math.Max(0, Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - 2*liVerticalMargin))), loShapeType.RadiusX, loShapeType.RadiusY);
                                break;
                            case ShapeType.Triangle:
                                Point loFirstPointOfElement;
                                Point loSecondPointOfElement;
                                Point loThirdPointOfElement;

                                // Vertical types get a triangle with its base along the bottom and
                                // its apex at the top centre. Other types get a triangle with its
                                // base on the left edge, pointing right at mid-height.
                                if (Layout.TypeHasVerticalShape(m_oLayer.ChartType))
                                {
                                    loFirstPointOfElement = new Point(liMargin,
                                            Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - liVerticalMargin);
                                    loSecondPointOfElement = new Point(Width - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - liMargin,
                                            Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - liVerticalMargin);
                                    loThirdPointOfElement = new Point((Width - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0)) / 2,
                                            liVerticalMargin);
                                }
                                else
                                {
                                    loFirstPointOfElement = new Point(liMargin,
                                            liVerticalMargin);
                                    loSecondPointOfElement = new Point(liMargin,
                                            Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - liVerticalMargin);
                                    loThirdPointOfElement = new Point(Width - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - liMargin,
                                            (Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0)) / 2);
                                }

                                loShapeParameters =
                                    new TriangleParameters(loFirstPointOfElement,
                                                           loSecondPointOfElement, 
                                                           loThirdPointOfElement);
                                break;
                            case ShapeType.Arrow:
                                loShapeParameters =
                                    new ArrowParameters(new Rect(new Point(liMargin, liVerticalMargin),
                                        new Size(Math.Max(0, Width - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - 2*liMargin),
                                         Math.Max(0, Height - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - 2*liVerticalMargin))), Layout.TypeHasVerticalShape(m_oLayer.ChartType));
                                break;
                            case ShapeType.Pie:
                                // The radius uses the smaller side minus the shadow and twice the
                                // horizontal margin, halved and clamped at 0. For example, Width
                                // 30, Height 20, no shadow and a margin of 2 give a radius of (20
                                // - 4) / 2 = 8 around the point (15,10).
                                loShapeParameters =
                                    new PieParameters(new Point(Width / 2, Height / 2),
                                        Math.Max(0, (Math.Min(Width, Height) - (loFinalElementFill.ShowShadow ? loFinalElementFill.ShadowDepth : 0) - 2*Math.Min(liMargin, liMargin)) / 2), 0, 360);
                                break;
                        }
                    }

                    if(loShapeParameters != null)
                    {
                        ChartRegionDecorator.DrawShape(drawingContext, loShapeParameters, loFinalElementFill);
                    }                
                }
                else
                {
                    // A transparent brush, unlike a null one, is hit-tested by WPF, so the region
                    // still receives mouse events such as the double-click.
                    drawingContext.DrawRectangle(
                        new SolidColorBrush(Colors.Transparent), null,
                        new Rect(new Point(0, 0),new Size(Width, Height)));
                }
            }
        }

        private Fill CreateFinalElementFill()
        {
            // The region's own fill takes precedence over the series fill.
            Fill loFinalElementFill = m_oElementFill == null ? new Fill(null, null, m_oSeries.Fill) : new Fill(null, null, m_oElementFill);
            // Chart types with solid data points get alpha 255, and transparent regions get alpha
            // 0; in both cases the RGB channels are kept.
            if (!TransparentDataPoints && Layout.TypeHasSolidDataPoints(m_oLayer.ChartType))
            {
                loFinalElementFill.Brush.Color = Color.FromArgb(0xff, loFinalElementFill.Brush.Color.R,
                                                                loFinalElementFill.Brush.Color.G,
                                                                loFinalElementFill.Brush.Color.B);
            }
            else if(TransparentDataPoints)
            {
                loFinalElementFill.Brush.Color = Color.FromArgb(0x00, loFinalElementFill.Brush.Color.R,
                                                                loFinalElementFill.Brush.Color.G,
                                                                loFinalElementFill.Brush.Color.B);
            }

            if(m_Chart.Layout.Element.ShowShadow)
            {
                loFinalElementFill.SetShadow(true);
            }
            // This check runs after the layout switch-on, so a chart type without element shadows
            // never gets one, even when ShowShadow is set.
            if(!Layout.TypeHasElementShadow(m_oLayer.ChartType))
            {
                loFinalElementFill.SetShadow(false);
            }

            // A border is applied only when the layout border width is above 0. With
            // UseSeriesColor, the series brush then replaces the border brush.
            if(m_Chart.Layout.Element.IsBorderDefined)
            {
                loFinalElementFill.ShowBorder = true;
                loFinalElementFill.Border.Copy(m_Chart.Layout.Element.Border);
                if(m_Chart.Layout.Element.UseSeriesColor)
                {
                    loFinalElementFill.Border.Brush.Copy(m_oSeries.Fill.Brush);
                }
            }

            if(m_Chart.Layout.Element.UseBevelEffect)
            {
                loFinalElementFill.BevelEffect.Copy(m_Chart.Layout.Element.BevelEffect);
            }

            return loFinalElementFill;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Read by CreateFinalElementFill on each render, so a value set here takes effect at the
        /// next OnRender.
        /// </summary>
        internal Fill ElementFill
        {
            get
            {
                return m_oElementFill;
            }
            set
            {
                m_oElementFill = value;
            }
        }

        public bool TransparentDataPoints
        {
            get
            {
                return m_bTransparentDataPoints;
            }
            set
            {
                m_bTransparentDataPoints = value;
            }
        }

        public Dimension Series
        {
            get
            {
                return m_oSeries;
            }
        }

        public Dimension Category
        {
            get
            {
                return m_oCategory;
            }
        }

        #endregion Properties
    }
}
