/*
 * Converts colours between RGB and HSV and builds a hue spectrum. It also supports a chart editor:
 * it maps each layout component's runtime type to an editing control with its data property, a
 * localized caption and an icon path. EditLayoutComponent uses the first two to run a modal edit
 * dialog, which puts the component's backed-up properties back when the user cancels. Enumeration
 * values become localized, optionally filtered display lists, which GetChartTypes narrows further
 * by license settings. The chart layout can be serialized to XML with override markers and saved
 * to a file, and the rendered chart can be saved as an image or printed, each after a standard
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Media;
using Cylarel.Chart.Layouts;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows;
using System.IO;
using Microsoft.Win32;
using System.Xml;
using System.Resources;
using Cylarel.Chart.Resources;
using Cylarel.Chart.LayoutViews;
using System.Windows.Media.Animation;

namespace Cylarel.Chart
{
   /// <summary>
   /// All members are static and the class has no fields, so calls share no state and need no
   /// set-up or particular order.
   /// </summary>
   public static class ChartUtilities
   {
      #region Color

      /// <summary>
      /// Reads only the R, G and B bytes; alpha is ignored and plays no part in the result.
      /// </summary>
      public static HsvColor ConvertRgbToHsv(Color aoRgbColor)
      {
         return ConvertRgbToHsv(aoRgbColor.R, aoRgbColor.G, aoRgbColor.B);
      }
      /// <summary>
      /// Expects channels in 0..255 and returns H in degrees in 0 up to but not including 360, S as
      /// delta/max in 0..1 and V as max/255. For example, pure blue (0,0,255) has delta 255 and
      /// takes the blue branch, giving H = 4*60 = 240, S = 1 and V = 1.
      /// </summary>
      public static HsvColor ConvertRgbToHsv(int r, int g, int b)
      {
         double nMinRGB, nMaxRGB, nDeltaRGB, H, S;

         H = 0;

         nMinRGB = Math.Min(Math.Min(r, b), g);
         nMaxRGB = Math.Max(Math.Max(r, b), g);
         // Delta is the chroma; it is zero exactly when all three channels are equal.
         nDeltaRGB = nMaxRGB - nMinRGB;

         // Grayscale values
         if (nMaxRGB == 0)
         {
            // Black (max 0) gets saturation 0, which also keeps the else branch from dividing by
            // zero.
            S = 0;
         }
         else
         {
            // For example, (200,100,100) gives S = 100/200 = 0.5.
            S = nDeltaRGB / nMaxRGB;
         }

         // Gray
         if (S == 0)
         {
            // Any gray, including black and white, gets hue 0; the hue branches below would
            // otherwise divide by a zero delta.
            H = 0;
         }
         else
         {
            // Red is tested first, so a tie between red and another maximum uses the red formula,
            // and blue is tested before green. Ties give the same hue either way: r=g=255, b=0
            // gives 1*60 = 60 here and (2 - 1)*60 = 60 by the green formula.
            if (r == nMaxRGB)
            {
               // Red is the maximum: the hue lies between magenta and yellow. For example, r=255,
               // g=0, b=128 gives H = -128/255*60 ≈ -30, wrapped to 330 below, the hue that
               // ConvertHsvToRgb turns back into this colour.
               H = (g - b) / nDeltaRGB;
            }
            else if (b == nMaxRGB)
            {
               // Blue is the maximum: the hue lies between cyan (180) and magenta (300).
               H = 4 + (r - g) / nDeltaRGB;
            }
            else if (g == nMaxRGB)
            {
               // Green is the maximum: the hue lies between yellow (60) and cyan (180); pure green
               // (0,255,0) gives 2*60 = 120.
               H = 2 + (b - r) / nDeltaRGB;
            }
            // Turns the sector offset, which ranges from -1 up to 5, into degrees.
            H *= 60;

            // Only the red branch can give a negative value; adding 360 keeps the hue in the
            // 0..360 range.
            if (H < 0)
            {
               H += 360;
            }
         }
         // Dividing by 255.0 keeps V a fraction; for example, a brightest channel of 128 gives V
         // of about 0.502.
         return new HsvColor { H = H, S = S, V = nMaxRGB / 255.0 };

      }

      /// <summary>
      /// Expects H in degrees and S and V in 0..1, the ranges ConvertRgbToHsv produces.
      /// </summary>
      public static Color ConvertHsvToRgb(HsvColor aoHsvColor)
      {
         return ConvertHsvToRgb(aoHsvColor.H, aoHsvColor.S, aoHsvColor.V);
      }
      /// <summary>
      /// Uses six 60-degree hue sectors. Within a sector one channel is v, one is p (the lowest),
      /// and one moves between them as q or t. The returned colour is always fully opaque.
      /// </summary>
      public static Color ConvertHsvToRgb(double h, double s, double v)
      {
         double r, g, b, f, p, q, t;

         r = 0;
         g = 0;
         b = 0;

         // Zero saturation is gray: all channels take v and the hue is not used at all.
         if (s == 0)
         {
            r = v;
            g = v;
            b = v;
         }
         else
         {
            // 360 is the same hue as 0, so it goes straight to sector 0 instead of becoming sector
            // 6.
            if (h == 360)
            {
               h = 0;
            }
            else
            {
               // Turns degrees into a sector position from 0 up to 6; for example, 330 becomes
               // 5.5.
               h = h / 60;
            }

            // Truncation gives the sector index; 5.5 gives sector 5, leaving a fraction f of 0.5.
            int i = (int)Math.Truncate(h);

            f = h - i;
            // p is the lowest channel, q falls from v toward p as f grows, and t rises from p
            // toward v. With s = 1, v = 1 and h = 330, this gives p = 0, q = 0.5 and t = 0.5.
            p = v * (1 - s);
            q = v * (1 - s * f);
            t = v * (1 - s * (1 - f));

            // Sectors 0..5 run from red to yellow, green, cyan, blue and magenta. The default
            // branch covers sector 5 and any other index outside 0..4, which hues outside 0..360
            // can produce.
            switch (i)
            {
               case 0:
                  r = v;
                  g = t;
                  b = p;
                  break;

               case 1:
                  r = q;
                  g = v;
                  b = p;
                  break;

               case 2:
                  r = p;
                  g = v;
                  b = t;
                  break;

               case 3:
                  r = p;
                  g = q;
                  b = v;
                  break;

               case 4:
                  r = t;
                  g = p;
                  b = v;
                  break;

               default:
                  r = v;
                  g = p;
                  b = q;
                  break;
            }
         }

         // Each channel is scaled to 0..255 and cast to byte, which drops the fraction. Continuing
         // the 330-degree example, r = 255, g = 0 and b = 0.5*255 = 127.5, giving (255,0,127).
         return Color.FromArgb(255, (byte)(r * 255), (byte)(g * 255), (byte)(b * 255));
      }

      /// <summary>
      /// Returns 30 fully saturated, fully bright colours: hues 0, 12, ... 336 in steps of 12
      /// degrees, then hue 0 again, so the first and last entries are both pure red (255,0,0).
      /// </summary>
      public static List<Color> GenerateHsvSpectrum()
      {
         // The 8 is only an initial capacity; the list grows to hold all 30 entries.
         var loSpectrum = new List<Color>(8);
         for (int x = 0; x < 29; x++)
         {
            // For example, x = 5 gives hue 60, which lands in sector 1 with f = 0 and yields pure
            // yellow (255,255,0).
            loSpectrum.Add(ChartUtilities.ConvertHsvToRgb(x * 12, 1d, 1));
         }

         loSpectrum.Add(ChartUtilities.ConvertHsvToRgb(0, 1d, 1));

         return loSpectrum;
      }
      #endregion

      /// <summary>
      /// Builds a menu item whose header is asText. With a non-null asImageUri, an 18 by 18 icon is
      /// loaded through ResourceLoader.GetImage; with null, the item has no icon. The click handler
      /// is subscribed and aoCommandParamter is stored as the item's CommandParameter, so one
      /// handler shared by several items can read it from the sender to tell them apart.
      /// </summary>
      public static MenuItem CreateMenuItem(String asText, String asImageUri, RoutedEventHandler aoClickEventHandler, object aoCommandParamter)
      {
         MenuItem loMenuItem = new MenuItem();
         loMenuItem.Header = asText;
         System.Windows.Controls.Image loImage;

         if (asImageUri != null)
         {
            loImage = new System.Windows.Controls.Image();
            loImage.Width = 18;
            loImage.Height = 18;
            loImage.Source = ResourceLoader.GetImage(asImageUri);
            loMenuItem.Icon = loImage;
         }

         loMenuItem.Click += aoClickEventHandler;

         loMenuItem.CommandParameter = aoCommandParamter;

         return loMenuItem;
      }


      /// <summary>
      /// Returns a new editor control for the component's exact runtime type. Through the out
      /// parameter it also returns the dependency property on that control that receives the
      /// component. The match is on the full type name, so a subclass of a listed type falls
      /// through. A null component or an unlisted type gives null for both results.
      /// </summary>
      public static UserControl GetViewByData(BaseLayoutComponent aoLayoutData, out DependencyProperty aoDataProperty)
      {
         // Assigned first so the out value is defined on every path, including the final null
         // return.
         aoDataProperty = null;

         if (aoLayoutData != null)
         {

            // Each case returns a property and a control of the same editor class, because
            // EditLayoutComponent sets that property on that control.
            switch (aoLayoutData.GetType().FullName)
            {
               case "Cylarel.Chart.Layouts.ControlLayout":
                  aoDataProperty = LayoutViews.ControlLayoutEdit.ControlLayoutProperty;
                  return new LayoutViews.ControlLayoutEdit();
               case "Cylarel.Chart.Layouts.Fill":
                  aoDataProperty = LayoutViews.FillEdit.FillProperty;
                  return new LayoutViews.FillEdit();
               case "Cylarel.Chart.Layouts.Border":
                  aoDataProperty = LayoutViews.BorderEdit.BorderProperty;
                  return new LayoutViews.BorderEdit();
               case "Cylarel.Chart.Layouts.BrushDescription":
                  aoDataProperty = LayoutViews.BrushDescriptionEdit.BrushDescriptionProperty;
                  return new LayoutViews.BrushDescriptionEdit();
               case "Cylarel.Chart.Layouts.BevelEffect":
                  aoDataProperty = LayoutViews.BevelEffectEdit.BevelEffectProperty;
                  return new LayoutViews.BevelEffectEdit();
               case "Cylarel.Chart.Layouts.RegionStyle":
                  aoDataProperty = LayoutViews.RegionStyleEdit.RegionStyleProperty;
                  return new LayoutViews.RegionStyleEdit();
               case "Cylarel.Chart.Layouts.ShapeDefinition":
                  aoDataProperty = LayoutViews.ShapeDefinitionEdit.ShapeDefinitionProperty;
                  return new LayoutViews.ShapeDefinitionEdit();
               case "Cylarel.Chart.Layouts.Titles":
                  aoDataProperty = LayoutViews.TitlesEdit.TitlesProperty;
                  return new LayoutViews.TitlesEdit();
               case "Cylarel.Chart.Layouts.TextBlock":
                  aoDataProperty = LayoutViews.TextBlockEdit.TextBlockProperty;
                  return new LayoutViews.TextBlockEdit();
               case "Cylarel.Chart.Layouts.Chart":
                  aoDataProperty = LayoutViews.ChartEdit.ChartProperty;
                  return new LayoutViews.ChartEdit();
               case "Cylarel.Chart.Layouts.Layout":
                  aoDataProperty = LayoutViews.LayoutEdit.LayoutProperty;
                  return new LayoutViews.LayoutEdit();
               case "Cylarel.Chart.Layouts.Legend":
                  aoDataProperty = LayoutViews.LegendEdit.LegendProperty;
                  return new LayoutViews.LegendEdit();
               case "Cylarel.Chart.Layouts.Label":
                  aoDataProperty = LayoutViews.LabelEdit.LabelProperty;
                  return new LayoutViews.LabelEdit();
               case "Cylarel.Chart.Layouts.Tooltip":
                  aoDataProperty = LayoutViews.TooltipEdit.TooltipProperty;
                  return new LayoutViews.TooltipEdit();
               case "Cylarel.Chart.Layouts.Dimension":
                  aoDataProperty = LayoutViews.DimensionEdit.DimensionProperty;
                  return new LayoutViews.DimensionEdit();
               case "Cylarel.Chart.Layouts.DataGrid":
                  aoDataProperty = LayoutViews.DataGridEdit.DataGridProperty;
                  return new LayoutViews.DataGridEdit();
               case "Cylarel.Chart.Layouts.ElementLabel":
                  aoDataProperty = LayoutViews.ElementLabelEdit.ElementLabelProperty;
                  return new LayoutViews.ElementLabelEdit();
               case "Cylarel.Chart.Layouts.Element":
                  aoDataProperty = LayoutViews.ElementEdit.ElementProperty;
                  return new LayoutViews.ElementEdit();
               case "Cylarel.Chart.Layouts.Scale":
                  aoDataProperty = LayoutViews.ScaleEdit.ScaleProperty;
                  return new LayoutViews.ScaleEdit();
               case "Cylarel.Chart.Layouts.LineStyle":
                  aoDataProperty = LayoutViews.LineStyleEdit.LineStyleProperty;
                  return new LayoutViews.LineStyleEdit();
               case "Cylarel.Chart.Layouts.Grid":
                  aoDataProperty = LayoutViews.GridEdit.GridProperty;
                  return new LayoutViews.GridEdit();
               case "Cylarel.Chart.Layouts.Band":
                  aoDataProperty = LayoutViews.BandEdit.BandProperty;
                  return new LayoutViews.BandEdit();
               case "Cylarel.Chart.Layouts.ScaleAndGrid":
                  aoDataProperty = LayoutViews.ScaleAndGridEdit.ScaleAndGridProperty;
                  return new LayoutViews.ScaleAndGridEdit();
               case "Cylarel.Chart.Layouts.PlotArea":
                  aoDataProperty = LayoutViews.PlotAreaEdit.PlotAreaProperty;
                  return new LayoutViews.PlotAreaEdit();
               case "Cylarel.Chart.Layouts.StepLine":
                  aoDataProperty = LayoutViews.StepLineEdit.StepLineProperty;
                  return new LayoutViews.StepLineEdit();
               // Line and Area share one editor and its Line property.
               case "Cylarel.Chart.Layouts.Line":
               case "Cylarel.Chart.Layouts.Area":
                  aoDataProperty = LayoutViews.LineEdit.LineProperty;
                  return new LayoutViews.LineEdit();
               case "Cylarel.Chart.Layouts.FinancialBar":
                  aoDataProperty = LayoutViews.FinancialBarEdit.FinancialBarProperty;
                  return new LayoutViews.FinancialBarEdit();
               case "Cylarel.Chart.Layouts.JapaneseCandlestick":
                  aoDataProperty = LayoutViews.JapaneseCandlestickEdit.JapaneseCandlestickProperty;
                  return new LayoutViews.JapaneseCandlestickEdit();
               case "Cylarel.Chart.Layouts.Pie3D":
                  aoDataProperty = LayoutViews.Pie3DEdit.Pie3DProperty;
                  return new LayoutViews.Pie3DEdit();
               case "Cylarel.Chart.Layouts.Pyramid3D":
                  aoDataProperty = LayoutViews.Pyramid3DEdit.Pyramid3DProperty;
                  return new LayoutViews.Pyramid3DEdit();
               case "Cylarel.Chart.Layouts.Doughnut":
                  aoDataProperty = LayoutViews.DoughnutEdit.DoughnutProperty;
                  return new LayoutViews.DoughnutEdit();
               case "Cylarel.Chart.Layouts.Bubble":
                  aoDataProperty = LayoutViews.BubbleEdit.BubbleProperty;
                  return new LayoutViews.BubbleEdit();
               case "Cylarel.Chart.Layouts.Funnel":
                  aoDataProperty = LayoutViews.FunnelEdit.FunnelProperty;
                  return new LayoutViews.FunnelEdit();
               case "Cylarel.Chart.Layouts.Kagi":
                  aoDataProperty = LayoutViews.KagiEdit.KagiProperty;
                  return new LayoutViews.KagiEdit();
               case "Cylarel.Chart.Layouts.Renko":
                  aoDataProperty = LayoutViews.RenkoEdit.RenkoProperty;
                  return new LayoutViews.RenkoEdit();
               case "Cylarel.Chart.Layouts.CircularGaugePinPoint":
                  aoDataProperty = LayoutViews.CircularGaugePinPointEdit.CircularGaugePinPointProperty;
                  return new LayoutViews.CircularGaugePinPointEdit();
               case "Cylarel.Chart.Layouts.CircularGaugePointer":
                  aoDataProperty = LayoutViews.CircularGaugePointerEdit.CircularGaugePointerProperty;
                  return new LayoutViews.CircularGaugePointerEdit();
               case "Cylarel.Chart.Layouts.CircularGauge":
                  aoDataProperty = LayoutViews.CircularGaugeEdit.CircularGaugeProperty;
                  return new LayoutViews.CircularGaugeEdit();
               case "Cylarel.Chart.Layouts.Pyramid":
                  aoDataProperty = LayoutViews.PyramidEdit.PyramidProperty;
                  return new LayoutViews.PyramidEdit();
               case "Cylarel.Chart.Layouts.Pie":
                  aoDataProperty = LayoutViews.PieEdit.PieProperty;
                  return new LayoutViews.PieEdit();
               case "Cylarel.Chart.Layouts.Column":
                  aoDataProperty = LayoutViews.ColumnEdit.ColumnProperty;
                  return new LayoutViews.ColumnEdit();
               case "Cylarel.Chart.Layouts.Parameters3D":
                  aoDataProperty = LayoutViews.Parameters3DEdit.Parameters3DProperty;
                  return new LayoutViews.Parameters3DEdit();
               case "Cylarel.Chart.Layouts.Lighting":
                  aoDataProperty = LayoutViews.LightingEdit.LightingProperty;
                  return new LayoutViews.LightingEdit();
               case "Cylarel.Chart.Layouts.Transformation":
                  aoDataProperty = LayoutViews.TransformationEdit.TransformationProperty;
                  return new LayoutViews.TransformationEdit();
               case "Cylarel.Chart.Layouts.CoordinatePlane":
                  aoDataProperty = LayoutViews.CoordinatePlaneEdit.CoordinatePlaneProperty;
                  return new LayoutViews.CoordinatePlaneEdit();
               case "Cylarel.Chart.Layouts.Material":
                  aoDataProperty = LayoutViews.MaterialEdit.MaterialProperty;
                  return new LayoutViews.MaterialEdit();
               case "Cylarel.Chart.Layouts.Annotation":
                  aoDataProperty = LayoutViews.AnnotationEdit.AnnotationProperty;
                  return new LayoutViews.AnnotationEdit();

            }

         }

         return null;
      }

      /// <summary>
      /// Returns the localized caption for a component from the Messages resources, or null for an
      /// unlisted type. Unlike GetViewByData it does not check for null, so a null component throws
      /// when GetType is called. It also names types that have no editor in GetViewByData, such as
      /// DimensionList, Values and SecondYAxis.
      /// </summary>
      public static String GetViewNameByData(BaseLayoutComponent aoLayoutData)
      {
         String lsName = null;

         switch (aoLayoutData.GetType().FullName)
         {
            case "Cylarel.Chart.Layouts.ControlLayout":
               lsName = Messages.ComponentLayoutView;
               break;
            case "Cylarel.Chart.Layouts.Fill":
               lsName = Messages.FillView;
               break;
            case "Cylarel.Chart.Layouts.Border":
               lsName = Messages.BorderView;
               break;
            case "Cylarel.Chart.Layouts.BrushDescription":
               lsName = Messages.BrushDescriptionView;
               break;
            case "Cylarel.Chart.Layouts.BevelEffect":
               lsName = Messages.BevelEffectView;
               break;
            case "Cylarel.Chart.Layouts.RegionStyle":
               lsName = Messages.StyleView;
               break;
            case "Cylarel.Chart.Layouts.ShapeDefinition":
               lsName = Messages.ShapeDefinitionView;
               break;
            case "Cylarel.Chart.Layouts.Titles":
               // One Titles type serves two places, and its XML element name picks the caption.
               // Any element name other than exactly "Titles" is shown with the footers caption.
               if (aoLayoutData.XmlElementName == "Titles")
               {
                  lsName = Messages.TitlesView;
               }
               else
               {
                  lsName = Messages.FootersView;
               }
               break;
            case "Cylarel.Chart.Layouts.TextBlock":
               lsName = Messages.TitleView;
               break;
            case "Cylarel.Chart.Layouts.Chart":
               lsName = Messages.ChartView;
               break;
            case "Cylarel.Chart.Layouts.Layout":
               lsName = Messages.LayoutView;
               break;
            case "Cylarel.Chart.Layouts.Legend":
               lsName = Messages.LegendView;
               break;
            case "Cylarel.Chart.Layouts.DimensionList":
               DimensionList loDimensionList = (DimensionList)aoLayoutData;

               // Only the Category and Series directions have captions; any other direction leaves
               // the name null.
               switch (loDimensionList.Direction)
               {
                  case DimensionDirection.Category:
                     lsName = Messages.CategoriesView;
                     break;
                  case DimensionDirection.Series:
                     lsName = Messages.SeriesListView;
                     break;
               }

               break;
            case "Cylarel.Chart.Layouts.Values":
               lsName = Messages.ValuesView;
               break;
            case "Cylarel.Chart.Layouts.Label":
               lsName = Messages.LabelView;
               break;
            case "Cylarel.Chart.Layouts.Tooltip":
               lsName = Messages.TooltipView;
               break;
            case "Cylarel.Chart.Layouts.Dimension":
               Dimension loDimension = (Dimension)aoLayoutData;
               // The dimension's own Name is appended, so a series dimension named Revenue shows
               // the series caption followed by ": Revenue".
               switch (loDimension.DimensionDirection)
               {
                  case DimensionDirection.Category:
                     lsName = Messages.CategoryView + ": " + loDimension.Name;
                     break;
                  case DimensionDirection.Series:
                     lsName = Messages.SeriesView + ": " + loDimension.Name;
                     break;
               }
               break;
            case "Cylarel.Chart.Layouts.DataGrid":
               lsName = Messages.DataGridView;
               break;
            case "Cylarel.Chart.Layouts.ElementLabel":
               lsName = Messages.ElementLabelView;
               break;
            case "Cylarel.Chart.Layouts.Element":
               lsName = Messages.ElementView;
               break;
            case "Cylarel.Chart.Layouts.Scale":
               lsName = Messages.ScaleView;
               break;
            case "Cylarel.Chart.Layouts.Grid":
               lsName = Messages.GridView;
               break;
            case "Cylarel.Chart.Layouts.LineStyle":
               lsName = Messages.LineStyleView;
               break;
            case "Cylarel.Chart.Layouts.Band":
               lsName = Messages.BandView;
               break;
            case "Cylarel.Chart.Layouts.ScaleAndGrid":
               lsName = Messages.ScaleAndGridView;
               break;
            case "Cylarel.Chart.Layouts.PlotArea":
               lsName = Messages.PlotAreaView;
               break;
            case "Cylarel.Chart.Layouts.StepLine":
               lsName = Messages.StepLineView;
               break;
            case "Cylarel.Chart.Layouts.Line":
               lsName = Messages.LineView;
               break;
            case "Cylarel.Chart.Layouts.Area":
               lsName = Messages.AreaView;
               break;
            case "Cylarel.Chart.Layouts.FinancialBar":
               lsName = Messages.FinancialBarView;
               break;
            case "Cylarel.Chart.Layouts.JapaneseCandlestick":
               lsName = Messages.JapaneseCandlestickView;
               break;
            case "Cylarel.Chart.Layouts.Pie3D":
               lsName = Messages.Pie3DView;
               break;
            case "Cylarel.Chart.Layouts.Pyramid3D":
               lsName = Messages.Pyramid3DView;
               break;
            case "Cylarel.Chart.Layouts.Doughnut":
               lsName = Messages.DoughnutView;
               break;
            case "Cylarel.Chart.Layouts.Bubble":
               lsName = Messages.BubbleView;
               break;
            case "Cylarel.Chart.Layouts.Funnel":
               lsName = Messages.FunnelView;
               break;
            case "Cylarel.Chart.Layouts.Kagi":
               lsName = Messages.KagiView;
               break;
            case "Cylarel.Chart.Layouts.Renko":
               lsName = Messages.RenkoView;
               break;
            case "Cylarel.Chart.Layouts.CircularGaugePinPoint":
               lsName = Messages.CircularGaugePinPointView;
               break;
            case "Cylarel.Chart.Layouts.CircularGaugePointer":
               lsName = Messages.CircularGaugePointerView;
               break;
            case "Cylarel.Chart.Layouts.CircularGauge":
               lsName = Messages.CircularGaugeView;
               break;
            case "Cylarel.Chart.Layouts.Pyramid":
               lsName = Messages.PyramidView;
               break;
            case "Cylarel.Chart.Layouts.Pie":
               lsName = Messages.PieView;
               break;
            case "Cylarel.Chart.Layouts.Column":
               lsName = Messages.ColumnView;
               break;
            case "Cylarel.Chart.Layouts.Parameters3D":
               lsName = Messages.Parameters3DView;
               break;
            case "Cylarel.Chart.Layouts.Lighting":
               lsName = Messages.LightingView;
               break;
            case "Cylarel.Chart.Layouts.Transformation":
               lsName = Messages.TransformationView;
               break;
            case "Cylarel.Chart.Layouts.CoordinatePlane":
               lsName = Messages.CoordinatePlaneView;
               break;
            case "Cylarel.Chart.Layouts.Material":
               lsName = Messages.MaterialView;
               break;
            case "Cylarel.Chart.Layouts.SecondYAxis":
               lsName = Messages.SecondYAxisView;
               break;
            case "Cylarel.Chart.Layouts.Annotation":
               lsName = Messages.AnnotationView;
               break;
         }

         return lsName;
      }

        /// <summary>
        /// Maps the component's exact runtime type to a relative image path under Resources, or
        /// null. Several types share an image: ControlLayout and Layout, Label and ElementLabel,
        /// ShapeDefinition and Transformation, Band and Material, Values and SecondYAxis, TextBlock
        /// and Annotation. Types without a case here, such as BrushDescription,
        /// CircularGaugePinPoint and CircularGaugePointer, get null, as does a direction other than
        /// Category or Series. A null component throws at GetType.
        /// </summary>
        public static String GetImageURIByData(BaseLayoutComponent aoLayoutData)
        {
            String lsurl = null;

            switch (aoLayoutData.GetType().FullName)
            {
                case "Cylarel.Chart.Layouts.ControlLayout":
                    lsurl = "Resources/Layout.png";
                    break;
                case "Cylarel.Chart.Layouts.Fill":
                    lsurl = "Resources/Fill.png";
                    break;
                case "Cylarel.Chart.Layouts.Border":
                    lsurl = "Resources/Border.png";
                    break;
                case "Cylarel.Chart.Layouts.BevelEffect":
                    lsurl = "Resources/LeftMiddle.png";
                    break;
                case "Cylarel.Chart.Layouts.RegionStyle":
                    lsurl = "Resources/Style.png";
                    break;
                case "Cylarel.Chart.Layouts.ShapeDefinition":
                    lsurl = "Resources/Transformation.png";
                    break;
                case "Cylarel.Chart.Layouts.Titles":
                    lsurl = "Resources/Titles.png";
                    break;
                case "Cylarel.Chart.Layouts.TextBlock":
                    lsurl = "Resources/Title.png";
                    break;
                case "Cylarel.Chart.Layouts.Chart":
                    lsurl = "Resources/Chart.png";
                    break;
                case "Cylarel.Chart.Layouts.Layout":
                    lsurl = "Resources/Layout.png";
                    break;
                case "Cylarel.Chart.Layouts.Legend":
                    lsurl = "Resources/LegendLocation.png";
                    break;
                case "Cylarel.Chart.Layouts.DimensionList":
                    DimensionList loDimensionList = (DimensionList)aoLayoutData;

                    switch (loDimensionList.Direction)
                    {
                        case DimensionDirection.Category:
                            lsurl = "Resources/Categories.png";
                            break;
                        case DimensionDirection.Series:
                            lsurl = "Resources/SeriesList.png";
                            break;
                    }

                    break;
                case "Cylarel.Chart.Layouts.Values":
                    lsurl = "Resources/Values.png";
                    break;
                case "Cylarel.Chart.Layouts.Label":
                    lsurl = "Resources/Label.png";
                    break;
                case "Cylarel.Chart.Layouts.Tooltip":
                    lsurl = "Resources/Tooltip.png";
                    break;
                case "Cylarel.Chart.Layouts.Dimension":
                    Dimension loDimension = (Dimension)aoLayoutData;
                    switch (loDimension.DimensionDirection)
                    {
                        case DimensionDirection.Category:
                            lsurl = "Resources/Category.png";
                            break;
                        case DimensionDirection.Series:
                            lsurl = "Resources/Series.png";
                            break;
                    }
                    break;
                case "Cylarel.Chart.Layouts.DataGrid":
                    lsurl = "Resources/DataGrid.png";
                    break;
                case "Cylarel.Chart.Layouts.Element":
                    lsurl = "Resources/Element.png";
                    break;
                case "Cylarel.Chart.Layouts.ElementLabel":
                    lsurl = "Resources/Label.png";
                    break;
                case "Cylarel.Chart.Layouts.Scale":
                    lsurl = "Resources/Scale.png";
                    break;
                case "Cylarel.Chart.Layouts.Grid":
                    lsurl = "Resources/Grid.png";
                    break;
                case "Cylarel.Chart.Layouts.Band":
                    lsurl = "Resources/Band.png";
                    break;
                case "Cylarel.Chart.Layouts.ScaleAndGrid":
                    lsurl = "Resources/ScaleAndGrid.png";
                    break;
                case "Cylarel.Chart.Layouts.PlotArea":
                    lsurl = "Resources/PlotArea.png";
                    break;
                case "Cylarel.Chart.Layouts.StepLine":
                    lsurl = "Resources/StepLine.png";
                    break;
                case "Cylarel.Chart.Layouts.Line":
                    lsurl = "Resources/Line.png";
                    break;
                case "Cylarel.Chart.Layouts.Area":
                    lsurl = "Resources/Area.png";
                    break;
                case "Cylarel.Chart.Layouts.FinancialBar":
                    lsurl = "Resources/FinancialBar.png";
                    break;
                case "Cylarel.Chart.Layouts.JapaneseCandlestick":
                    lsurl = "Resources/JapaneseCandlestick.png";
                    break;
                case "Cylarel.Chart.Layouts.Pie3D":
                    lsurl = "Resources/Pie3D.png";
                    break;
                case "Cylarel.Chart.Layouts.Pyramid3D":
                    lsurl = "Resources/Pyramid3D.png";
                    break;
                case "Cylarel.Chart.Layouts.Doughnut":
                    lsurl = "Resources/Doughnut.png";
                    break;
                case "Cylarel.Chart.Layouts.Bubble":
                    lsurl = "Resources/Bubble.png";
                    break;
                case "Cylarel.Chart.Layouts.Funnel":
                    lsurl = "Resources/Funnel.png";
                    break;
                case "Cylarel.Chart.Layouts.Kagi":
                    lsurl = "Resources/Kagi.png";
                    break;
                case "Cylarel.Chart.Layouts.Renko":
                    lsurl = "Resources/Renko.png";
                    break;
                case "Cylarel.Chart.Layouts.CircularGauge":
                    lsurl = "Resources/CircularGauge.png";
                    break;
                case "Cylarel.Chart.Layouts.Pyramid":
                    lsurl = "Resources/Pyramid.png";
                    break;
                case "Cylarel.Chart.Layouts.Pie":
                    lsurl = "Resources/Pie.png";
                    break;
                case "Cylarel.Chart.Layouts.Column":
                    lsurl = "Resources/Column.png";
                    break;
                case "Cylarel.Chart.Layouts.Parameters3D":
                    lsurl = "Resources/Parameters3D.png";
                    break;
                case "Cylarel.Chart.Layouts.Lighting":
                    lsurl = "Resources/Lighting.png";
                    break;
                case "Cylarel.Chart.Layouts.Transformation":
                    lsurl = "Resources/Transformation.png";
                    break;
                case "Cylarel.Chart.Layouts.CoordinatePlane":
                    lsurl = "Resources/CoordinatePlane.png";
                    break;
                case "Cylarel.Chart.Layouts.Material":
                    lsurl = "Resources/Band.png";
                    break;
                case "Cylarel.Chart.Layouts.SecondYAxis":
                    lsurl = "Resources/Values.png";
                    break;
                case "Cylarel.Chart.Layouts.Annotation":
                    lsurl = "Resources/Title.png";
                    break;
            }

            return lsurl;
        }

      /// <summary>
      /// Shows the component's editor in a modal RegionLayoutDialog. The component's properties are
      /// backed up before the dialog opens. If the dialog does not return true, RestoreProperties
      /// puts the backed-up values back. A component whose type has no editor leaves this method
      /// doing nothing.
      /// </summary>
      public static void EditLayoutComponent(BaseLayoutComponent aoLayoutComponent, WindowStartupLocation aeWindowStartupLocation, Window aoOwner)
      {
         DependencyProperty loDependencyProperty = null;

         // Yields both the view and the property it must receive; a null view means the type has
         // no editor.
         UserControl loView = ChartUtilities.GetViewByData(aoLayoutComponent, out loDependencyProperty);

         if (loView != null)
         {
            RegionLayoutDialog loRegionLayoutDialog = new RegionLayoutDialog();
            // The dialog is sized from the view's minimum size plus fixed margins of 14 and 70
            // units; a view with MinWidth 400 and MinHeight 300 gives a dialog 414 by 370.
            loRegionLayoutDialog.Width = loView.MinWidth + 14;
            loRegionLayoutDialog.Height = loView.MinHeight + 70;
            // The title joins the localized Layout caption, ": " and the caption from
            // GetViewNameByData.
            loRegionLayoutDialog.Title = Messages.Layout + ": " + ChartUtilities.GetViewNameByData(aoLayoutComponent);
            loRegionLayoutDialog.WindowStartupLocation = aeWindowStartupLocation;
            // aoOwner may be null, in which case the dialog has no owner window.
            loRegionLayoutDialog.Owner = aoOwner;

            loRegionLayoutDialog.ViewPanel.Children.Add(loView);

            // Hands the component to the view through the property returned by GetViewByData for
            // this same view.
            loView.SetValue(loDependencyProperty, aoLayoutComponent);
            // The backup is taken before ShowDialog, so it holds the values from before any edit
            // made in this dialog.
            aoLayoutComponent.BackupProperties();

            // ShowDialog returns false or null when the dialog closes without confirmation; both
            // are treated as cancel.
            if (loRegionLayoutDialog.ShowDialog() != true)
            {
               ChartControl loControl = aoLayoutComponent.ChartControl;

               // True when there is no chart control or its layout was already suspended. In both
               // cases this method must not resume layout afterwards, so a suspension held by an
               // outer caller stays in place.
               bool lbResumeLayout = loControl == null || loControl.LayoutSuspended;

               if (loControl != null)
               {
                  // Restoring runs while chart layout is suspended, and layout is resumed once
                  // afterwards.
                  loControl.SuspendChartLayout();
               }

               aoLayoutComponent.RestoreProperties();

               if (!lbResumeLayout)
               {
                  // Resumes only the suspension taken just above.
                  loControl.ResumeChartLayout(true);
               }
            }

         }


      }

      /// <summary>
      /// Walks up the logical Parent chain recursively and returns the first Window, which may be
      /// the control itself. Returns null for a null control, or when a parent is missing or is not
      /// a FrameworkElement, for example for a control not yet placed in a window.
      /// </summary>
      public static Window FindWindow(FrameworkElement aoControl)
      {
         if (aoControl == null)
         {
            return null;
         }

         if (aoControl is Window)
         {
            return (Window)aoControl;
         }

         if (aoControl.Parent is FrameworkElement)
         {
            return FindWindow((FrameworkElement)aoControl.Parent);
         }

         return null;
      }

      /// <summary>
      /// Same as the three-argument overload with no filter, so every enum name is included.
      /// </summary>
      public static List<EnumerationValue> ConvertEnumForBinding(Type aoEnumType, System.Resources.ResourceManager aoResourceManager)
      {
         return ConvertEnumForBinding(aoEnumType, aoResourceManager, null);
      }

      /// <summary>
      /// Builds a binding list of display-name and value pairs, one per enum name, in the order
      /// Enum.GetNames returns them. The display name is the resource string keyed
      /// TypeName_ValueName, for example ChartType_Pie for the Pie value of ChartType. When the
      /// resource is missing, empty or cannot be read, the plain enum name is used instead.
      /// aoToInclude, when given, filters by enum name; null keeps all names.
      /// </summary>
      public static List<EnumerationValue> ConvertEnumForBinding(Type aoEnumType, System.Resources.ResourceManager aoResourceManager, Predicate<String> aoToInclude)
      {
         List<EnumerationValue> loResult = new List<EnumerationValue>();

         // The key prefix is the simple type name, without its namespace.
         String lsType = aoEnumType.Name;

         foreach (String lsEnumName in Enum.GetNames(aoEnumType))
         {
            bool lbToInclude = true;
            if (aoToInclude != null)
            {
               lbToInclude = aoToInclude.Invoke(lsEnumName);
            }
            if (lbToInclude)
            {
               try
               {
                  // GetString returns null for a missing key and throws if no resource set can be
                  // found. Either way the enum name becomes the caption.
                  String lsName = aoResourceManager.GetString(lsType + "_" + lsEnumName);

                  if (!String.IsNullOrEmpty(lsName))
                  {
                     // Enum.Parse cannot fail here, because each name came from Enum.GetNames of
                     // the same type.
                     loResult.Add(new EnumerationValue(lsName, Enum.Parse(aoEnumType, lsEnumName)));
                  }
                  else
                  {
                     loResult.Add(new EnumerationValue(lsEnumName, Enum.Parse(aoEnumType, lsEnumName)));
                  }
               }
               catch
               {
                  // Resource not found.
                  loResult.Add(new EnumerationValue(lsEnumName, Enum.Parse(aoEnumType, lsEnumName)));
               }
            }
         }

         return loResult;
      }


      /// <summary>
      /// Lists the ChartType values the chart's license allows, with localized names. Without a
      /// control or a license, the list is empty.
      /// </summary>
      public static List<EnumerationValue> GetChartTypes(ChartControl aoChartControl)
      {
         List<EnumerationValue> loChartTypes = new List<EnumerationValue>();

         if (aoChartControl != null && aoChartControl.License != null)
         {
            // The 2DOnly value must equal bool.TrueString, "True", exactly; any other text,
            // including "true", leaves 3D types allowed.
            bool lb2DOnly = (aoChartControl.License != null && aoChartControl.License.GetCustomValue("2DOnly") == bool.TrueString);

            Dictionary<string, string> ldctAllowedTypes = new Dictionary<string, string>();

            // ChartList is a comma-separated list of ChartType names. Entries are used as written,
            // without trimming, so "Pie, Column" yields the keys "Pie" and " Column".
            string asChartTypes = aoChartControl.License.GetCustomValue("ChartList");
            // An empty ChartList leaves the set empty, which both filters below read as no
            // restriction.
            if (asChartTypes != string.Empty)
            {
               string[] strArray = asChartTypes.Split(',');
               foreach (string strChartType in strArray)
               {
                  // The dictionary serves as a set; a repeated name just overwrites itself.
                  ldctAllowedTypes[strChartType] = strChartType;
               }
            }

            if (!lb2DOnly)
            {
               // A type is kept when the allowed set is empty or contains its name, and when the
               // control's ShouldBeIncluded callback is absent or accepts the name.
               loChartTypes = ChartUtilities.ConvertEnumForBinding(typeof(Cylarel.Chart.Layouts.ChartType), Messages.ResourceManager,
                      delegate(String asChartType)
                      {
                         return (ldctAllowedTypes.Count == 0 || ldctAllowedTypes.ContainsKey(asChartType)) &&
                         (aoChartControl.ShouldBeIncluded == null || aoChartControl.ShouldBeIncluded(asChartType));
                      }
                   );
            }
            else
            {
               // Same filter as above, except that any name containing "3D" is also dropped.
               loChartTypes = ChartUtilities.ConvertEnumForBinding(typeof(Cylarel.Chart.Layouts.ChartType), Messages.ResourceManager,
                  delegate(String asChartType)
                  {
                     if (!asChartType.Contains("3D") &&
                       (ldctAllowedTypes.Count == 0 || ldctAllowedTypes.ContainsKey(asChartType)) &&
                       (aoChartControl.ShouldBeIncluded == null || aoChartControl.ShouldBeIncluded(asChartType)))
                     {
                        return true;
                     }
                     return false;
                  }
               );
            }
         }

         return loChartTypes;
      }

      /// <summary>
      /// Serializes the chart layouts into a new XmlDocument. Charts.AppendLayoutElement writes
      /// under a temporary Root element, and the first node it wrote is then moved up to become the
      /// document element. The result must contain a ControlLayout element, which is marked along
      /// with several descendant nodes.
      /// </summary>
      public static XmlDocument GetChartLayout(ChartControl aoChartControl)
      {
         XmlDocument loDocument = new XmlDocument();
         XmlElement loRoot = (XmlElement)loDocument.AppendChild(loDocument.CreateElement("Root"));
         aoChartControl.Charts.AppendLayoutElement(loRoot);
         // The first node under Root is cast to XmlElement, so AppendLayoutElement must write an
         // element first.
         loRoot = (XmlElement)loRoot.FirstChild;
         // ReplaceChild detaches the node from Root before putting it in Root's place, so Root and
         // any other children it held are dropped.
         loDocument.ReplaceChild(loRoot, loDocument.DocumentElement);

         // The first ControlLayout anywhere in the document gets LoadMode Override; if there is
         // none, SetAttribute is called on null and throws.
         XmlElement loLayout = (XmlElement)loDocument.SelectSingleNode("//ControlLayout");
         loLayout.SetAttribute("Cylarel.Chart.LoadMode", "Override");

         // The same Override marker goes on every Layout under a Chart, and on its Series,
         // Category and Lightings nodes. The // paths find them anywhere in the document.
         XmlNodeList loNodeList = loDocument.SelectNodes("//Chart/Layout");
         foreach (XmlElement loNode in loNodeList)
         {
            loNode.SetAttribute("Cylarel.Chart.LoadMode", "Override");
         }

         loNodeList = loDocument.SelectNodes("//Chart/Layout/SeriesList/Series");
         foreach (XmlElement loNode in loNodeList)
         {
            loNode.SetAttribute("Cylarel.Chart.LoadMode", "Override");
         }

         loNodeList = loDocument.SelectNodes("//Chart/Layout/Categories/Category");
         foreach (XmlElement loNode in loNodeList)
         {
            loNode.SetAttribute("Cylarel.Chart.LoadMode", "Override");
         }

         loNodeList = loDocument.SelectNodes("//Chart/Layout/Parameters3D/Lightings");
         foreach (XmlElement loNode in loNodeList)
         {
            loNode.SetAttribute("Cylarel.Chart.LoadMode", "Override");
         }

         return loDocument;
      }

      /// <summary>
      /// Writes the layout from GetChartLayout to asFileName as UTF-8, indented with one tab per
      /// level.
      /// </summary>
      public static void SaveLayoutToFile(ChartControl aoChartControl, String asFileName)
      {
         XmlDocument loDocument = GetChartLayout(aoChartControl);

         XmlTextWriter loWriter = new XmlTextWriter(asFileName, Encoding.UTF8);
         loWriter.Formatting = Formatting.Indented;
         loWriter.Indentation = 1;
         loWriter.IndentChar = '\t';
         loDocument.Save(loWriter);

         // Closing flushes the writer and releases the file.
         loWriter.Close();
      }

      /// <summary>
      /// Asks for a file name with a save dialog defaulting to .xml; nothing is written if the
      /// dialog is cancelled.
      /// </summary>
      public static void SaveLayoutToFile(ChartControl aoChartControl)
      {
         SaveFileDialog loFileDialog = new SaveFileDialog();
         loFileDialog.DefaultExt = "xml";
         loFileDialog.Filter = "Theme (*.xml)|*.xml|All Files (*.*)|*.*";

         if (loFileDialog.ShowDialog() == true)
         {
            SaveLayoutToFile(aoChartControl, loFileDialog.FileName);
         }
      }

      /// <summary>
      /// Saves the chart's Image in the format picked in the save dialog. The encoder follows the
      /// selected filter, not the typed extension, so choosing the PNG filter and typing chart.jpg
      /// writes PNG data to chart.jpg.
      /// </summary>
      public static void SaveImageToFile(ChartControl aoChartControl)
      {
         SaveFileDialog loFileDialog = new SaveFileDialog();
         loFileDialog.Filter = "BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*.tiff)|*.tiff";

         if (loFileDialog.ShowDialog() == true)
         {
            // BMP is the fallback for any FilterIndex outside 1..5.
            BitmapEncoder loEncoder = new BmpBitmapEncoder();

            // FilterIndex is 1-based and counts the filter pairs in the order given above, so 4
            // means PNG.
            switch (loFileDialog.FilterIndex)
            {
               case 1:
                  loEncoder = new BmpBitmapEncoder();
                  break;
               case 2:
                  loEncoder = new GifBitmapEncoder();
                  break;
               case 3:
                  loEncoder = new JpegBitmapEncoder();
                  break;
               case 4:
                  loEncoder = new PngBitmapEncoder();
                  break;
               case 5:
                  loEncoder = new TiffBitmapEncoder();
                  break;
            }

            // One frame is encoded from the control's current Image.
            loEncoder.Frames.Add(BitmapFrame.Create(aoChartControl.Image));
            // File.Create overwrites any existing file of that name.
            FileStream loStream = File.Create(loFileDialog.FileName);
            loEncoder.Save(loStream);
            loStream.Close();
         }
      }

      /// <summary>
      /// Prints the chart control as a single visual after the print dialog is confirmed; the
      /// second argument is the print job description.
      /// </summary>
      public static void Print(ChartControl aoChartControl)
      {
         System.Windows.Controls.PrintDialog loDialog = new System.Windows.Controls.PrintDialog();
         // All pages is preselected, and the user may also enter a page range in the dialog.
         loDialog.PageRangeSelection = PageRangeSelection.AllPages;
         loDialog.UserPageRangeEnabled = true;

         if (loDialog.ShowDialog() == true)
         {
            loDialog.PrintVisual(aoChartControl, "Cylarel.Chart.Printing");
         }
      }

   }
}
