/*
 * Two SQL Server setup helpers: one finds a local server instance, the other tests a connection
 * string. FindLocalInstance reads the enumerated data sources, keeps rows on this machine with
 * instance name, clustering flag and version present, and returns the first instance whose version
 * meets the minimum, or null. OpenConnection opens and then closes a connection for the chosen
 * provider, can report the outcome in message boxes, and returns whether the open succeeded.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using System.Windows;
using Cylarel.Licensing.Common;
using Cylarel.Licensing.LicenseManager.Resources;

static class SqlServerHelper
{
    /// <summary>
    /// The lowest accepted instance version, compared component by component with each row's parsed
    /// version.
    /// </summary>
    static readonly Version minimumAllowedVersion = new Version("10.50.1600.1");

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FindLocalInstance()
    {
        string result = null;
        SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
        // The enumerator lists SQL Server instances visible on the network, so rows for other
        // machines are filtered out below.
        DataTable dataSources = instance.GetDataSources();
        if (dataSources != null)
        {
            foreach (DataRow row in dataSources.Rows)
            {
                // Rows missing any of these three columns are skipped entirely.
                if (!row.IsNull("InstanceName") && !row.IsNull("IsClustered") && !row.IsNull("Version"))
                {
                    string machineName = row["ServerName"] as string;
                    // Upper-casing both sides makes the server-name match case-insensitive.
                    if (machineName.ToUpper() == Environment.MachineName.ToUpper())
                    {
                        string sqlVersion = row["Version"] as string;
                        // Parses the dotted version string: for example, 10.50.2500.0 compares as
                        // greater than 10.50.1600.1 because the third component is larger.
                        Version version = new Version(sqlVersion);
                        if (version >= minimumAllowedVersion)
                        {
                            result = row["InstanceName"] as string;
                            // Stops at the first qualifying row, so enumeration order decides
                            // which instance is picked when several qualify.
                            break;
                        }
                    }
                }
            }
        }
        return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool OpenConnection(DatabaseProvider databaseProvider, string connectionString, bool silent)
    {
        bool result = false;
        DbConnection connection = null;
        switch (databaseProvider)
        {
            case DatabaseProvider.SqlServer2008:
                connection = new SqlConnection(connectionString);
                break;
        }
        try
        {
            // Success means only that Open did not throw; no query is run.
            connection.Open();
            if (!silent)
            {
                MessageBox.Show(Messages.ResourceText15, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            result = true;
        }
        catch (Exception ex)
        {
            // In silent mode, failure shows up only as the false return value, and the exception
            // is not passed on.
            if (!silent)
            {
                // ResourceText14 is a format string filled with the exception message and the
                // connection string that was tried.
                string msg = string.Format(Messages.ResourceText14, ex.Message, connectionString);
                MessageBox.Show(msg, Messages.ResourceText48, MessageBoxButton.OK, MessageBoxImage.Information);
            }
        }
        finally
        {
            // Closes the connection whether or not the open succeeded, so the test never leaves it
            // open.
            if (connection != null && connection.State != ConnectionState.Closed)
            {
                connection.Close();
            }
        }
        return result;
    }
}
