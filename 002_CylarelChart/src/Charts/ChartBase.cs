/*
 * Lays out and paints the common parts of a chart with a value axis and a category axis: it works
 * out the value scale, measures value labels, sizes the plot area, draws the axes, draws the
 * category and value ticks with their grid lines and coloured bands, and draws single data
 * elements with labels, tooltips and drill-down regions. The constructor validates the layout
 * through the Preprocessor, Prepare reads the scale limits from the layout, and AdjustScale lets
 * the Preprocessor rewrite the high, low, span, tick and tick-count fields. The measuring and tick
 * methods read that shared scale state. DrawPlotArea creates m_PlotArea, and ShowAxis, the tick
 * methods and DrawBand all paint onto that region's Graphics, so DrawPlotArea must run before
 * them. Labels go into this region as children in chart coordinates, while lines and bands are
 * painted straight into the plot area's Graphics in plot coordinates.
 */
using System;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using Cylarel.Chart.Licensing;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Regions;
using License = Cylarel.Chart.Licensing.License;

namespace Cylarel.Chart.Charts
{
	/// <summary>
	/// Basic chart BaseChartRegion.
	/// </summary>
	internal class ChartBase : RectangularRegion
	{
		#region Private Variables

		/// <summary>
		/// Pixel distance between neighbouring category ticks. The vertical category code truncates
		/// it to int, while the horizontal code multiplies it as a float with the line shift.
		/// </summary>
		protected float             m_iTickSize;
		/// <summary>
		/// Number of major value intervals. Every major-tick loop runs
		/// Convert.ToInt32(m_fTickFrequency + 1) times, so the default of 10 gives 11 ticks.
		/// AdjustScale may rewrite it through its ref argument.
		/// </summary>
		protected float             m_fTickFrequency = 10;
		/// <summary>
		/// Validates the layout in the constructor and later computes the adjusted scale in
		/// AdjustScale.
		/// </summary>
		protected Preprocessor		m_Preprocessor;
		/// <summary>
		/// Top and bottom of the value axis in data units. Prepare copies them from the layout and
		/// AdjustScale refines them. Every value-to-pixel mapping subtracts m_dLowScale before
		/// scaling.
		/// </summary>
		protected double			m_dHighScale = 0;
		protected double			m_dLowScale = 0;
		/// <summary>
		/// Running extremes over the axes gathered in Prepare. They start at 0, so the high value
		/// never goes below 0 and the low value never goes above 0.
		/// </summary>
		protected double			m_dSeriesHighScale = 0;
		protected double			m_dSeriesLowScale = 0;
		protected double			m_dCategoryHighScale = 0;
		protected double			m_dCategoryLowScale = 0;
		/// <summary>
		/// m_dScale is the value span that every value-to-pixel formula divides by, and m_dTick is
		/// the value step between major ticks. Both stay 0 until AdjustScale fills them, so
		/// AdjustScale must run before any tick or band drawing.
		/// </summary>
		protected double			m_dScale = 0, m_dTick = 0;
		/// <summary>
		/// Created by DrawPlotArea. ShowAxis, the tick methods and DrawBand dereference it and draw
		/// on its Graphics.
		/// </summary>
		protected PlotAreaRegion      m_PlotArea;

		#endregion

		#region Constructors and Initializers
		/// <summary>
		/// Validation happens right after the base constructor. A false result from ValidateData
		/// throws a plain Exception, so an invalid layout never produces a chart instance.
		/// </summary>
		public ChartBase( License aoLicense, Layout aoLayout, Size aoSize ) : base( aoLicense, aoLayout, aoSize )
		{
			// Validate data
			m_Preprocessor = new Preprocessor();
			if( !m_Preprocessor.ValidateData( aoLicense, aoLayout ) )
			{
                throw new Exception( "Invalid chart data" );
			}
		}

        /// <summary>
        /// Does nothing until the region bitmap exists. Then it copies the layout's value-axis
        /// limits and folds every axis in Categories into the m_dSeries pair and every axis in
        /// SeriesList into the m_dCategory pair. The folds are never reset, so a second call keeps
        /// the extremes from the first.
        /// </summary>
        public override void Prepare()
        {
            if (m_RegionBitmap != null)
            {
                m_dHighScale = m_Layout.HightScale;
                m_dLowScale = m_Layout.LowScale;
                foreach (Axis loSeries in m_Layout.Categories.Axises)
                {
                    m_dSeriesHighScale = Math.Max(m_dSeriesHighScale, loSeries.HightScale);
                    m_dSeriesLowScale = Math.Min(m_dSeriesLowScale, loSeries.LowScale);
                }
                foreach (Axis loCategory in m_Layout.SeriesList.Axises)
                {
                    m_dCategoryHighScale = Math.Max(m_dCategoryHighScale, loCategory.HightScale);
                    m_dCategoryLowScale = Math.Min(m_dCategoryLowScale, loCategory.LowScale);
                }
            }
        }
		#endregion

        #region Adjustments
		/// <summary>
		/// Passes the five scale fields by ref so the Preprocessor can replace all of them
		/// together. GetValueLabelRegion and ShowValueTicks depend on the results.
		/// </summary>
		protected void AdjustScale()
		{
			// We need to calculate the highest scale and lowest scale as well as the interval between each tick.
            m_Preprocessor.AdjustScale(m_License, m_Layout, ref m_dHighScale, ref m_dLowScale , ref m_dScale , ref m_dTick , ref m_fTickFrequency);
		}
		#endregion

        #region Value Coordinates Region
		/// <summary>
		/// Measure longest value label
		/// </summary>
		/// <param name="fTick">Tick value</param>
		/// <returns></returns>
        protected LabelRegion GetValueLabelRegion(float fTick)
        {
            // The label region starts at the full chart size. Its size is replaced by the largest
            // measured label below.
            LabelRegion loValueLabelRegion = new LabelRegion(m_License, m_Layout, m_Size, (AxisList)m_Layout.Values);
            Size loValueLabelSize;
            Size loValueLabelMaxSize = new Size(0, 0);

            // Walks the major ticks from the bottom up, using value = high - fTick*(frequency - i)
            // + Scale.Min. For example, with high 100, fTick 10, frequency 10 and Min 0, i = 0
            // gives 0 and i = 10 gives 100.
            for (int i = 0; i < Convert.ToInt32(m_fTickFrequency + 1); i++)
            {
                // Only values inside [NegativeMin, Max] are measured, which matches the values
                // ShowValueTicks labels. Out-of-range ticks therefore cannot widen the label
                // column.
                if ((m_dHighScale - (fTick * (m_fTickFrequency - i))) + m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max &&
                    (m_dHighScale - (fTick * (m_fTickFrequency - i))) + m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin)
                {
                    double ldValue = m_dHighScale - (fTick * (m_fTickFrequency - i)) + m_Layout.ScaleAndGrid.Scale.Min;
                    // The text is rounded with m_dTick, not fTick, which is the same rounding
                    // ShowValueTicks uses for the labels it draws.
                    loValueLabelSize = loValueLabelRegion.MeasureString(m_Layout.RoundAs(ldValue, m_dTick));
                    loValueLabelMaxSize.Height = Math.Max(loValueLabelMaxSize.Height, loValueLabelSize.Height);
                    loValueLabelMaxSize.Width = Math.Max(loValueLabelMaxSize.Width, loValueLabelSize.Width);
                }
            }
            // When a label style is configured, the widest and tallest sizes are first adjusted
            // for escapement. They are then grown by twice the border width, for both sides, and
            // by 6 pixels when a shadow is shown. For example, 40x12 with border 1 and a shadow
            // becomes 48x20 if escapement leaves it unchanged.
            if (m_Layout.Values.Label != null)
            {
                loValueLabelMaxSize = LabelRegion.GetEscapedSize(loValueLabelMaxSize, m_Layout.Values.Label.Escapement);
                if (m_Layout.Values.Label.Style != null && m_Layout.Values.Label.Style.Fill != null)
                {
                    if (m_Layout.Values.Label.Style.Fill.Border != null )
                    {
				        loValueLabelMaxSize.Width += 2 * m_Layout.Values.Label.Style.Fill.Border.Width;
                        loValueLabelMaxSize.Height += 2 * m_Layout.Values.Label.Style.Fill.Border.Width;
                    }
			        if (m_Layout.Values.Label.Style.Fill.ShowShadow)
			        {
				        loValueLabelMaxSize.Width += 6;
				        loValueLabelMaxSize.Height += 6;
			        }
                }
            }

            // The final size is assigned before Prepare, so the region is prepared at the measured
            // label size rather than the chart size.
            loValueLabelRegion.Size = loValueLabelMaxSize;
            loValueLabelRegion.Prepare();

            return loValueLabelRegion;
        }
		#endregion

        #region Drawing the Plot Area
		/// <summary>
		/// <para>Draws the Plot Area and the axis.</para>
		/// <para bl="1">Returns the area where the chart is drawn.</para>
		/// </summary>
		/// <param name="htitle">Categories named at the bottom of the chart.</param>
		/// <param name="vtitle">Series named to the left of the chart.</param>
		/// <param name="hlabel">BaseChartRegion where the Categories can be drawn into.</param>
		/// <param name="vlabel">BaseChartRegion where the Series can be drawn into.</param>
		/// <param name="bDecreeseV">Value indicating whether we should decrease the chart under the Value label or let it overlap the label.</param>
		protected Rectangle DrawPlotArea( HorizontalTitle htitle, VerticalTitle vtitle, LabelRegion hlabel, LabelRegion vlabel, bool bDecreeseV )
		{
			// The plot starts to the right of the vertical title and the value-label column.
			Point loPlotLocation = new Point( vtitle.Size.Width + vlabel.Size.Width, 0 );
			// Reserves half a value-label height at the top, so the top value label centred on the
			// highest tick fits. Otherwise it reserves half a category-label width on the right.
			// For example, a label height of 15 gives ceil(7.5) = 8 pixels. m_Size itself is
			// reduced, so calling this twice shrinks the chart twice.
			if( bDecreeseV )
			{
				m_Size.Height -= (int)Math.Ceiling( (double)vlabel.Size.Height / 2 );
				loPlotLocation.Y += (int)Math.Ceiling( (double)vlabel.Size.Height / 2 );
			}
			else
			{
				m_Size.Width -= (int)Math.Ceiling((double)hlabel.Size.Width / 2);
			}

            // Example: chart 400x300 with vtitle width 20, vlabel 30x15, htitle height 20, hlabel
            // height 15 and bDecreeseV set. The height becomes 292, the location becomes (50,8),
            // and the size becomes (400 - 50 - 2, 292 - 35) = 348x257.
            Rectangle loPlotRectangle = new Rectangle(loPlotLocation, new Size(m_Size.Width - (vtitle.Size.Width + vlabel.Size.Width) - 2, m_Size.Height - htitle.Size.Height - hlabel.Size.Height));
			// The plot area is appended and prepared at the rectangle's size. Its location is
			// assigned only afterwards.
			m_PlotArea = new PlotAreaRegion( m_License, m_Layout, loPlotRectangle.Size );
            AppendChild(m_PlotArea);
			m_PlotArea.Prepare();

			m_PlotArea.Location = loPlotLocation;
			// The returned rectangle is in chart coordinates and includes the plot location.
			return loPlotRectangle;
		}
		#endregion

        #region Drawing Axises
		/// <summary>
		/// Draws X and Y Axises and returns the area it leaves for putting the chart in.
		/// </summary>
		/// <param name="vlabel">Value labels.</param>
		/// <param name="hlabel">Category labels.</param>
		/// <param name="iTickLen">The length of Axis ticks.</param>
		/// <param name="bDecreeseV">Value indicating whether we should decrement value axis.</param>
		/// <returns></returns>
		protected Rectangle ShowAxis( LabelRegion vlabel, LabelRegion hlabel, int iTickLen, bool bDecreeseV )
		{
			// Works in plot-area coordinates. The horizontal axis sits TickLen + AxisWidth/2 above
			// the bottom and the vertical axis sits the same distance from the left, which leaves
			// a strip for ticks. AxisWidth/2 uses integer division.
			Pen loPen;
			Graphics loGraphics = m_PlotArea.Graphics;

			// Without Graphics nothing is drawn, but the reduced rectangle is still returned.
			if( loGraphics != null )
			{
				loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor , m_Layout.ScaleAndGrid.AxisWidth );

				loGraphics.DrawLine( loPen , 
					0, m_PlotArea.Size.Height - iTickLen - (m_Layout.ScaleAndGrid.AxisWidth / 2), 
					m_PlotArea.Size.Width, m_PlotArea.Size.Height - iTickLen - (m_Layout.ScaleAndGrid.AxisWidth / 2) );

				loGraphics.DrawLine( loPen, 
					(iTickLen + ( m_Layout.ScaleAndGrid.AxisWidth / 2 )),
					0, 
					iTickLen + (m_Layout.ScaleAndGrid.AxisWidth / 2), 
					m_PlotArea.Size.Height  );
			}

			// Size of the new chart after reducing the ticks size
			Size loSizeNew = new Size( m_PlotArea.Size.Width - iTickLen - m_Layout.ScaleAndGrid.AxisWidth,
				m_PlotArea.Size.Height - iTickLen - m_Layout.ScaleAndGrid.AxisWidth );

			// To be returned , Size , Location
			return new Rectangle( new Point( m_PlotArea.Size.Width - loSizeNew.Width,
				0 ), loSizeNew );
		}
		#endregion

        #region Creating Element

		/// <summary>
		/// Fills the path from CreateShapePath with a solid brush of the given colour and outlines
		/// it only when the element border width is positive. It returns the path to the caller.
		/// </summary>
		protected GraphicsPath CreateDataPoint(Graphics aoGraphics, float afLeft, float afTop, float afWidth, float afHeight, Color aoColor, int aiIndex )
		{
			Graphics		loGraphics = aoGraphics;
			SolidBrush		loSolidBrush = new SolidBrush(aoColor);
			Pen				loPen = null;

			GraphicsPath	loPath = CreateShapePath(afLeft, afTop, afWidth, afHeight, aiIndex );
                
			if(m_Layout.Element.BorderWidth > 0)
				loPen = new Pen(m_Layout.Element.BorderColor, m_Layout.Element.BorderWidth);

			loGraphics.FillPath ( loSolidBrush , loPath );

			// Draw Border
			if( m_Layout.Element.BorderWidth > 0 )
			{
				loGraphics.DrawPath(loPen, loPath);
			}

			return loPath;
		}

        /// <summary>
        /// Crates value-percentile label text
        /// </summary>
        /// <param name="afValue"></param>
        /// <param name="afPercent"></param>
        /// <returns></returns>
		protected string CreateElementLabel(float afValue, float afPercent)
		{
			// Chooses a format from the two element flags: value only, percentage only, or both.
			// In the combined format, argument 0 is the value and argument 1 is the percentage.
			// With both flags off, the result is the empty string.
			string lsElementLabel = "";

			if ( m_Layout.Element.ShowValues && !m_Layout.Element.ShowPercentages )
			{
				lsElementLabel = string.Format( m_Layout.Values.ElementLabel.ValueFormat ,
					m_Layout.RoundAs2( afValue , m_Layout.Element.RoundValueTo ) );
			}
			else if ( !m_Layout.Element.ShowValues && m_Layout.Element.ShowPercentages )
			{
				lsElementLabel = string.Format( m_Layout.Values.ElementLabel.PercentagesFormat , 
					m_Layout.RoundAs2( afPercent , m_Layout.Element.RoundPercentTo ));
			}
			else if ( m_Layout.Element.ShowValues && m_Layout.Element.ShowPercentages)
			{
				lsElementLabel = string.Format( m_Layout.Values.ElementLabel.ValuePercentagesFormat ,
					m_Layout.RoundAs2( afValue , m_Layout.Element.RoundValueTo ) , 
					m_Layout.RoundAs2( afPercent , m_Layout.Element.RoundPercentTo ));
			}

			return lsElementLabel;
		}

        /// <summary>
        /// Transforms value to string
        /// </summary>
        /// <param name="afValue"></param>
        /// <param name="aoCategory"></param>
        /// <param name="aoSeries"></param>
        /// <returns></returns>
		protected string CreateElementValue(float afValue, Axis aoCategory, Axis aoSeries)
		{
			string lsElementLabel = "";
			// In a 100% chart, afValue is already a percentage, so the displayed value is taken
			// from the layout's backup data for this category and series index. Otherwise the
			// percentage is derived from the value against the category total; for example, 25 of
			// 200 gives 12.5.
			if (m_Layout.IsChart100)
			{
				float lfActualValue = (float) m_Layout.Data.GetBackupValue(aoCategory.Index, aoSeries.Index);
				lsElementLabel = CreateElementLabel(lfActualValue, afValue);
			}
			else 
			{
				lsElementLabel = CreateElementLabel(afValue, afValue * 100 / m_Layout.Categories.Total);
			}

			return lsElementLabel;
		}
		#endregion

        #region Drawing Elements
		protected void DrawRectangle(BaseChartRegion aoChartRegion, int aiX, int aiY, int aiWidth, int aiHeight, Style aoStyle, float afValue, Axis aoCategory, Axis aoSeries)
		{
			// Convenience overload that draws with the style's Fill.
			DrawRectangle(aoChartRegion, aiX, aiY, aiWidth, aiHeight, aoStyle.Fill, afValue, aoCategory, aoSeries);
		}

		protected void DrawRectangle(BaseChartRegion aoChartRegion, int aiX, int aiY, int aiWidth, int aiHeight, Fill aoFill, float afValue, Axis aoCategory, Axis aoSeries)
		{
            // A zero or negative width or height draws nothing and registers no label, tooltip or
            // drill-down region.
            if (aiWidth > 0 && aiHeight > 0)
            {
                Graphics aoGraphics = aoChartRegion.Graphics;
                bool lbShadow = false;
                Border loBorder = null;

                // Forces the shadow on for this element only. The previous setting is saved here
                // and restored after drawing, so the caller's Fill is left as it was.
                if (m_Layout.Element.ShowShadow && aoFill != null)
                {
                    // Turn aoFill's shadow on, set it back later
                    lbShadow = aoFill.ShowShadow;
                    aoFill.SetShadow(true);
                }

                // Temporarily swaps in a rectangle border built from the element's border
                // settings. XmlDocument.CreateElement does not insert the node into the document,
                // so the layout XML is not changed. The original border is put back after drawing.
                if (m_Layout.Element.BorderWidth > 0 && aoFill != null)
                {
                    // Like the shadow branch above, this branch only runs when there is a
                    // fill.
                    loBorder = aoFill.Border;
                    XmlElement loElement = m_Layout.ChartElement.OwnerDocument.CreateElement("Border");
                    aoFill.Border = new Border(loElement, null);
                    aoFill.Border.Type = BorderType.Rectangle;
                    aoFill.Border.Color = m_Layout.Element.BorderColor;
                    aoFill.Border.Width = m_Layout.Element.BorderWidth;
                }

                Rectangle loRect = new Rectangle(aiX, aiY, aiWidth, aiHeight);
                // The element is drawn as a FilledRegion at the rectangle's location. Its Region
                // is captured before Dispose and reused below as the hit area of the
                // ElementRegion.
                FilledRegion loRegion = new FilledRegion(m_License, m_Layout, loRect.Size, aoFill);
                aoChartRegion.AppendChild(loRegion);
                loRegion.Draw(loRect.Location);
                Region loInternalRegion = loRegion.Region;

                loRegion.Dispose();

                if (m_Layout.Element.ShowShadow && aoFill != null)
                {
                    // Set back
                    aoFill.SetShadow(lbShadow);
                }

                if (m_Layout.Element.BorderWidth > 0 && aoFill != null)
                {
                    aoFill.Border = loBorder;
                }

                // Tooltip format arguments are the category title, the series title, the raw value
                // and the percentage of Categories.Total. No tooltip is built when the layout has
                // none.
                string lsToolTip = null;
                string lsPercent = null;
                if (m_Layout.Values.Tooltip != null)
                {
                    lsPercent = m_Layout.RoundAs2(afValue * 100 / m_Layout.Categories.Total, m_Layout.Element.RoundPercentTo);
                    lsToolTip = string.Format(m_Layout.Values.Tooltip.Format, aoCategory.Title.Text, aoSeries.Title.Text, afValue, lsPercent);
                }

                if (m_Layout.Element.ShowValues || m_Layout.Element.ShowPercentages)
                {
                    if (m_Layout.Values != null)
                    {
                        LabelRegion loLabelRegion = new LabelRegion(m_License, m_Layout, m_Size, m_Layout.Values.ElementLabel);
                        string lsLabelText = CreateElementValue(afValue, aoCategory, aoSeries);

                        // The label's filled size is the measured text size after escapement,
                        // which is the box that is centred on the element below.
                        loLabelRegion.FilledSize = LabelRegion.GetEscapedSize(loLabelRegion.MeasureString(lsLabelText), m_Layout.Values.ElementLabel.Escapement);
                        aoChartRegion.AppendChild(loLabelRegion);
                        loLabelRegion.Prepare();

                        // Takes back the 6 pixels a shadow adds, the same amount reserved for
                        // shadows in GetValueLabelRegion, so the label centres on the visible
                        // body.
                        if (m_Layout.Element.ShowShadow || aoFill.ShowShadow)
                        {
                            aiWidth -= 6;
                            aiHeight -= 6;
                        }

                        Size loSize = new Size(aiWidth, aiHeight);

                        //center values looks much better, so we take advantage of falling element's border width to achieve that
                        //yet we keep textregion's size to be not bigger than element's size, because it reveals the area
                        //for drilldown (real event as well as highlight)
                        if (loLabelRegion.Size.Width > aiWidth)
                        {
                            aiX -= (loLabelRegion.Size.Width - aiWidth) / 2;
                            loSize.Width = loLabelRegion.Size.Width;
                        }
                        if (loLabelRegion.Size.Height > aiHeight)
                        {
                            aiY -= (loLabelRegion.Size.Height - aiHeight) / 2;
                            loSize.Height = loLabelRegion.Size.Height;
                        }

                        // When a region comes back, it receives the element's tooltip and
                        // drill-down keyed by category name and series name.
                        StyledRegion loChartRegion = loLabelRegion.DrawEscapedString(lsLabelText, aiX, aiY, loSize);

                        if (loChartRegion != null)
                        {
                            loChartRegion.Tooltip = lsToolTip;
                            aoChartRegion.AppendChild(loChartRegion);
                            loChartRegion.SetupDrillDown(aoCategory.Name, aoSeries.Name);
                        }
                    }
                }
                // The hit-test region reuses the drawn shape's Region, placed at the element's
                // location, with the same tooltip and drill-down keys as the label.
                BaseChartRegion loCurrent = (BaseChartRegion)aoChartRegion.AppendChild(new ElementRegion(m_License, m_Layout, loInternalRegion, aoSeries, lsToolTip));
                loCurrent.Location = loRect.Location;
                loCurrent.SetupDrillDown(aoCategory.Name, aoSeries.Name);
            }
		}
		#endregion

		#region Drawing Bands
        /// <summary>
        /// takes out the band rectangular from the RegionBitmap
        /// </summary>
        /// <param name="aoBandRect">properly sized and placed rectangle</param>
        /// <param name="aoBand">properly defined band</param>
        /// <returns></returns>
		protected void DrawBand(Rectangle aoBandRect, Band aoBand)
		{
            // The band is rendered into its own bitmap, filled inside the region derived from that
            // bitmap, and then copied onto the plot area at the rectangle's location. If either
            // bitmap is missing, nothing is drawn.
            BandRegion loBandRegion = new BandRegion(m_License, m_Layout, aoBandRect.Size, aoBand);
            loBandRegion.Prepare();

            if (loBandRegion.RegionBitmap != null && m_PlotArea.Graphics != null)
            {
                System.Drawing.Region loInternalRegion = BandRegion.GetInternalRegion(loBandRegion.RegionBitmap);
                BandRegion.Fill(loBandRegion, loInternalRegion, aoBand.Fill);

                m_PlotArea.Graphics.DrawImage(loBandRegion.RegionBitmap, aoBandRect.Location);
            }
		}

        /// <summary>
        /// Steps through the bands by index in round-robin order, skipping any band that has a
        /// name, and wraps to 0 at the end. For example, with bands [A unnamed, B named, C
        /// unnamed], index 0 returns A, and the next call skips B, returns C and wraps the index to
        /// 0. Callers only use it when HasNoSpecificBand found at least one unnamed band.
        /// </summary>
        protected Band GetNextBand(SortedList aoBands, ref int aiCurrentBand)
        {
            Band loBand = null;
            // Bands with a name are placed at specific positions, so only unnamed bands are cycled through
            do
            {
                loBand = (Band)aoBands.GetByIndex(aiCurrentBand++);
                if (aiCurrentBand >= aoBands.Count)
                    aiCurrentBand = 0;
            }
            while (loBand.Name != string.Empty);

            return loBand;
        }

        /// <summary>
        /// Returns true as soon as one band with an empty name is found, meaning there are bands to
        /// cycle through. An empty list returns false.
        /// </summary>
        protected bool HasNoSpecificBand(SortedList aoBands)
        {
            bool lbHasNoSpecificBands = false;
            Band loBand = null;
            foreach (DictionaryEntry loBandEntry in aoBands)
            {
                loBand = (Band)loBandEntry.Value;
                if (loBand.Name == string.Empty)
                {
                    lbHasNoSpecificBands = true;
                    break;
                }
            }
            return lbHasNoSpecificBands;
        }
		#endregion

        #region Tick Functions
        /// <summary>
        /// Show ticks for the category axis
        /// </summary> 
        /// <param name="abShowFirst">determines whether rows begin at zero or at first tick</param>
        protected void ShowCategoryTicks( HorizontalTitle htitle, VerticalTitle vtitle,
			LabelRegion vlabel, LabelRegion hlabel , Rectangle aoPlotRectangle, AxisList aoAxisList,
			bool abVertical, bool abShowFirst, float afLineShift, Size aoCellSize)
		{
			Pen     loPen;
			Graphics loGraphics = m_PlotArea.Graphics;

			if( loGraphics != null )
			{
                SortedList loCategoryBands = m_Layout.ScaleAndGrid.Grid.CategoryBands;
                // An index of 0 enables cyclic band filling. An index of -1, meaning no bands or
                // only named bands, turns it off for the whole call.
                int iCurrentBand = loCategoryBands.Count > 0 && HasNoSpecificBand(loCategoryBands) ? 0 : -1;
                int iPrevBound = 0;

				if( abVertical )
				{
					int iCurrentTick;
					for( iCurrentTick = 0 ; iCurrentTick < aoAxisList.Axises.Count ; iCurrentTick++ )
					{
						// Vertical categories count upward from the bottom of the plot. For
						// example, height 200 with tick size 40 places ticks at 200, 160, 120 and
						// so on.
						int iYPosition = aoPlotRectangle.Height - ((int)m_iTickSize * iCurrentTick);
                        // The first tick mark is skipped unless abShowFirst is set. Both branches
                        // set the band height to one tick size.
                        if (iCurrentTick > 0 || abShowFirst)
                        {
                            loPen = new Pen(m_Layout.ScaleAndGrid.AxisColor, m_Layout.ScaleAndGrid.AxisWidth);
							loGraphics.DrawLine( loPen, 
								aoPlotRectangle.X - m_Layout.ScaleAndGrid.AxisWidth - m_Layout.ScaleAndGrid.TickLength, 
								aoPlotRectangle.Y + iYPosition,
								aoPlotRectangle.X - m_Layout.ScaleAndGrid.AxisWidth,
								aoPlotRectangle.Y + iYPosition );
							iPrevBound = (int)m_iTickSize;
                        }
                        else if (!abShowFirst)
                        {
                            iPrevBound = (int) m_iTickSize;
                        }

				        if (m_Layout.ScaleAndGrid.Grid.CategoryMinor)
				        {
					        // With minor category lines, each category gets two half-cell bands
					        // and a minor line half a cell from its tick. The sign of afLineShift
					        // decides the side: for tick size 40 and a negative shift, the bound
					        // is -20 and the bands span iY-20..iY and iY-40..iY-20.
					        iPrevBound = (int)(afLineShift > 0 ? m_iTickSize / 2 : -m_iTickSize / 2);
					        if (iCurrentBand != -1)
					        {
						        Rectangle loRect = new Rectangle(aoPlotRectangle.X, iYPosition + (iPrevBound < 0 ? iPrevBound : 0), aoPlotRectangle.Width, Math.Abs(iPrevBound));
						        Band loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
						        DrawBand(loRect, loBand);

						        loRect = new Rectangle(aoPlotRectangle.X, iYPosition + (iPrevBound < 0 ? 2 * iPrevBound : 0), aoPlotRectangle.Width, Math.Abs(iPrevBound));
						        loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
						        DrawBand(loRect, loBand);
					        }

					        loPen = new Pen(m_Layout.ScaleAndGrid.Grid.CategoryMinorColor, m_Layout.ScaleAndGrid.AxisWidth / 2);
					        loGraphics.DrawLine(loPen, aoPlotRectangle.X, iYPosition + (afLineShift > 0 ? m_iTickSize / 2 : -m_iTickSize / 2), aoPlotRectangle.X + aoPlotRectangle.Width, iYPosition + (afLineShift > 0 ? m_iTickSize / 2 : -m_iTickSize / 2));
				        }
				        else
				        {
					        if (iCurrentBand != -1)
					        {
						        // Without minor lines, each category gets one band one tick size
						        // high, ending at its tick position.
						        Rectangle loRect = new Rectangle(aoPlotRectangle.X, iYPosition - (iPrevBound > 0 ? iPrevBound : 0), aoPlotRectangle.Width, Math.Abs(iPrevBound));
						        Band loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
						        DrawBand(loRect, loBand);
					        }
				        }
						// The major grid line across the plot follows the same first-tick rule as
						// the tick mark.
						if( iCurrentTick > 0 || abShowFirst )
						{
							if( m_Layout.ScaleAndGrid.Grid.CategoryMajor )
							{
								loPen = new Pen( m_Layout.ScaleAndGrid.Grid.CategoryMajorColor,
									m_Layout.ScaleAndGrid.AxisWidth );
								loGraphics.DrawLine( loPen , 
									aoPlotRectangle.X , iYPosition,  
									aoPlotRectangle.X + aoPlotRectangle.Width , iYPosition );
							}
						}

						// The category title is drawn into the value-label column at the top of
						// its cell. The label is appended to this region, so its coordinates
						// include the plot's Y offset.
						Axis loAxis = (Axis)aoAxisList.Axises[iCurrentTick];
						if( loAxis.Title != null )
						{
                            StyledRegion loLabel = vlabel.DrawEscapedString(loAxis.Title.Text,
                                vtitle.Size.Width,
								aoPlotRectangle.Y + aoPlotRectangle.Height - ((int)m_iTickSize * ( iCurrentTick + 1 ))
                                , aoCellSize);
							if (loLabel != null)
							{
                                // Tooltip arguments are the axis title, the axis total and its
                                // percentage of the list total. Vertical category labels drill
                                // down with the axis name as the first key.
                                if (aoAxisList.Tooltip != null)
                                {
                                    string lsPercent = m_Layout.RoundAs2(loAxis.Total * 100 / aoAxisList.Total, m_Layout.Element.RoundPercentTo);
                                    loLabel.Tooltip = string.Format(aoAxisList.Tooltip.Format, loAxis.Title.Text, loAxis.Total, lsPercent);
                                }
                                loLabel.SetupDrillDown(loAxis.Name, null);
                                AppendChild(loLabel);
							}
						}
					}
				}// End Vertical
				else // Horizontal
				{
					for( int iCurrentTick = 0 ; iCurrentTick < aoAxisList.Axises.Count ; iCurrentTick++ )
					{
						// Horizontal ticks sit at X + tickSize*(i + afLineShift). For example, X
						// 7, tick size 40 and shift 0.5 give 27, 67 and 107.
						int iXPosition = aoPlotRectangle.X + (int)(m_iTickSize * (iCurrentTick + afLineShift));
						if(iCurrentTick > 0 || abShowFirst)
						{
							loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor, 
								m_Layout.ScaleAndGrid.AxisWidth );
							loGraphics.DrawLine( loPen, 
								iXPosition,
								aoPlotRectangle.Y + aoPlotRectangle.Height + m_Layout.ScaleAndGrid.AxisWidth,
								iXPosition, 
								aoPlotRectangle.Y + aoPlotRectangle.Height + m_Layout.ScaleAndGrid.AxisWidth + m_Layout.ScaleAndGrid.TickLength);
                            iPrevBound = (int)m_iTickSize;
                        }
                        else if (!abShowFirst)
                        {
                            iPrevBound = (int)m_iTickSize;
                        }


				        if (m_Layout.ScaleAndGrid.Grid.CategoryMinor)
				        {
					        iPrevBound = (int)(afLineShift > 0 ? m_iTickSize / 2 : -m_iTickSize / 2);
					        if (iCurrentBand != -1)
					        {
						        // When abShowFirst is set, the last category gets no band.
						        // Otherwise every category gets one.
						        if ((iCurrentTick < aoAxisList.Axises.Count - 1) || !abShowFirst)
						        {
							        Rectangle loRect = new Rectangle(iXPosition, aoPlotRectangle.Y, Math.Abs(iPrevBound), aoPlotRectangle.Height);
							        Band loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
							        DrawBand(loRect, loBand);

							        loRect = new Rectangle(loRect.X + Math.Abs(iPrevBound), aoPlotRectangle.Y, Math.Abs(iPrevBound), aoPlotRectangle.Height);
							        loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
							        DrawBand(loRect, loBand);
						        }
					        }

					        if (iCurrentTick > 0 || !abShowFirst)
					        {
						        loPen = new Pen(m_Layout.ScaleAndGrid.Grid.CategoryMinorColor, m_Layout.ScaleAndGrid.AxisWidth / 2);
						        // The minor line lies half a cell from the tick, opposite the
						        // shift direction. It is nudged left by AxisWidth/4 or at least 1
						        // pixel.
						        loGraphics.DrawLine(loPen, iXPosition + (afLineShift > 0 ? -m_iTickSize / 2 : m_iTickSize / 2) - (Math.Max(m_Layout.ScaleAndGrid.AxisWidth / 4, 1)), aoPlotRectangle.Y, iXPosition + (afLineShift > 0 ? -m_iTickSize / 2 : m_iTickSize / 2) - (Math.Max(m_Layout.ScaleAndGrid.AxisWidth / 4, 1)), aoPlotRectangle.Y + aoPlotRectangle.Height);
					        }
					        
				        }
				        else
				        {
					        if (iCurrentBand != -1)
					        {
						        if ((iCurrentTick < aoAxisList.Axises.Count - 1) || !abShowFirst)
						        {
							        Rectangle loRect = new Rectangle(iXPosition, aoPlotRectangle.Y, Math.Abs(iPrevBound), aoPlotRectangle.Height);
							        Band loBand = GetNextBand(loCategoryBands, ref iCurrentBand);
							        DrawBand(loRect, loBand);
						        }
					        }
				        }

						if( iCurrentTick > 0 || abShowFirst )
						{
							if( m_Layout.ScaleAndGrid.Grid.CategoryMajor )
							{
								loPen = new Pen( m_Layout.ScaleAndGrid.Grid.CategoryMajorColor,
									m_Layout.ScaleAndGrid.AxisWidth );
								loGraphics.DrawLine( loPen , 
									iXPosition , aoPlotRectangle.Y , 
									iXPosition , aoPlotRectangle.Y + aoPlotRectangle.Height );
							}
						}

						Axis loAxis = (Axis)aoAxisList.Axises[iCurrentTick];
						if( loAxis.Title != null )
						{
							// Labels are centred under the tick only when afLineShift is non-zero.
							// The plot location is added because the label belongs to this region,
							// not to the plot area.
							StyledRegion loLabel = hlabel.DrawEscapedString ( loAxis.Title.Text,
								m_PlotArea.Location.X + iXPosition -    // Centered category axis labels under ticks
								( afLineShift != 0 ? hlabel.Size.Width / 2 : 0 ),   // No offset needed unless it's a bar graph
								m_PlotArea.Location.Y + m_PlotArea.Size.Height,
                                aoCellSize);
							if (loLabel != null)
							{
                                if (aoAxisList.Tooltip != null)
                                {
                                    string lsPercent = m_Layout.RoundAs2(loAxis.Total * 100 / aoAxisList.Total, m_Layout.Element.RoundPercentTo);
                                    loLabel.Tooltip = string.Format(aoAxisList.Tooltip.Format, loAxis.Title.Text, loAxis.Total, lsPercent);
                                }
                                // Horizontal category labels pass the axis name as the second
                                // drill-down key, the reverse of the vertical layout.
                                loLabel.SetupDrillDown(null, loAxis.Name);
                                AppendChild(loLabel);
							}
						}
					}
				}
                // Named bands are drawn after the cyclic ones, so they paint over them.
                ShowCategorySpecificBands(aoPlotRectangle, abVertical, aoAxisList, afLineShift);
			}
		}

        /// <summary>
        /// gets the position of the Axis with the given name
        /// </summary>
        /// <param name="asCategoryName"></param>
        /// <param name="aoAxisList"></param>
        /// <returns></returns>
        protected int GetAxisIndex(string asCategoryName, AxisList aoAxisList)
        {
            // Linear search by Name that returns the first matching index, or -1 when no axis
            // matches.
            int liCategoryIndex = -1;
            for (int i = 0; i < aoAxisList.Axises.Count; i++)
            {
                Axis loAxis = (Axis)aoAxisList.Axises[i];
                if (loAxis.Name == asCategoryName)
                {
                    liCategoryIndex = i;
                    break;
                }
            }
            return liCategoryIndex;
        }

        /// <summary>
        /// Show category bands for bands with known category positions
        /// </summary>
        protected void ShowCategorySpecificBands(Rectangle aoPlotRectangle, bool abVertical, AxisList aoAxisList, float afLineShift)
        {
            // A named band is drawn only when its Top and Bottom are non-empty and both name
            // existing axes. Otherwise it is silently skipped.
            SortedList loCategoryBands = m_Layout.ScaleAndGrid.Grid.CategoryBands;
            foreach (DictionaryEntry loBandEntry in loCategoryBands)
            {
                Band loBand = (Band)loBandEntry.Value;
                if (loBand.Name != string.Empty && loBand.Top != string.Empty && loBand.Bottom != string.Empty)
                {
                    int liTopCategory = GetAxisIndex(loBand.Top, aoAxisList);
                    int liBottomCategory = GetAxisIndex(loBand.Bottom, aoAxisList);
                    if (liTopCategory > -1 && liBottomCategory > -1)
                    {
                        if (abVertical)
                        {
                            // Example: height 200, tick size 40, Top at index 2 and Bottom at
                            // index 0 give y1 = 80 and y2 = 200, a 120-pixel band covering
                            // categories 0 to 2.
                            int liYPosition1 = aoPlotRectangle.Height - (int)m_iTickSize * (liTopCategory + 1);
                            int liYPosition2 = aoPlotRectangle.Height - (int)m_iTickSize * liBottomCategory;
                            int liHeight = Math.Abs(liYPosition2 - liYPosition1);
                            Rectangle loRect = new Rectangle(aoPlotRectangle.X, liYPosition1, aoPlotRectangle.Width, liHeight);
                            DrawBand(loRect, loBand);
                        }
                        else
                        {
                            // Example: X 7, tick size 40, Top 2 and Bottom 0 give x1 = 127 and x2
                            // = 7, so the rectangle spans 7 to 127.
                            int liXPosition1 = aoPlotRectangle.X + (int)(m_iTickSize * (liTopCategory + 1));
                            int liXPosition2 = aoPlotRectangle.X + (int)(m_iTickSize * liBottomCategory);
                            int liWidth = Math.Abs(liXPosition1 - liXPosition2);
                            Rectangle loRect = new Rectangle(liXPosition2, aoPlotRectangle.Y, liWidth, aoPlotRectangle.Height);
                            DrawBand(loRect, loBand);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Show value ticks
        /// </summary>
        protected void ShowValueTicks( HorizontalTitle htitle, VerticalTitle vtitle,
			LabelRegion vlabel , LabelRegion hlabel, Rectangle aoPlotRectangle, bool abVertical )
		{
			Pen     loPen;
			Graphics loGraphics = m_PlotArea.Graphics;

			if( loGraphics != null )
			{
                SortedList loValueBands = m_Layout.ScaleAndGrid.Grid.ValueBands;
                // Same band switch as for categories: 0 cycles through unnamed bands and -1
                // disables them.
                int iCurrentBand = loValueBands.Count > 0 && HasNoSpecificBand(loValueBands) ? 0 : -1;

				if( abVertical )
				{
					// When minor units and a minor grid are enabled, bands follow minor steps.
					// lfHowDeep = floor(span / minor unit); for example, span 100 with minor unit
					// 5 gives 20 steps, visited from the top value down to the low value.
					if( m_Layout.ScaleAndGrid.Scale.MinorUnit != 0 && m_Layout.ScaleAndGrid.Grid.ValueMinor)
					{
						// -5 marks that no earlier position exists, so the first in-range value
						// only records its position and draws no band.
						float oldY = -5;

						float lfHowDeep = (float)Math.Floor(m_dScale / m_Layout.ScaleAndGrid.Scale.MinorUnit);
						int iCurrentTick = 0;
						int j = 0;
						for( ; iCurrentTick < Convert.ToInt32(lfHowDeep + 1) ; iCurrentTick++ )
						{
							if (iCurrentTick < Convert.ToInt32(lfHowDeep + 1) && 
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								// Each value is rounded to minor-unit precision, parsed back with
								// ResourceLoader.GetDouble, and mapped with y = Y + H - (v - low -
								// Min)*H/span. For example, H 200, span 100 and v 25 give Y + 150.
								string lsActualValue = m_Layout.RoundAs(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*
									( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_Layout.ScaleAndGrid.Scale.MinorUnit);
								string lsLoopValue = m_Layout.RoundAs(
									m_dLowScale + (m_dTick * (m_fTickFrequency - j)) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
							
								float lfYPopsition = (float) (aoPlotRectangle.Y + aoPlotRectangle.Height - 
									( ( lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Height / 
									m_dScale ));

								if (iCurrentBand != -1 && oldY != -5)
								{
									int liHeight = (int)Math.Ceiling(Math.Abs(oldY - lfYPopsition));
									// Values fall as the loop runs, so y grows. Each band fills
									// from the previous position down to the current one.
									Rectangle loRect = new Rectangle(aoPlotRectangle.X, (int)lfYPopsition - liHeight, aoPlotRectangle.Width, liHeight);
									Band loBand = GetNextBand(loValueBands, ref iCurrentBand);
									DrawBand(loRect, loBand);
								}

                                oldY = lfYPopsition;
							}
						}
					}
					else
					{
						// Without minor bands, bands follow major ticks from the bottom up. Tick 0
						// only records its position. For example, with high 100, tick 10,
						// frequency 10 and H 200, tick 1 at y 180 gets a band 20 high reaching
						// down to 200.
						float oldY = 0;
						for( int iCurrentTick = 0 ; iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) ; iCurrentTick++ )
						{
							if (iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) && 
								(m_dHighScale - (m_dTick *( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dHighScale - (m_dTick *( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								string lsActualValue = m_Layout.RoundAs(m_dHighScale - (m_dTick *
									( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
							
								float lfYPopsition = (float) (aoPlotRectangle.Y + aoPlotRectangle.Height - 
									( ( lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Height / 
									m_dScale ));

								if (iCurrentBand != -1 && iCurrentTick > 0)
								{
									int liHeight = (int)Math.Ceiling(Math.Abs(lfYPopsition - oldY));
									Rectangle loRect = new Rectangle(aoPlotRectangle.X, (int)lfYPopsition, aoPlotRectangle.Width, liHeight);
									Band loBand = GetNextBand(loValueBands, ref iCurrentBand);
									DrawBand(loRect, loBand);
								}

                                oldY = lfYPopsition;
							}
						}

					}


					// Actual Value Ticks, not minor , not major
					for(int iCurrentTick = 0 ; iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) ; iCurrentTick++ )
					{
						if (iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) && 
							(m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
							(m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
						{
							string lsActualValue = m_Layout.RoundAs(m_dHighScale - (m_dTick * 
								( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
							float lfActualValue = (float) ResourceLoader.GetDouble(lsActualValue, 0);

							float lfYPopsition = (float) (aoPlotRectangle.Y + aoPlotRectangle.Height - 
								( ( lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Height / 
								m_dScale ));
								
							// The tick mark is skipped at the low value, where the horizontal axis
							// already lies.
							if (lfActualValue -  m_Layout.ScaleAndGrid.Scale.Min != m_dLowScale)
							{
								loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor, 
									m_Layout.ScaleAndGrid.AxisWidth );
								loGraphics.DrawLine( loPen , 
									0 , lfYPopsition, 
									m_Layout.ScaleAndGrid.TickLength, lfYPopsition);
							}

							// The bottom tick gets no major grid line because the axis occupies
							// that position.
							if ( m_Layout.ScaleAndGrid.Grid.ValueMajor && iCurrentTick > 0)
							{
								loPen = new Pen( m_Layout.ScaleAndGrid.Grid.ValueMajorColor,
									m_Layout.ScaleAndGrid.AxisWidth );
								loGraphics.DrawLine( loPen , 
									aoPlotRectangle.X , lfYPopsition ,
									aoPlotRectangle.X + aoPlotRectangle.Width , lfYPopsition );
							}

							// The label is vertically centred on its tick: plot top + y - half the
							// label height, rounded by Convert.ToInt32.
							StyledRegion loLabel = vlabel.DrawEscapedString(lsActualValue,
								vtitle.Size.Width,
								Convert.ToInt32( m_PlotArea.Location.Y + lfYPopsition -
								vlabel.Size.Height / 2 ) , vlabel.Size );
                            if (loLabel != null)
                            {
                                AppendChild(loLabel);
                            }
						}
					}

					// Draws minor ticks and grid lines from the top down. j counts down the major
					// ticks, and a minor value whose rounded text equals the next major value's
					// text is skipped and advances j. With tick 10 and minor 5, 100 matches, 95 is
					// drawn, 90 matches, and so on. The loop stops before the low value, and tick
					// 0 draws nothing.
					if (m_Layout.ScaleAndGrid.Scale.MinorUnit != 0 && m_Layout.ScaleAndGrid.Grid.ValueMinor)
					{
                        float lfHowDeep = (float)Math.Floor(m_dScale / m_Layout.ScaleAndGrid.Scale.MinorUnit);
						int iCurrentTick = 0;
						int j = 0;
						for( ; iCurrentTick < Convert.ToInt32(lfHowDeep + 1) ; iCurrentTick++ )
						{
							if (iCurrentTick < Convert.ToInt32(lfHowDeep) && 
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								string lsActualValue = m_Layout.RoundAs(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*
									( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_Layout.ScaleAndGrid.Scale.MinorUnit);
								string lsLoopValue = m_Layout.RoundAs(
									m_dLowScale + (m_dTick * (m_fTickFrequency - j)) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
								float lfYPopsition = (float) (aoPlotRectangle.Y + aoPlotRectangle.Height - 
									( ( lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Height / 
									m_dScale ));
								if (lsActualValue == lsLoopValue)
								{
									j++;
								}
								else if (iCurrentTick > 0)
								{
									loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor, 
										m_Layout.ScaleAndGrid.AxisWidth / 2);
									loGraphics.DrawLine( loPen , 
										0, (int) lfYPopsition, 
										m_Layout.ScaleAndGrid.TickLength, (int) lfYPopsition);
									loPen = new Pen( m_Layout.ScaleAndGrid.Grid.ValueMinorColor,
										m_Layout.ScaleAndGrid.AxisWidth / 2);
									loGraphics.DrawLine( loPen , 
										aoPlotRectangle.X , (int) lfYPopsition,  
										aoPlotRectangle.X + aoPlotRectangle.Width , (int) lfYPopsition );
								}
							}
						}
					}
				}// End Vertical
				else // Horizontal
				{
					// Horizontal version of the minor-step bands. x = X + (v - low - Min)*W/span
					// decreases as the loop runs, and each band spans from the current x to the
					// previous one.
					if( m_Layout.ScaleAndGrid.Scale.MinorUnit != 0 && m_Layout.ScaleAndGrid.Grid.ValueMinor)
					{
						float oldX = -5;

						float lfHowDeep = (float)Math.Floor(m_dScale / m_Layout.ScaleAndGrid.Scale.MinorUnit);
						int iCurrentTick = 0;
						int j = 0;
						for( ; iCurrentTick < Convert.ToInt32(lfHowDeep + 1) ; iCurrentTick++ )
						{
							if (iCurrentTick < Convert.ToInt32(lfHowDeep + 1) && 
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								string lsActualValue = m_Layout.RoundAs(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*
									( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_Layout.ScaleAndGrid.Scale.MinorUnit);
								string lsLoopValue = m_Layout.RoundAs(
									m_dLowScale + (m_dTick * (m_fTickFrequency - j)) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
							
								float lfPosition = (float) (aoPlotRectangle.X + 
                                    ((lfActualValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min) * aoPlotRectangle.Width / 
                                    m_dScale));

								if (iCurrentBand != -1 && oldX != -5)
								{
									int liWidth = (int)Math.Ceiling(Math.Abs(lfPosition - oldX));
									Rectangle loRect = new Rectangle((int)lfPosition, 0, liWidth, aoPlotRectangle.Height);
									Band loBand = GetNextBand(loValueBands, ref iCurrentBand);
									DrawBand(loRect, loBand);
								}

                                oldX = lfPosition;

							}
						}
					}
					else
					{
						// Major-step bands go left to right. Each rectangle reaches back from the
						// current tick to the previous tick.
						float oldX = 0;
						for( int iCurrentTick = 0 ; iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) ; iCurrentTick++ )
						{
							if ((m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								string lsActualValue = m_Layout.RoundAs(m_dHighScale - (m_dTick *
									( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
							
								float lfPosition = (float) (aoPlotRectangle.X +
									((lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Width / 
                                    m_dScale));

								if (iCurrentBand != -1 && iCurrentTick > 0)
								{
									int liWidth = (int)Math.Ceiling(Math.Abs(lfPosition - oldX));
									Rectangle loRect = new Rectangle((int)lfPosition - liWidth, 0, liWidth, aoPlotRectangle.Height);
									Band loBand = GetNextBand(loValueBands, ref iCurrentBand);
									DrawBand(loRect, loBand);
								}
                                oldX = lfPosition;
							}
						}
					}

					// Actual Value Ticks, not minor , not major
					for(int iCurrentTick = 0 ; iCurrentTick < Convert.ToInt32(m_fTickFrequency + 1) ; iCurrentTick++ )
					{
						// The first major tick at the low end is skipped entirely, with no mark,
						// grid line or label.
						if (iCurrentTick != 0 && 
							(m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
							(m_dHighScale - (m_dTick * ( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
						{
							string lsActualValue = m_Layout.RoundAs(m_dHighScale - (m_dTick * 
								( m_fTickFrequency - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
							float lfActualValue = (float) ResourceLoader.GetDouble(lsActualValue, 0);

							float lfPosition = (float) (aoPlotRectangle.X +
								((lfActualValue - m_dLowScale -  m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Width / 
								m_dScale  ));

							loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor, 
								m_Layout.ScaleAndGrid.AxisWidth );
							// Tick marks start at the row above the category titles and labels,
							// measured from the chart height, and extend up by TickLength.
							loGraphics.DrawLine( loPen , 
								(int) lfPosition, m_Size.Height - htitle.Size.Height - hlabel.Size.Height, 
								(int) lfPosition, m_Size.Height - htitle.Size.Height - hlabel.Size.Height - m_Layout.ScaleAndGrid.TickLength);

							if ( m_Layout.ScaleAndGrid.Grid.ValueMajor )
							{
								loPen = new Pen( m_Layout.ScaleAndGrid.Grid.ValueMajorColor,
									m_Layout.ScaleAndGrid.AxisWidth );
								loGraphics.DrawLine( loPen , 
									(int) lfPosition , 0,  
									(int) lfPosition , aoPlotRectangle.Height );
							}

							// The label is centred under its tick and offset by the plot's X
							// location because it is appended to this region.
							StyledRegion loLabel = hlabel.DrawEscapedString(lsActualValue,
								m_PlotArea.Location.X + Convert.ToInt32(lfPosition - hlabel.Size.Width / 2),     //Center this under the tick mark!
								Convert.ToInt32(m_Size.Height - htitle.Size.Height - hlabel.Size.Height), hlabel.Size );
                            if (loLabel != null)
                            {
                                AppendChild(loLabel);
                            }
						}
					}

					// Same minor-step walk as in the vertical case, matched against major ticks by
					// formatted text. Minor positions draw a half-width tick and a full-height
					// minor grid line.
					if (m_Layout.ScaleAndGrid.Scale.MinorUnit != 0 && m_Layout.ScaleAndGrid.Grid.ValueMinor)
					{
                        float lfHowDeep = (float)Math.Floor(m_dScale / m_Layout.ScaleAndGrid.Scale.MinorUnit);
						int iCurrentTick = 0;
						int j = 0;
						for( ; iCurrentTick < Convert.ToInt32(lfHowDeep + 1) ; iCurrentTick++ )
						{
							if (iCurrentTick < Convert.ToInt32(lfHowDeep) && 
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min >= m_Layout.ScaleAndGrid.Scale.NegativeMin) &&
								(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min <= m_Layout.ScaleAndGrid.Scale.Max))
							{
								string lsActualValue = m_Layout.RoundAs(m_dLowScale + (m_Layout.ScaleAndGrid.Scale.MinorUnit*
									( lfHowDeep - iCurrentTick )) +  m_Layout.ScaleAndGrid.Scale.Min, m_Layout.ScaleAndGrid.Scale.MinorUnit);
								string lsLoopValue = m_Layout.RoundAs(
									m_dLowScale + (m_dTick * (m_fTickFrequency - j)) +  m_Layout.ScaleAndGrid.Scale.Min, m_dTick);
								if (lsActualValue == lsLoopValue)
								{
									j++;
								}
								else
								{
									float lfActualValue = (float)ResourceLoader.GetDouble(lsActualValue, 0);
									float lfPosition = (float) (aoPlotRectangle.X + 
                                        ((lfActualValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min ) * aoPlotRectangle.Width / 
                                        m_dScale));
									loPen = new Pen( m_Layout.ScaleAndGrid.AxisColor, 
										m_Layout.ScaleAndGrid.AxisWidth / 2);
									loGraphics.DrawLine( loPen , 
										(int) lfPosition, m_Size.Height - htitle.Size.Height - hlabel.Size.Height, 
										(int) lfPosition, m_Size.Height - htitle.Size.Height - hlabel.Size.Height - m_Layout.ScaleAndGrid.TickLength);
									loPen = new Pen( m_Layout.ScaleAndGrid.Grid.ValueMinorColor,
										m_Layout.ScaleAndGrid.AxisWidth / 2);
									loGraphics.DrawLine( loPen , 
										(int) lfPosition , 0,  
										(int) lfPosition , aoPlotRectangle.Height );
								}
							}
						}
					}
				}
                // Named value bands are drawn last, over any cyclic bands.
                ShowValueSpecificBands(aoPlotRectangle, abVertical);
			}
		}

        /// <summary>
        /// Show value bands for bands with known position
        /// </summary>
        /// <param name="aoPlotRectangle"></param>
        /// <param name="abVertical"></param>
        protected void ShowValueSpecificBands(Rectangle aoPlotRectangle, bool abVertical)
        {
            // A band is drawn only when it has a name and numeric top and bottom limits.
            SortedList loValueBands = m_Layout.ScaleAndGrid.Grid.ValueBands;
            foreach (DictionaryEntry loBandEntry in loValueBands)
            {
                Band loBand = (Band)loBandEntry.Value;
                if (loBand.Name != string.Empty && !Double.IsNaN(loBand.TopNumber) && !Double.IsNaN(loBand.BottomNumber))
                {
                    // The top is capped at Scale.Max, and the bottom is raised to Scale.Min and
                    // never allowed above the top. With Min 0 and Max 100, a band of 80..150
                    // becomes 80..100 and a band of -20..50 becomes 0..50.
                    float lfTopValue = (float)Math.Min(loBand.TopNumber, m_Layout.ScaleAndGrid.Scale.Max);
                    float lfBottomValue = (float)Math.Min(Math.Max(loBand.BottomNumber, m_Layout.ScaleAndGrid.Scale.Min), lfTopValue);
                    if (abVertical)
                    {
                        // The top value maps to the smaller y, so the rectangle starts at y1 and
                        // grows down to the bottom value.
                        float lfYPosition1 = (float)(aoPlotRectangle.Y + aoPlotRectangle.Height - ((lfTopValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min) * aoPlotRectangle.Height / m_dScale));
                        float lfYPosition2 = (float)(aoPlotRectangle.Y + aoPlotRectangle.Height - ((lfBottomValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min) * aoPlotRectangle.Height / m_dScale));
                        int liHeight = (int)Math.Ceiling(Math.Abs(lfYPosition2 - lfYPosition1));
                        Rectangle loRect = new Rectangle(aoPlotRectangle.X, (int)lfYPosition1, aoPlotRectangle.Width, liHeight);
                        DrawBand(loRect, loBand);
                    }
                    else
                    {
                        // The bottom value maps to the left edge, and the width reaches to the top
                        // value. The rectangle spans the full plot height starting at y 0.
                        float lfXPosition1 = (float)(aoPlotRectangle.X + ((lfBottomValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min) * aoPlotRectangle.Width / m_dScale));
                        float lfXPosition2 = (float)(aoPlotRectangle.X + ((lfTopValue - m_dLowScale - m_Layout.ScaleAndGrid.Scale.Min) * aoPlotRectangle.Width / m_dScale));
                        int liWidth = (int)Math.Ceiling(Math.Abs(lfXPosition2 - lfXPosition1));
                        Rectangle loRect = new Rectangle((int)lfXPosition1, 0, liWidth, aoPlotRectangle.Height);
                        DrawBand(loRect, loBand);
                    }
                }
            }
        }
		#endregion
	}

}
