using System;
using Cylarel.Chart.Layouts;

namespace Cylarel.Chart.Data
{
    /// <summary>
    /// Values of a chart by category and series, with the names and titles of both dimensions.
    /// A chart's ChartData loads one source and disposes it with itself.
    /// </summary>
    public interface IChartDataSource : IDisposable
    {
        double this[int aiCategory, int aiSeries] { get; set; }

        IShowLabel ShowLabel { get; }

        IShowDataPoint ShowDataPoint { get; }

        ChartData ChartData { get; set; }

        int GetLength(DimensionDirection aeDirection);

        string GetDimensionName(DimensionDirection aeDirection, int aiDimension);

        object GetDimensionTitle(DimensionDirection aeDirection, int aiDimension);
    }
}
