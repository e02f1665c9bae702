/*
 * Lays out a Renko chart: for each category it draws one box per group of three consecutive
 * series. In each group, the first series supplies the label and fill dimension, the second
 * supplies the value where the box's top edge sits, and the third supplies the sign that picks the
 * white or black fill. UpdateRegion builds the box and label regions in category-major,
 * group-minor order. ArrangeElements walks the same order and finds each region by position, so
 * the two loops must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using Cylarel.Chart.Regions;
using Cylarel.Chart.Layouts;
using Cylarel.Chart.Licensing;

namespace Cylarel.Chart.ChartTypes
{
  internal class RenkoChart : ChartBase 
  {
    /// <summary>
    /// One box per (category, series group), stored in creation order; ArrangeElements indexes it
    /// as (i * SeriesList.Count + j) / 3.
    /// </summary>
    List<ElementRegion> m_oElementRegions = new List<ElementRegion>();
    /// <summary>
    /// Filled only when values or percentages are shown, in the same order as m_oElementRegions.
    /// </summary>
    List<LabelRegion> m_oElementLabels = new List<LabelRegion>();

    static RenkoChart()
    {
      FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(RenkoChart), new FrameworkPropertyMetadata(typeof(RenkoChart)));
    }

    public RenkoChart(Cylarel.Chart.Licensing.License aoLicense, Cylarel.Chart.Layouts.Chart aoChart, Layer aoLayer)
      : base(aoLicense, aoChart, aoLayer)
    {
    }

    internal override void UpdateRegion()
    {
      base.UpdateRegion();

      m_oElementRegions.Clear();
      m_oElementLabels.Clear();
      
      for (int i = 0; i < m_Layer.Categories.Count; i++)
      {
        Dimension oCategory = m_Layer.Categories[i];

        // Steps by three because each box consumes three series; j + 1 and j + 2 are read
        // elsewhere, so the series count is expected to be a multiple of three.
        for (int j = 0; j < m_Layer.SeriesList.Count; j += 3)
        {
          Dimension oSeries = m_Layer.SeriesList[j];

          ElementRegion eColumnRegion = new ElementRegion(m_License, m_Chart, m_Layer, oCategory, oSeries);
          m_oElementRegions.Add(eColumnRegion);
          Children.Add(eColumnRegion);
        }
      }

      if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
      {
        for (int i = 0; i < m_Layer.Categories.Count; i++)
        {
          Dimension oCategory = m_Layer.Categories[i];

          for (int j = 0; j < m_Layer.SeriesList.Count; j += 3)
          {
            Dimension oSeries = m_Layer.SeriesList[j];

            double dData = m_Layer.Data[oCategory.Index, oSeries.Index];
            // The group's second series holds the box's level; it is passed alongside the first
            // series' value so the element text can show both.
            double dData2 = m_Layer.Data[oCategory.Index, m_Layer.SeriesList[j + 1].Index];

            string strText = m_Layer.CreateElementValue(dData, oCategory, oSeries, dData2);

            LabelRegion oLabel = new LabelRegion(m_License, m_Chart, m_Chart.Layout.Element.ElementLabel);
            oLabel.Text = strText;

            // A tooltip is built only when a tooltip format is set; otherwise the label has no
            // tooltip text.
            if (!string.IsNullOrEmpty(m_Chart.Layout.Values.Tooltip.Format))
            {
              double dPercentage = m_Layer.CalculatePercentage(dData, oCategory, oSeries);
              oLabel.TooltipText = m_Chart.Layout.Values.Tooltip.Prepare(oCategory.Title, oSeries.Title, dData, dPercentage);
            }

            m_oElementLabels.Add(oLabel);
            Children.Add(oLabel);

          }
        }
      }
    }

    internal override void ArrangeElements()
    {
      base.ArrangeElements();

      double dCellWidth = Width / m_Layer.Categories.Count;

      // Width splits the category cell among the groups and scales it by MaxWidth. Height is one
      // BoxSize in pixels. Example: Width 600, 3 categories, 6 series, MaxWidth 0.8 gives
      // 3*200/6*0.8 = 80; BoxSize 5, Height 400, Scale 100 gives 20.
      Size oCellSize = new Size(3 * dCellWidth / m_Layer.SeriesList.Count * m_Chart.Layout.ChartSpecific.Column.MaxWidth, 
                                m_Chart.Layout.ChartSpecific.Renko.BoxSize * Height / m_Layer.Scale);
      // Centres the used part of the cell: with cell 200 and MaxWidth 0.8 the first box starts 20
      // pixels in. The offset grows by one cell width per category at the end of the loop.
      double dxOffset = dCellWidth * ((1.0 - m_Chart.Layout.ChartSpecific.Column.MaxWidth) / 2.0);

      for (int i = 0; i < m_Layer.Categories.Count; i++)
      {
        Dimension oCategory = m_Layer.Categories[i];

        for (int j = 0; j < m_Layer.SeriesList.Count; j += 3)
        {
          Dimension oSeries = m_Layer.SeriesList[j];

          double dxData2 = m_Layer.Data[oCategory.Index, m_Layer.SeriesList[j + 1].Index];

          // Maps the second series' value to a Y coordinate measured from the top. With LowScale
          // and CalculatedMin at 0, Height 400 and Scale 100, a value of 60 gives 400 - 240 = 160.
          double dHeigth = Height - (dxData2 - m_Layer.LowScale - m_Layer.ScaleAndGrid.Scale.CalculatedMin) *
                                    Height / m_Layer.Scale;

          // j is 0, 3, 6…, so j / 3 is the group number. For j = 3 with box width 80 and offset
          // 20, X = 80 + 20 = 100.
          Point oColumnPos = new Point(j * oCellSize.Width / 3 + dxOffset, dHeigth);

          // Matches the creation order. With 6 series, i = 1 and j = 3 give (6 + 3) / 3 = 3, which
          // is the fourth region created.
          ElementRegion eRenko = m_oElementRegions[(i * m_Layer.SeriesList.Count + j) / 3];
          // A positive third-series value gives WhiteFill; zero or negative gives BlackFill.
          eRenko.ElementFill = m_Layer.Data[oCategory.Index, m_Layer.SeriesList[j + 2].Index] > 0 ? m_Chart.Layout.ChartSpecific.Renko.WhiteFill : m_Chart.Layout.ChartSpecific.Renko.BlackFill;

          // A zero or negative box height (for example BoxSize 0) leaves the box unarranged, but
          // its label is still placed below.
          if (oCellSize.Height > 0)
          {
            eRenko.Width = oCellSize.Width;
            eRenko.Height = oCellSize.Height;

            eRenko.Arrange(new Rect(oColumnPos, oCellSize));

            Canvas.SetLeft(eRenko, oColumnPos.X);
            Canvas.SetTop(eRenko, oColumnPos.Y);
          }

          if (m_Chart.Layout.Element.ShowValues || m_Chart.Layout.Element.ShowPercentages)
          {
            LabelRegion oLabel = m_oElementLabels[(i * m_Layer.SeriesList.Count + j) / 3 ];

            Size oLabelRegionSize = new Size(oCellSize.Width, oCellSize.Height);

            // Shrinks the label area by the shadow depth only in the dimensions that are larger
            // than the depth, so neither side goes negative.
            if (m_Chart.Layout.Element.ShowShadow || oSeries.Fill.ShowShadow)
            {
              if (oLabelRegionSize.Width > oSeries.Fill.ShadowDepth)
              {
                oLabelRegionSize.Width -= oSeries.Fill.ShadowDepth;
              }

              if (oLabelRegionSize.Height > oSeries.Fill.ShadowDepth)
              {
                oLabelRegionSize.Height -= oSeries.Fill.ShadowDepth;
              }
            }

            // ShowLabel is looked up by the Original dimension's index when one is set, otherwise
            // by the dimension's own index.
            int nCategoryindex = oCategory.Original != null ? oCategory.Original.Index : oCategory.Index;
            int nSeriesIndex = oSeries.Original != null ? oSeries.Original.Index : oSeries.Index;

            ArrangeElementLabel(m_Chart.Data.ShowLabel[nCategoryindex, nSeriesIndex], oLabel, oColumnPos, oLabelRegionSize, m_Chart.Layout.Element.ElementLabel.Rotation);
          }
        }

        dxOffset += dCellWidth;
      }
    }
  }
}
