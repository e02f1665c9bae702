namespace Cylarel.SmartChartDesigner
{
    /// <summary>
    /// Where a chart's data comes from: an XML file in the chart's own format, any XML file read
    /// through XPaths, or a database query.
    /// </summary>
    public enum ChartDataSourceType
    {
        InternalXml,
        ExternalXml,
        DataTable
    }
}
