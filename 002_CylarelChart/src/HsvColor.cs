namespace Cylarel.Chart
{
   /// <summary>
   /// A colour as hue in degrees [0, 360), saturation and value in [0, 1]; see
   /// ChartUtilities.ConvertRgbToHsv and ConvertHsvToRgb.
   /// </summary>
   public class HsvColor
   {
      public double H { get; set; }
      public double S { get; set; }
      public double V { get; set; }
   }
}
