namespace Cylarel.SmartChartDesigner
{
    /// <summary>
    /// The database a DataTable source queries: Access through OleDb, or SQL Server.
    /// </summary>
    public enum DatabaseType
    {
        Access,
        MSSQL
    }
}
