using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters;
using Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters;
using Cylarel.Licensing.LicenseManager.Properties;

namespace Cylarel.Licensing.LicenseManager.Database
{
    public partial class DatabaseManager : Component
    {
        #region Initialize

        /// <summary>
        /// Creates the datasets and adapters through the designer code; the component cannot reach
        /// a database until InitializeDatabase has run.
        /// </summary>
        public DatabaseManager()
        {
            InitializeComponent();
        }

        public DatabaseManager(IContainer container)
        {
            // Registering with the container first means that disposing the container also
            // disposes this component and, through Dispose, its designer components.
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Must be called once before any Fill, Update or command helper, because they all read
        /// m_Settings, m_License, m_rmMessages and m_sConnectionString, which are set only here.
        /// </summary>
        internal void InitializeDatabase(Settings aoSettings, License aoLicense, System.Resources.ResourceManager armMessages)
        {
            m_Settings = aoSettings;
            m_License = aoLicense;
            m_rmMessages = armMessages;
            // Only the dataset and adapters of the chosen provider get event handlers and data, so
            // later methods that take the other branch would find empty tables with no key
            // handlers.
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // The stored string is used later by the DbConnection and DbCommand properties,
                // which build a new connection from it on each access.
                m_sConnectionString = m_Settings.MSAccessConnectionString;
                m_taAccessProduct.Connection.ConnectionString = m_Settings.MSAccessConnectionString;

                // NewRow on these seven tables raises TableNewRow, whose handlers give the new row
                // a provisional key so it is unique in memory before it is saved.
                m_dsMSAccess.Product.TableNewRow += new DataTableNewRowEventHandler(Product_TableNewRow);
                m_dsMSAccess.Version.TableNewRow += new DataTableNewRowEventHandler(Version_TableNewRow);
                m_dsMSAccess.LicenseType.TableNewRow += new DataTableNewRowEventHandler(LicenseType_TableNewRow);
                m_dsMSAccess.LicenseFormat.TableNewRow += new DataTableNewRowEventHandler(LicenseFormat_TableNewRow);
                m_dsMSAccess.Purchase.TableNewRow += new DataTableNewRowEventHandler(Purchase_TableNewRow);
                m_dsMSAccess.Customer.TableNewRow += new DataTableNewRowEventHandler(Customer_TableNewRow);
                m_dsMSAccess.EMailConfig.TableNewRow += new DataTableNewRowEventHandler(EMailConfig_TableNewRow);

                // RowUpdating fires for each row the adapter is about to write; the handlers act
                // only on inserts and swap in a key computed from the database on the adapter's
                // open connection.
                m_taAccessProduct.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(Product_RowUpdating);
                m_taAccessVersion.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(Version_RowUpdating);
                m_taAccessLicenseType.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(LicenseType_RowUpdating);
                m_taAccessLicenseFormat.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(LicenseFormat_RowUpdating);
                m_taAccessPurchase.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(Purchase_RowUpdating);
                m_taAccessCustomer.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(Customer_RowUpdating);
                m_taAccessEMailConfig.DataAdapter.RowUpdating += new OleDbRowUpdatingEventHandler(EMailConfig_RowUpdating);

                // Retry loop: a failed fill shows the error and asks Yes/No; Yes repeats both
                // fills, No gives up and keeps whatever rows were loaded.
                bool lbRepeat = true;
                while (lbRepeat == true)
                {
                    try
                    {
                        m_taAccessCountry.Fill(m_dsMSAccess.Country);
                        m_taAccessCountryRegion.Fill(m_dsMSAccess.CountryRegion);
                        lbRepeat = false;
                    }
                    catch (Exception loEx)
                    {
                        // The resource string is formatted with the exception text as {0} and a
                        // table caption as {1}; the same caption is used whether Country or
                        // CountryRegion failed.
                        string lsMessage = string.Format(m_rmMessages.GetString("DbFillTableException"), loEx.Message, "Country");
                        if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            lbRepeat = false;
                        }
                    }
                }
            }
            else
            {
                // SQL Server branch, mirroring the Access branch above with the SqlClient adapters
                // and SqlRowUpdatingEventHandler delegates.
                m_sConnectionString = m_Settings.MSSQLConnectionString;
                m_taSqlProduct.Connection.ConnectionString = m_Settings.MSSQLConnectionString;

                // Same seven tables as the Access branch, so both providers assign provisional
                // keys the same way.
                m_dsMSSql.Product.TableNewRow += new DataTableNewRowEventHandler(Product_TableNewRow);
                m_dsMSSql.Version.TableNewRow += new DataTableNewRowEventHandler(Version_TableNewRow);
                m_dsMSSql.LicenseType.TableNewRow += new DataTableNewRowEventHandler(LicenseType_TableNewRow);
                m_dsMSSql.LicenseFormat.TableNewRow += new DataTableNewRowEventHandler(LicenseFormat_TableNewRow);
                m_dsMSSql.Purchase.TableNewRow += new DataTableNewRowEventHandler(Purchase_TableNewRow);
                m_dsMSSql.Customer.TableNewRow += new DataTableNewRowEventHandler(Customer_TableNewRow);
                m_dsMSSql.EMailConfig.TableNewRow += new DataTableNewRowEventHandler(EMailConfig_TableNewRow);

                // The SqlClient overloads of the RowUpdating handlers look up parameters with an
                // "@" prefix, unlike the OleDb ones.
                m_taSqlProduct.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(Product_RowUpdating);
                m_taSqlVersion.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(Version_RowUpdating);
                m_taSqlLicenseType.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(LicenseType_RowUpdating);
                m_taSqlLicenseFormat.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(LicenseFormat_RowUpdating);
                m_taSqlPurchase.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(Purchase_RowUpdating);
                m_taSqlCustomer.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(Customer_RowUpdating);
                m_taSqlEMailConfig.DataAdapter.RowUpdating += new SqlRowUpdatingEventHandler(EMailConfig_RowUpdating);

                // Same retry-on-Yes loop as the Access branch, filling both lookup tables
                // together.
                bool lbRepeat = true;
                while (lbRepeat == true)
                {
                    try
                    {
                        m_taSqlCountry.Fill(m_dsMSSql.Country);
                        m_taSqlCountryRegion.Fill(m_dsMSSql.CountryRegion);
                        lbRepeat = false;
                    }
                    catch (Exception loEx)
                    {
                        string lsMessage = string.Format(m_rmMessages.GetString("DbFillTableException"), loEx.Message, "Country");
                        if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            lbRepeat = false;
                        }
                    }
                }
            }
        }

        #endregion Initialize

        #region DbCommand

        /// <summary>
        /// Each call gets a brand new command from the DbCommand property, which also carries its
        /// own new, unopened connection built from m_sConnectionString.
        /// </summary>
        public DbCommand GetCommand(string asCommandText)
        {
            DbCommand loCommand = this.DbCommand;
            loCommand.CommandText = asCommandText;
            return loCommand;
        }

        /// <summary>
        /// Convenience overload that closes the connection afterwards when this method was the one
        /// that opened it.
        /// </summary>
        public int ExecuteNonQuery(string asCommandText, DbConnection aoConnection)
        {
            return ExecuteNonQuery(asCommandText, aoConnection, true);
        }

        /// <summary>
        /// Returns the affected row count, 0 when the provider reports a negative count, and -1
        /// when the text is blank or the user declines to retry a failure.
        /// </summary>
        public int ExecuteNonQuery(string asCommandText, DbConnection aoConnection, bool abTryClose)
        {
            // -1 remains only if the command never ran successfully, which lets callers tell "not
            // executed" from "no rows affected".
            int liCommits = -1;
            bool lbRepeat = true;

            DbCommand loCommand = GetCommand(asCommandText);
            // A caller's connection replaces the command's own; with null the fresh connection
            // from GetCommand is used.
            if (aoConnection != null)
            {
                loCommand.Connection = aoConnection;
            }
            // Null, empty or whitespace-only text skips execution entirely and returns -1 without
            // showing any dialog.
            if (loCommand.CommandText != null && loCommand.CommandText.Trim() != string.Empty)
            {
                // Tracks whether this method opened the connection, so a connection that arrived
                // already open is never closed here.
                bool lbOpened = false;
                while (lbRepeat == true)
                {
                    try
                    {
                        // An already open caller connection is reused as it is, which lets several
                        // statements share one connection or transaction context.
                        if (loCommand.Connection.State != ConnectionState.Open)
                        {
                            loCommand.Connection.Open();
                            lbOpened = true;
                        }
                        liCommits = loCommand.ExecuteNonQuery();
                        // ADO.NET returns -1 for statements that affect no rows in the usual
                        // sense, so negative counts are folded to 0.
                        if (liCommits < 0)
                        {
                            liCommits = 0;
                        }
                        lbRepeat = false;
                    }
                    catch (Exception loEx)
                    {
                        // The message shows the exception text and the full command text;
                        // answering Yes loops and runs the same command again.
                        string lsMessage = string.Format(m_rmMessages.GetString("DbCommandExecutionException"), loEx.Message, loCommand.CommandText);
                        if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            lbRepeat = false;
                        }
                    }
                    finally
                    {
                        // Runs after every attempt, so with abTryClose true a connection opened
                        // here is closed even after a failure and reopened on the next retry; with
                        // false it is left open.
                        if (lbOpened == true)
                        {
                            if (abTryClose == true)
                            {
                                loCommand.Connection.Close();
                            }
                        }
                    }
                }
            }
            return liCommits;
        }

        /// <summary>
        /// Returns the first column of the first row, DBNull when the query yields a SQL NULL, or
        /// null when the text is blank or the user stops retrying.
        /// </summary>
        public object ExecuteScalar(string asCommandText, DbConnection aoConnection)
        {
            // Stays null unless the query succeeds, so null and DBNull.Value mean different
            // outcomes to callers such as the Get...ID methods.
            object loResult = null;

            bool lbRepeat = true;

            DbCommand loCommand = GetCommand(asCommandText);
            if (aoConnection != null)
            {
                loCommand.Connection = aoConnection;
            }
            if (loCommand.CommandText != null && loCommand.CommandText.Trim() != string.Empty)
            {
                bool lbOpened = false;
                while (lbRepeat == true)
                {
                    try
                    {
                        // A connection passed in already open, such as an adapter's connection
                        // during RowUpdating, is used without being opened or closed here.
                        if (loCommand.Connection.State != ConnectionState.Open)
                        {
                            loCommand.Connection.Open();
                            lbOpened = true;
                        }
                        loResult = loCommand.ExecuteScalar();
                        lbRepeat = false;
                    }
                    catch (Exception loEx)
                    {
                        string lsMessage = string.Format(m_rmMessages.GetString("DbCommandExecutionException"), loEx.Message, loCommand.CommandText);
                        if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            lbRepeat = false;
                        }
                    }
                    finally
                    {
                        // Only a connection this method opened is closed, so the caller's open
                        // connection stays usable after the call.
                        if (lbOpened == true)
                        {
                            loCommand.Connection.Close();
                        }
                    }
                }
            }
            return loResult;
        }

        /// <summary>
        /// Always runs on the command's own new connection and returns the reader with that
        /// connection still open; the result is null if the text is blank or the user stops
        /// retrying.
        /// </summary>
        public DbDataReader ExecuteReader(string asCommandText)
        {
            DbDataReader loReader = null;

            bool lbRepeat = true;

            DbCommand loCommand = GetCommand(asCommandText);
            if (loCommand.CommandText != null && loCommand.CommandText.Trim() != string.Empty)
            {
                while (lbRepeat == true)
                {
                    try
                    {
                        // Closing first makes each retry start from a closed connection before it
                        // is opened again.
                        if (loCommand.Connection.State != ConnectionState.Closed)
                        {
                            loCommand.Connection.Close();
                        }
                        if (loCommand.Connection.State != ConnectionState.Open)
                        {
                            loCommand.Connection.Open();
                        }
                        // The connection is not closed here because the returned reader needs it
                        // while its rows are read.
                        loReader = loCommand.ExecuteReader();
                        lbRepeat = false;
                    }
                    catch (Exception loEx)
                    {
                        string lsMessage = string.Format(m_rmMessages.GetString("DbCommandExecutionException"), loEx.Message, loCommand.CommandText);
                        if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                        {
                            lbRepeat = false;
                        }
                    }
                }
            }
            return loReader;
        }

        #endregion DbCommand

        #region InsertKey

        /// <summary>
        /// Gives the next ProductID: the database maximum plus one, or, when abFromDbOnly is false,
        /// the larger of that and the highest key among non-deleted in-memory rows, plus one.
        /// </summary>
        private int GetProductID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liProductID = -1;
            
            // With a null connection the query runs on a fresh connection; MAX over an empty table
            // returns DBNull, which leaves the start value -1 so the first key becomes 0.
            object loResult = ExecuteScalar("Select Max(ProductID) From Product", aoConnection);
            // DBNull.Value is a singleton, so this reference comparison tells an empty table from
            // a real maximum.
            if (loResult != DBNull.Value)
            {
                liProductID = (int)loResult;
            }

            // Including in-memory rows keeps provisional keys of several unsaved rows distinct:
            // with a database maximum of 7 and added rows keyed 8 and 9, the next row gets 10.
            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.ProductRow loProduct in m_dsMSAccess.Product)
                    {
                        // Deleted rows are skipped because reading a field of a deleted DataRow
                        // throws DeletedRowInaccessibleException.
                        if (loProduct.RowState != DataRowState.Deleted)
                        {
                            liProductID = Math.Max(loProduct.ProductID, liProductID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.ProductRow loProduct in m_dsMSSql.Product)
                    {
                        if (loProduct.RowState != DataRowState.Deleted)
                        {
                            liProductID = Math.Max(loProduct.ProductID, liProductID);
                        }
                    }
                }
            }

            // The increment turns the maximum into the next free key; -1 becomes 0 when neither
            // the database nor memory has rows.
            liProductID++;

            return liProductID;
        }

        /// <summary>
        /// Same scheme as GetProductID for VersionID: database MAX, optionally raised to the
        /// in-memory maximum, plus one.
        /// </summary>
        private int GetVersionID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liVersionID = -1;

            object loResult = ExecuteScalar("Select Max(VersionID) From Version", aoConnection);
            if (loResult != DBNull.Value)
            {
                liVersionID = (int)loResult;
            }

            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.VersionRow loVersion in m_dsMSAccess.Version)
                    {
                        if (loVersion.RowState != DataRowState.Deleted)
                        {
                            liVersionID = Math.Max(loVersion.VersionID, liVersionID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.VersionRow loVersion in m_dsMSSql.Version)
                    {
                        if (loVersion.RowState != DataRowState.Deleted)
                        {
                            liVersionID = Math.Max(loVersion.VersionID, liVersionID);
                        }
                    }
                }
            }
            liVersionID++;

            return liVersionID;
        }

        /// <summary>
        /// Same scheme for the LicenseID column, which lives in the LicenseType table rather than a
        /// table named after the key.
        /// </summary>
        private int GetLicenseID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liLicenseID = -1;

            // An empty LicenseType table yields DBNull, so the first license key is 0.
            object loResult = ExecuteScalar("Select Max(LicenseID) From LicenseType", aoConnection);
            if (loResult != DBNull.Value)
            {
                liLicenseID = (int)loResult;
            }

            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.LicenseTypeRow loLicense in m_dsMSAccess.LicenseType)
                    {
                        if (loLicense.RowState != DataRowState.Deleted)
                        {
                            liLicenseID = Math.Max(loLicense.LicenseID, liLicenseID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.LicenseTypeRow loLicense in m_dsMSSql.LicenseType)
                    {
                        if (loLicense.RowState != DataRowState.Deleted)
                        {
                            liLicenseID = Math.Max(loLicense.LicenseID, liLicenseID);
                        }
                    }
                }
            }
            liLicenseID++;

            return liLicenseID;
        }

        /// <summary>
        /// Same scheme for FormatID in the LicenseFormat table.
        /// </summary>
        private int GetFormatID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liFormatID = -1;

            object loResult = ExecuteScalar("Select Max(FormatID) From LicenseFormat", aoConnection);
            if (loResult != DBNull.Value)
            {
                liFormatID = (int)loResult;
            }
            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.LicenseFormatRow loFormat in m_dsMSAccess.LicenseFormat)
                    {
                        if (loFormat.RowState != DataRowState.Deleted)
                        {
                            liFormatID = Math.Max(loFormat.FormatID, liFormatID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.LicenseFormatRow loFormat in m_dsMSSql.LicenseFormat)
                    {
                        if (loFormat.RowState != DataRowState.Deleted)
                        {
                            liFormatID = Math.Max(loFormat.FormatID, liFormatID);
                        }
                    }
                }
            }
            liFormatID++;

            return liFormatID;
        }

        /// <summary>
        /// Same scheme for PurchaseID in the Purchase table.
        /// </summary>
        private int GetPurchaseID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liPurchaseID = -1;

            object loResult = ExecuteScalar("Select Max(PurchaseID) From Purchase", aoConnection);
            if (loResult != DBNull.Value)
            {
                liPurchaseID = (int)loResult;
            }
            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.PurchaseRow loPurchase in m_dsMSAccess.Purchase)
                    {
                        if (loPurchase.RowState != DataRowState.Deleted)
                        {
                            liPurchaseID = Math.Max(loPurchase.PurchaseID, liPurchaseID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.PurchaseRow loPurchase in m_dsMSSql.Purchase)
                    {
                        if (loPurchase.RowState != DataRowState.Deleted)
                        {
                            liPurchaseID = Math.Max(loPurchase.PurchaseID, liPurchaseID);
                        }
                    }
                }
            }
            liPurchaseID++;

            return liPurchaseID;
        }

        /// <summary>
        /// Same scheme for CustomerID in the Customer table.
        /// </summary>
        private int GetCustomerID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liCustomerID = -1;

            object loResult = ExecuteScalar("Select Max(CustomerID) From Customer", aoConnection);
            if (loResult != DBNull.Value)
            {
                liCustomerID = (int)loResult;
            }

            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.CustomerRow loCustomer in m_dsMSAccess.Customer)
                    {
                        if (loCustomer.RowState != DataRowState.Deleted)
                        {
                            liCustomerID = Math.Max(loCustomer.CustomerID, liCustomerID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.CustomerRow loCustomer in m_dsMSSql.Customer)
                    {
                        if (loCustomer.RowState != DataRowState.Deleted)
                        {
                            liCustomerID = Math.Max(loCustomer.CustomerID, liCustomerID);
                        }
                    }
                }
            }
            liCustomerID ++;

            return liCustomerID;
        }

        /// <summary>
        /// Same scheme for EMailID in the EMailConfig table.
        /// </summary>
        private int GetEMailID(bool abFromDbOnly, DbConnection aoConnection)
        {
            int liEMailID = -1;

            object loResult = ExecuteScalar("Select Max(EMailID) From EMailConfig", aoConnection);
            if (loResult != DBNull.Value)
            {
                liEMailID = (int)loResult;
            }
            if(abFromDbOnly == false)
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    foreach (MSAccessLicenseManagerDataSet.EMailConfigRow loEMailConfig in m_dsMSAccess.EMailConfig)
                    {
                        if (loEMailConfig.RowState != DataRowState.Deleted)
                        {
                            liEMailID = Math.Max(loEMailConfig.EMailID, liEMailID);
                        }
                    }
                }
                else
                {
                    foreach (MSSqlLicenseManagerDataSet.EMailConfigRow loEMailConfig in m_dsMSSql.EMailConfig)
                    {
                        if (loEMailConfig.RowState != DataRowState.Deleted)
                        {
                            liEMailID = Math.Max(loEMailConfig.EMailID, liEMailID);
                        }
                    }
                }
            }
            liEMailID ++;

            return liEMailID;
        }

        /// <summary>
        /// Raised by NewRow, so the provisional key is in place before the caller sets any other
        /// column or adds the row to the table.
        /// </summary>
        private void Product_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["ProductID"] = this.GetProductID(false, null);
        }

        /// <summary>
        /// Provisional VersionID from the database and the in-memory Version rows.
        /// </summary>
        private void Version_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["VersionID"] = this.GetVersionID(false, null);
        }

        /// <summary>
        /// Provisional LicenseID from the database and the in-memory LicenseType rows.
        /// </summary>
        private void LicenseType_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["LicenseID"] = this.GetLicenseID(false, null);
        }

        /// <summary>
        /// Provisional FormatID from the database and the in-memory LicenseFormat rows.
        /// </summary>
        private void LicenseFormat_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["FormatID"] = this.GetFormatID(false, null);
        }

        /// <summary>
        /// Provisional PurchaseID from the database and the in-memory Purchase rows.
        /// </summary>
        private void Purchase_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["PurchaseID"] = this.GetPurchaseID(false, null);
        }

        /// <summary>
        /// Provisional CustomerID from the database and the in-memory Customer rows.
        /// </summary>
        private void Customer_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["CustomerID"] = this.GetCustomerID(false, null);
        }

        /// <summary>
        /// Provisional EMailID from the database and the in-memory EMailConfig rows.
        /// </summary>
        private void EMailConfig_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            e.Row["EMailID"] = this.GetEMailID(false, null);
        }

        #region OleDb

        /// <summary>
        /// During an OleDb insert the provisional key is replaced by the database maximum plus one,
        /// read on the adapter's own open connection; updates and deletes keep their keys.
        /// </summary>
        private void Product_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liProductID = this.GetProductID(true, e.Command.Connection);
                // OleDb parameters here are looked up by the bare column name; the insert command
                // must have a parameter with exactly this name.
                OleDbParameter loParam = e.Command.Parameters["ProductID"];
                loParam.Value = liProductID;
                // Writing the final key back into the row keeps the in-memory row equal to what
                // the database stores once the adapter accepts the changes.
                e.Row["ProductID"] = liProductID;
            }
        }

        /// <summary>
        /// Insert-time VersionID from the database only, written to both the parameter and the row.
        /// </summary>
        private void Version_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liVersionID = this.GetVersionID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["VersionID"];
                loParam.Value = liVersionID;
                e.Row["VersionID"] = liVersionID;
            }
        }

        /// <summary>
        /// Insert-time LicenseID from the database only, written to both the parameter and the row.
        /// </summary>
        private void LicenseType_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liLicenseID = this.GetLicenseID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["LicenseID"];
                loParam.Value = liLicenseID;
                e.Row["LicenseID"] = liLicenseID;
            }
        }

        /// <summary>
        /// Insert-time FormatID from the database only, written to both the parameter and the row.
        /// </summary>
        private void LicenseFormat_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liFormatID = this.GetFormatID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["FormatID"];
                loParam.Value = liFormatID;
                e.Row["FormatID"] = liFormatID;
            }
        }

        /// <summary>
        /// Insert-time PurchaseID from the database only, written to both the parameter and the
        /// row.
        /// </summary>
        private void Purchase_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liPurchaseID = this.GetPurchaseID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["PurchaseID"];
                loParam.Value = liPurchaseID;
                e.Row["PurchaseID"] = liPurchaseID;
            }
        }

        /// <summary>
        /// Insert-time CustomerID from the database only, written to both the parameter and the
        /// row.
        /// </summary>
        private void Customer_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liCustomerID = this.GetCustomerID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["CustomerID"];
                loParam.Value = liCustomerID;
                e.Row["CustomerID"] = liCustomerID;
            }
        }

        /// <summary>
        /// Insert-time EMailID from the database only, written to both the parameter and the row.
        /// </summary>
        private void EMailConfig_RowUpdating(object sender, System.Data.OleDb.OleDbRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liEMailID = this.GetEMailID(true, e.Command.Connection);
                OleDbParameter loParam = e.Command.Parameters["EMailID"];
                loParam.Value = liEMailID;
                e.Row["EMailID"] = liEMailID;
            }
        }

        #endregion OleDb

        #region MSSql

        /// <summary>
        /// SqlClient counterpart of the OleDb insert handler; the adapter raises it per row, so
        /// consecutive inserts each read the new maximum left by the one before.
        /// </summary>
        private void Product_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liProductID = this.GetProductID(true, e.Command.Connection);
                // SqlClient parameter names carry the "@" prefix, unlike the OleDb handler above.
                SqlParameter loParam = e.Command.Parameters["@ProductID"];
                loParam.Value = liProductID;
                e.Row["ProductID"] = liProductID;
            }
        }

        private void Version_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liVersionID = this.GetVersionID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@VersionID"];
                loParam.Value = liVersionID;
                e.Row["VersionID"] = liVersionID;
            }
        }

        private void LicenseType_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liLicenseID = this.GetLicenseID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@LicenseID"];
                loParam.Value = liLicenseID;
                e.Row["LicenseID"] = liLicenseID;
            }
        }

        private void LicenseFormat_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liFormatID = this.GetFormatID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@FormatID"];
                loParam.Value = liFormatID;
                e.Row["FormatID"] = liFormatID;
            }
        }

        private void Purchase_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liPurchaseID = this.GetPurchaseID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@PurchaseID"];
                loParam.Value = liPurchaseID;
                e.Row["PurchaseID"] = liPurchaseID;
            }
        }

        private void Customer_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liCustomerID = this.GetCustomerID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@CustomerID"];
                loParam.Value = liCustomerID;
                e.Row["CustomerID"] = liCustomerID;
            }
        }

        private void EMailConfig_RowUpdating(object sender, System.Data.SqlClient.SqlRowUpdatingEventArgs e)
        {
            if (e.StatementType == StatementType.Insert)
            {
                int liEMailID = this.GetEMailID(true, e.Command.Connection);
                SqlParameter loParam = e.Command.Parameters["@EMailID"];
                loParam.Value = liEMailID;
                e.Row["EMailID"] = liEMailID;
            }
        }

        #endregion MSSql

        #endregion InsertKey

        #region Fill

        /// <summary>
        /// Loads the Product table of the active dataset inside a Yes/No retry loop; the product
        /// adapters are set to clear the table before filling, so each call replaces the list.
        /// </summary>
        public void FillProduct()
        {
            bool lbRepeat = true;
            while (lbRepeat == true)
            {
                try
                {
                    if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                    {
                        // An evaluation license switches to the FillByTopNumber query instead of
                        // the full fill.
                        if (m_License.IsEvaluation == true)
                        {
                            m_taAccessProduct.FillByTopNumber(m_dsMSAccess.Product);
                        }
                        else
                        {
                            m_taAccessProduct.Fill(m_dsMSAccess.Product);
                        }
                    }
                    else
                    {
                        if (m_License.IsEvaluation == true)
                        {
                            // The SQL Server query takes its row limit as an argument, while the
                            // Access FillByTopNumber takes none.
                            m_taSqlProduct.FillByTopNumber(m_dsMSSql.Product, 1);
                        }
                        else
                        {
                            m_taSqlProduct.Fill(m_dsMSSql.Product);
                        }
                    }
                    lbRepeat = false;
                }
                catch (Exception loEx)
                {
                    string lsMessage = string.Format(m_rmMessages.GetString("DbFillTableException"), loEx.Message, "Product");
                    if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        lbRepeat = false;
                    }
                }
            }
        }

        /// <summary>
        /// Has no retry loop, so fill errors reach the caller; the version adapters are set not to
        /// clear before filling, so versions of several products pile up in the table.
        /// </summary>
        public void FillVersion(int aiProductID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                if (m_License.IsEvaluation == true)
                {
                    m_taAccessVersion.FillByProductTopNumber(m_dsMSAccess.Version, aiProductID);
                }
                else
                {
                    m_taAccessVersion.FillByProduct(m_dsMSAccess.Version, aiProductID);
                }
            }
            else
            {
                if (m_License.IsEvaluation == true)
                {
                    // Evaluation mode on SQL Server passes a fixed first argument before the
                    // product key; the Access variant takes only the key.
                    m_taSqlVersion.FillByProductTopNumber(m_dsMSSql.Version, 1, aiProductID);
                }
                else
                {
                    m_taSqlVersion.FillByProduct(m_dsMSSql.Version, aiProductID);
                }
            }
        }

        /// <summary>
        /// Loads license types of one version, added to rows already present because these adapters
        /// do not clear before filling.
        /// </summary>
        public void FillLicenseType(int aiVersionID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                if (m_License.IsEvaluation == true)
                {
                    m_taAccessLicenseType.FillByVersionTopNumber(m_dsMSAccess.LicenseType, aiVersionID);
                }
                else
                {
                    m_taAccessLicenseType.FillByVersion(m_dsMSAccess.LicenseType, aiVersionID);
                }
            }
            else
            {
                if (m_License.IsEvaluation == true)
                {
                    // Evaluation mode on SQL Server passes 2 as the first argument, unlike the
                    // version and product fills, which pass 1.
                    m_taSqlLicenseType.FillByVersionTopNumber(m_dsMSSql.LicenseType, 2, aiVersionID);
                }
                else
                {
                    m_taSqlLicenseType.FillByVersion(m_dsMSSql.LicenseType, aiVersionID);
                }
            }
        }

        /// <summary>
        /// Adds the formats of one license type to the LicenseFormat table; errors propagate to the
        /// caller.
        /// </summary>
        public void FillLicenseFormat(int aiLicenseID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessLicenseFormat.FillByLicenseID(m_dsMSAccess.LicenseFormat, aiLicenseID);
            }
            else
            {
                m_taSqlLicenseFormat.FillByLicenseID(m_dsMSSql.LicenseFormat, aiLicenseID);
            }
        }

        /// <summary>
        /// Adds the custom values of one license type to the CustomValues table; errors propagate
        /// to the caller.
        /// </summary>
        public void FillCustomValues(int aiLicenseID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessCustomValues.FillByLicenseID(m_dsMSAccess.CustomValues, aiLicenseID);
            }
            else
            {
                m_taSqlCustomValues.FillByLicenseID(m_dsMSSql.CustomValues, aiLicenseID);
            }
        }

        /// <summary>
        /// Loads up to aiTop purchases of a license into the dataset, then loads the customer row
        /// of each purchase that has one.
        /// </summary>
        public void FillPurchases(int aiLicenseID, int aiTop)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // The text of command index 1 is rewritten for this call and put back at the end,
                // so that index has to remain the query FillByLicenseID runs.
                string lsOldCommand = m_taAccessPurchase.Commands[1].CommandText;
                // Drops everything up to the first space and prefixes "Select Top {0} ": "SELECT
                // PurchaseID, ... FROM Purchase ..." becomes "Select Top {0} PurchaseID, ... FROM
                // Purchase ...".
                string lsCommand = "Select Top {0} " + lsOldCommand.Substring(lsOldCommand.IndexOf(' ') + 1);
                m_taAccessPurchase.Commands[1].CommandText = string.Format(lsCommand, aiTop);
                // Constraints are suspended because purchase rows can reference customers that are
                // loaded only in the loop below.
                m_dsMSAccess.EnforceConstraints = false;
                m_taAccessPurchase.FillByLicenseID(m_dsMSAccess.Purchase, aiLicenseID);
                // Every non-deleted purchase already in the table is visited, not only the ones
                // just loaded, because the purchase adapters do not clear before filling.
                foreach (MSAccessLicenseManagerDataSet.PurchaseRow loPurchase in m_dsMSAccess.Purchase)
                {
                    if (loPurchase.RowState != DataRowState.Deleted && !loPurchase.IsCustomerIDNull())
                    {
                        this.FillCustomer(loPurchase.CustomerID);
                    }
                }
                // Re-enabling makes the DataSet check all constraints again and throw
                // ConstraintException if loaded purchases and customers still do not match.
                m_dsMSAccess.EnforceConstraints = true;
                // Restores the original query so later fills through this adapter are not limited.
                m_taAccessPurchase.Commands[1].CommandText = lsOldCommand;
            }
            else
            {
                // SQL Server version of the same rewrite, fill and customer load.
                string lsOldCommand = m_taSqlPurchase.Commands[1].CommandText;
                string lsCommand = "Select Top {0} " + lsOldCommand.Substring(lsOldCommand.IndexOf(' ') + 1);
                m_taSqlPurchase.Commands[1].CommandText = string.Format(lsCommand, aiTop);
                m_dsMSSql.EnforceConstraints = false;
                m_taSqlPurchase.FillByLicenseID(m_dsMSSql.Purchase, aiLicenseID);
                foreach (MSSqlLicenseManagerDataSet.PurchaseRow loPurchase in m_dsMSSql.Purchase)
                {
                    if (loPurchase.RowState != DataRowState.Deleted && !loPurchase.IsCustomerIDNull())
                    {
                        this.FillCustomer(loPurchase.CustomerID);
                    }
                }
                m_dsMSSql.EnforceConstraints = true;
                m_taSqlPurchase.Commands[1].CommandText = lsOldCommand;
            }
        }

        /// <summary>
        /// Returns an empty typed Purchase table of the active provider, separate from the dataset,
        /// for use with the DataTable overload of FillPurchases and with UpdatePurchase.
        /// </summary>
        public DataTable CreatePurchasesDataTable()
        {
            DataTable ldtPurcahses = null;
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                ldtPurcahses = new MSAccessLicenseManagerDataSet.PurchaseDataTable();
            }
            else
            {
                ldtPurcahses = new MSSqlLicenseManagerDataSet.PurchaseDataTable();
            }
            return ldtPurcahses;
        }

        /// <summary>
        /// Fills a caller-owned table with the FillNotActivated query for a license and a date
        /// range; the table must come from CreatePurchasesDataTable or the cast throws
        /// InvalidCastException.
        /// </summary>
        public void FillPurchases(DataTable adtPurchases, int aiLicenseID, DateTime aoFrom, DateTime aoTo)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessPurchase.FillNotActivated((MSAccessLicenseManagerDataSet.PurchaseDataTable)adtPurchases, aiLicenseID, aoFrom, aoTo);
            }
            else
            {
                m_taSqlPurchase.FillNotActivated((MSSqlLicenseManagerDataSet.PurchaseDataTable)adtPurchases, aiLicenseID, aoFrom, aoTo);
            }
        }

        /// <summary>
        /// Copies ActivationKey from a row of another table onto the dataset's Purchase row with
        /// the same PurchaseID; nothing changes when that purchase is not loaded.
        /// </summary>
        public void ChangeActivationKey(DataRow adrPurchase)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // The PurchaseID column of the source row must hold an int, or the unboxing cast
                // throws.
                MSAccessLicenseManagerDataSet.PurchaseRow loPurchase = m_dsMSAccess.Purchase.FindByPurchaseID((int)adrPurchase["PurchaseID"]);
                if (loPurchase != null)
                {
                    // ToString turns a DBNull key into an empty string rather than a null column.
                    loPurchase.ActivationKey = adrPurchase["ActivationKey"].ToString();
                }
            }
            else
            {
                MSSqlLicenseManagerDataSet.PurchaseRow loPurchase = m_dsMSSql.Purchase.FindByPurchaseID((int)adrPurchase["PurchaseID"]);
                if (loPurchase != null)
                {
                    loPurchase.ActivationKey = adrPurchase["ActivationKey"].ToString();
                }
            }
        }

        /// <summary>
        /// Saves a caller-owned purchase table with a Yes/No retry loop; the same cast rule as
        /// FillPurchases applies.
        /// </summary>
        public void UpdatePurchase(DataTable adtPurchases)
        {
            bool lbRepeat = true;
            while (lbRepeat == true)
            {
                try
                {
                    if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                    {
                        m_taAccessPurchase.Update((MSAccessLicenseManagerDataSet.PurchaseDataTable)adtPurchases);
                    }
                    else
                    {
                        m_taSqlPurchase.Update((MSSqlLicenseManagerDataSet.PurchaseDataTable)adtPurchases);
                    }
                    lbRepeat = false;
                }
                catch (Exception loEx)
                {
                    string lsMessage = string.Format(m_rmMessages.GetString("DbUpdateTableException"), loEx.Message, "Purchase");
                    if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        lbRepeat = false;
                    }
                }
            }
        }

        /// <summary>
        /// Adds one customer to the dataset's Customer table; FillPurchases calls it per purchase,
        /// and rows already loaded are kept because this adapter does not clear first.
        /// </summary>
        public void FillCustomer(int aiCustomerID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessCustomer.FillByCustomerID(m_dsMSAccess.Customer, aiCustomerID);
            }
            else
            {
                m_taSqlCustomer.FillByCustomerID(m_dsMSSql.Customer, aiCustomerID);
            }
        }

        /// <summary>
        /// Returns an empty typed Customer table of the active provider that the DataTable overload
        /// of FillCustomer can load.
        /// </summary>
        public DataTable CreateCustomerDataTable()
        {
            DataTable ldtCustomer = null;
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                ldtCustomer = new MSAccessLicenseManagerDataSet.CustomerDataTable();
            }
            else
            {
                ldtCustomer = new MSSqlLicenseManagerDataSet.CustomerDataTable();
            }
            return ldtCustomer;
        }

        /// <summary>
        /// Loads one customer into a caller-owned table, leaving the dataset untouched; the table
        /// must come from CreateCustomerDataTable.
        /// </summary>
        public void FillCustomer(DataTable adtCustomer, int aiCustomerID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessCustomer.FillByCustomerID((MSAccessLicenseManagerDataSet.CustomerDataTable)adtCustomer, aiCustomerID);
            }
            else
            {
                m_taSqlCustomer.FillByCustomerID((MSSqlLicenseManagerDataSet.CustomerDataTable)adtCustomer, aiCustomerID);
            }
        }

        /// <summary>
        /// Rebuilds the CustomerView table from a one-time query: top aiTop customers whose IDs are
        /// in asInClause, ordered by asOrder, keeping one row per customer.
        /// </summary>
        public void FillCustomerList(string asInClause, int aiTop, string asOrder)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // Command index 1 is rewritten and restored at the end, as in FillPurchases.
                string lsOldCommand = m_taAccessCustomerView.Commands[1].CommandText;
                // First word removed and "Select Top {0} " added, the same prefix rewrite as for
                // purchases.
                string lsCommand = "Select Top {0} " + lsOldCommand.Substring(lsOldCommand.IndexOf(' ') + 1);
                // Keeps only the column list (up to the first upper-case "FROM"), qualifies every
                // "CustomerID" so it is not ambiguous after the join, then appends a join to
                // Purchase; with aiTop 20, asInClause "3,5" and asOrder "Name" it ends "... IN
                // (3,5) Order By Name".
                lsCommand = lsCommand.Substring(0, lsCommand.IndexOf("FROM")).Replace("CustomerID", "Customer.CustomerID As CustomerID") +
                    "FROM Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID " +
                    "Where Customer.CustomerID IN ({1}) Order By {2}";
                m_taAccessCustomerView.Commands[1].CommandText = string.Format(lsCommand, aiTop, asInClause, asOrder);
                // Constraints on the dataset are suspended while CustomerView is replaced and
                // restored when the rebuild is done.
                m_dsMSAccess.EnforceConstraints = false;

                MSAccessLicenseManagerDataSet.CustomerViewDataTable ldtCustomerView = new MSAccessLicenseManagerDataSet.CustomerViewDataTable();
                // The right join can return one row per purchase, so the same customer appears
                // several times; clearing constraints lets the temporary table accept those
                // duplicates.
                ldtCustomerView.Constraints.Clear();
                m_taAccessCustomerView.FillByCustomerList(ldtCustomerView);
                // Both views are emptied because any purchase details loaded belong to the
                // previous customer list.
                m_dsMSAccess.CustomerView.Clear();
                m_dsMSAccess.PurchaseLicenseView.Clear();
                // Only the first row per CustomerID is imported, so a customer with three
                // purchases yields one view row, in the order the query returned.
                foreach (MSAccessLicenseManagerDataSet.CustomerViewRow loCustomerView in ldtCustomerView)
                {
                    if (m_dsMSAccess.CustomerView.FindByCustomerID(loCustomerView.CustomerID) == null)
                    {
                        m_dsMSAccess.CustomerView.ImportRow(loCustomerView);
                    }
                }
                ldtCustomerView.Dispose();
                m_dsMSAccess.EnforceConstraints = true;
                // Puts the original query back so the adapter's normal fills are unaffected.
                m_taAccessCustomerView.Commands[1].CommandText = lsOldCommand;
            }
            else
            {
                // SQL Server version of the same query rewrite, de-duplication and import.
                string lsOldCommand = m_taSqlCustomerView.Commands[1].CommandText;
                string lsCommand = "Select Top {0} " + lsOldCommand.Substring(lsOldCommand.IndexOf(' ') + 1);
                lsCommand = lsCommand.Substring(0, lsCommand.IndexOf("FROM")).Replace("CustomerID", "Customer.CustomerID As CustomerID") +
                    "FROM Purchase RIGHT JOIN Customer ON Purchase.CustomerID=Customer.CustomerID " +
                    "Where Customer.CustomerID IN ({1}) Order By {2}";
                m_taSqlCustomerView.Commands[1].CommandText = string.Format(lsCommand, aiTop, asInClause, asOrder);
                m_dsMSSql.EnforceConstraints = false;

                MSSqlLicenseManagerDataSet.CustomerViewDataTable ldtCustomerView = new MSSqlLicenseManagerDataSet.CustomerViewDataTable();
                ldtCustomerView.Constraints.Clear();
                m_taSqlCustomerView.FillByCustomerList(ldtCustomerView);
                m_dsMSSql.CustomerView.Clear();
                m_dsMSSql.PurchaseLicenseView.Clear();
                foreach (MSSqlLicenseManagerDataSet.CustomerViewRow loCustomerView in ldtCustomerView)
                {
                    if (m_dsMSSql.CustomerView.FindByCustomerID(loCustomerView.CustomerID) == null)
                    {
                        m_dsMSSql.CustomerView.ImportRow(loCustomerView);
                    }
                }
                ldtCustomerView.Dispose();
                m_dsMSSql.EnforceConstraints = true;
                m_taSqlCustomerView.Commands[1].CommandText = lsOldCommand;
            }
        }

        /// <summary>
        /// Adds the purchase and license details of one customer to PurchaseLicenseView, which
        /// FillCustomerList empties when the list changes.
        /// </summary>
        public void FillPurchaseView(int aiCustomerID)
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                m_taAccessPurchaseLicenseView.FillByCustomerID(m_dsMSAccess.PurchaseLicenseView, aiCustomerID);
            }
            else
            {
                m_taSqlPurchaseLicenseView.FillByCustomerID(m_dsMSSql.PurchaseLicenseView, aiCustomerID);
            }
        }

        /// <summary>
        /// Loads the e-mail configuration table with a Yes/No retry loop; the adapter clears the
        /// table before each fill.
        /// </summary>
        public void FillEMailConfig()
        {
            bool lbRepeat = true;
            while (lbRepeat == true)
            {
                try
                {
                    if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                    {
                        m_taAccessEMailConfig.Fill(m_dsMSAccess.EMailConfig);
                    }
                    else
                    {
                        m_taSqlEMailConfig.Fill(m_dsMSSql.EMailConfig);
                    }
                    lbRepeat = false;
                }
                catch (Exception loEx)
                {
                    // The table caption passed as {1} is a readable name rather than the table
                    // name.
                    string lsMessage = string.Format(m_rmMessages.GetString("DbFillTableException"), loEx.Message, "e-Mail Configuration");
                    if (MessageBox.Show(lsMessage, MainForm.m_sApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
                    {
                        lbRepeat = false;
                    }
                }
            }
        }

        #endregion Fill

        #region DataSetOperations

        /// <summary>
        /// Adds a Product row named "New Product n" to the active dataset and returns it, already
        /// keyed by the TableNewRow handler.
        /// </summary>
        public DataRow AddNewProduct()
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // Expression Substring is 1-based, so this counts current rows whose name starts
                // with "New Product"; two such rows give the name "New Product 3".
                DataRow[] ldrProducts = m_dsMSAccess.Product.Select("Substring(Name, 1, 11) = 'New Product'");
                string lsName = string.Format("New Product {0}", ldrProducts.Length + 1);
                // NewRow raises TableNewRow, so ProductID is assigned here before the name is set
                // and the row is added.
                DataRow ldrNewRow = m_dsMSAccess.Product.NewRow();
                ldrNewRow["Name"] = lsName;
                m_dsMSAccess.Product.Rows.Add(ldrNewRow);
                return ldrNewRow;
            }
            else
            {
                DataRow[] ldrProducts = m_dsMSSql.Product.Select("Substring(Name, 1, 11) = 'New Product'");
                string lsName = string.Format("New Product {0}", ldrProducts.Length + 1);
                DataRow ldrNewRow = m_dsMSSql.Product.NewRow();
                ldrNewRow["Name"] = lsName;
                m_dsMSSql.Product.Rows.Add(ldrNewRow);
                return ldrNewRow;
            }
        }

        /// <summary>
        /// Creates and adds a row to the named table of the active dataset, setting each column in
        /// aoKeyValues; an unknown table name gives a null table and a NullReferenceException.
        /// </summary>
        public DataRow AddNewRow(string asDataTable, Dictionary<string, object> aoKeyValues)
        {
            DataTable ldtTable;
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // Tables are looked up by name, so asDataTable has to match the typed dataset's
                // table names.
                ldtTable = m_dsMSAccess.Tables[asDataTable];
            }
            else
            {
                ldtTable = m_dsMSSql.Tables[asDataTable];
            }
            // For the seven tables with TableNewRow handlers this already holds a provisional key,
            // which a matching entry in aoKeyValues overwrites.
            DataRow ldrRow = ldtTable.NewRow();
            // Values are assigned before Rows.Add, so column constraints and relations are checked
            // only when the complete row is added.
            foreach (KeyValuePair<string, object> loKeyValue in aoKeyValues)
            {
                ldrRow[loKeyValue.Key] = loKeyValue.Value;
            }
            ldtTable.Rows.Add(ldrRow);
            return ldrRow;
        }

        /// <summary>
        /// Returns the name of the first relation from the parent table to a child table with the
        /// given name, or null when there is none.
        /// </summary>
        public string GetRelationName(string asParentTable, string asChildTable)
        {
            DataTable ldtParent;
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                ldtParent = m_dsMSAccess.Tables[asParentTable];
            }
            else
            {
                ldtParent = m_dsMSSql.Tables[asParentTable];
            }
            string lsRelationName = null;
            // Only relations in which the table is the parent are searched; swapping the arguments
            // finds nothing.
            foreach (DataRelation ldrRelation in ldtParent.ChildRelations)
            {
                if (ldrRelation.ChildTable.TableName == asChildTable)
                {
                    lsRelationName = ldrRelation.RelationName;
                    break;
                }
            }
            return lsRelationName;
        }

        /// <summary>
        /// Reports whether any row of the named table is added, modified or deleted, stopping at
        /// the first such row; unchanged and detached rows do not count.
        /// </summary>
        public bool IsDataTableChanged(string asTableName)
        {
            DataTable ldtTable;
            bool lbResult = false;

            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                ldtTable = m_dsMSAccess.Tables[asTableName];
            }
            else
            {
                ldtTable = m_dsMSSql.Tables[asTableName];
            }

            foreach (DataRow ldrRow in ldtTable.Rows)
            {
                // Deleted rows remain in Rows until changes are accepted, which is why they can be
                // detected here.
                if (ldrRow.RowState == DataRowState.Added || 
                    ldrRow.RowState == DataRowState.Modified ||
                    ldrRow.RowState == DataRowState.Deleted)
                {
                    lbResult = true;
                    break;
                }
            }
            return lbResult;
        }

        /// <summary>
        /// Writes the active dataset's tables back, with products before versions, license types,
        /// formats and custom values, and customers before purchases.
        /// </summary>
        public void Update()
        {
            if (m_Settings.DatabaseType == DatabaseType.MSAccess)
            {
                // Product and EMailConfig are not wrapped, so an error here propagates and none of
                // the later tables are written.
                m_taAccessProduct.Update(m_dsMSAccess.Product);
                m_taAccessEMailConfig.Update(m_dsMSAccess.EMailConfig);
                // Exceptions from these wrapped updates are discarded, so the next table is still
                // attempted and the failed rows keep their pending state.
                try { m_taAccessVersion.Update(m_dsMSAccess.Version); }
                catch { }
                try { m_taAccessLicenseType.Update(m_dsMSAccess.LicenseType); }
                catch { }
                try { m_taAccessLicenseFormat.Update(m_dsMSAccess.LicenseFormat); }
                catch { }
                try { m_taAccessCustomValues.Update(m_dsMSAccess.CustomValues); }
                catch { }
                // Customer is also unwrapped; an error here stops the purchase and customer view
                // updates that follow.
                m_taAccessCustomer.Update(m_dsMSAccess.Customer);
                try { m_taAccessPurchase.Update(m_dsMSAccess.Purchase); }
                catch { }
                try { m_taAccessCustomerView.Update(m_dsMSAccess.CustomerView); }
                catch { }
            }
            else
            {
                // SQL Server branch with the same table order and the same wrapped and unwrapped
                // steps.
                m_taSqlProduct.Update(m_dsMSSql.Product);
                m_taSqlEMailConfig.Update(m_dsMSSql.EMailConfig);
                try { m_taSqlVersion.Update(m_dsMSSql.Version); }
                catch { }
                try { m_taSqlLicenseType.Update(m_dsMSSql.LicenseType); }
                catch { }
                try { m_taSqlLicenseFormat.Update(m_dsMSSql.LicenseFormat); }
                catch { }
                try { m_taSqlCustomValues.Update(m_dsMSSql.CustomValues); }
                catch { }
                m_taSqlCustomer.Update(m_dsMSSql.Customer);
                try { m_taSqlPurchase.Update(m_dsMSSql.Purchase); }
                catch { }
                try { m_taSqlCustomerView.Update(m_dsMSSql.CustomerView); }
                catch { }
            }
        }

        #endregion DataSetOperations

        #region Transform

        /// <summary>
        /// Renders a value as a SQL literal for building command text, choosing the format from the
        /// runtime type name; null maps to NULL.
        /// </summary>
        public string MapDbValue(object aoValue)
        {
            string lsResult;
            // A null value is routed to the string case, because calling GetType on null would
            // throw.
            switch (aoValue == null ? "System.String" : aoValue.GetType().FullName)
            {
                case "System.Boolean":
                    // Booleans become 1 or 0 rather than true or false.
                    lsResult = ((bool)aoValue) ? "1" : "0";
                    break;
                case "System.Decimal":
                    // en-US formatting gives a dot as the decimal separator whatever the current
                    // culture, so 1234.5 stays "1234.5".
                    lsResult = ((decimal)aoValue).ToString(new CultureInfo("en-US"));
                    break;
                case "System.Double":
                    lsResult = ((double)aoValue).ToString(new CultureInfo("en-US"));
                    break;
                case "System.DateTime":
                    // Dates are quoted as yyyyMMdd HH:mm:ss, with no separators in the date part.
                    lsResult = "'" + ((DateTime)aoValue).ToString("yyyyMMdd HH:mm:ss") + "'";
                    break;
                case "System.Int32":
                    lsResult = aoValue.ToString();
                    break;
                case "System.String":
                    if (aoValue == null)
                    {
                        lsResult = "NULL";
                    }
                    else
                    {
                        // Embedded quotes are doubled, so O'Brien becomes 'O''Brien'.
                        lsResult = "'" + aoValue.ToString().Replace("'", "''") + "'";
                    }
                    break;

                // Any other type, DBNull included, is quoted via ToString; DBNull gives '' rather
                // than NULL.
                default:
                    lsResult = "'" + aoValue.ToString().Replace("'", "''") + "'";
                    break;
            }
            return lsResult;
        }

        /// <summary>
        /// Builds a prefix-match clause: "  Smi " becomes " LIKE 'Smi%'"; quotes are doubled, but %
        /// and _ in the value keep their wildcard meaning, and a null argument throws.
        /// </summary>
        public string MapLikeValue(string asValue)
        {
            return " LIKE '" + asValue.Trim().Replace("'", "''") + "%'";
        }

        /// <summary>
        /// Renders a value as text for an XML attribute in a culture-independent form that
        /// StringToDbValue can read back; null gives an empty string.
        /// </summary>
        public string DbValueToString(object aoValue)
        {
            string lsResult = "";
            switch (aoValue == null ? "System.String" : aoValue.GetType().FullName)
            {
                case "System.Decimal":
                    lsResult = ((decimal)aoValue).ToString(new CultureInfo("en-US"));
                    break;
                case "System.Double":
                    lsResult = ((double)aoValue).ToString(new CultureInfo("en-US"));
                    break;
                case "System.DateTime":
                    // The "s" pattern is the sortable yyyy-MM-ddTHH:mm:ss form, the same pattern
                    // StringToDbValue tries first.
                    lsResult = ((DateTime)aoValue).ToString("s");
                    break;
                case "System.Int32":
                    lsResult = aoValue.ToString();
                    break;
                case "System.String":
                    if (aoValue == null)
                    {
                        lsResult = "";
                    }
                    else
                    {
                        lsResult = (string)aoValue;
                    }
                    break;

                // Booleans and any other type fall back to ToString, so a bool becomes "True" or
                // "False".
                default:
                    lsResult = aoValue.ToString();
                    break;
            }
            return lsResult;
        }

        /// <summary>
        /// Converts attribute text to a value of the column's type; decimal, double and int go
        /// through ResourceLoader with 0 as second argument, and strings and other types stay as
        /// text.
        /// </summary>
        public object StringToDbValue(string asValue, DataColumn aoColumn)
        {
            object loResult = null;
            switch (aoColumn.DataType.FullName)
            {
                case "System.Decimal":
                    // The value is read as a double and then cast to decimal.
                    loResult = (decimal)ResourceLoader.GetDouble(asValue, 0);
                    break;
                case "System.Double":
                    loResult = ResourceLoader.GetDouble(asValue, 0);
                    break;
                case "System.DateTime":
                    // Dates are tried in three steps, first the exact sortable pattern
                    // DbValueToString writes, and the result stays null if every step fails.
                    try
                    {
                        loResult = DateTime.ParseExact(asValue, "s", new CultureInfo("en-US"), DateTimeStyles.NoCurrentDateDefault);
                    }
                    catch
                    {
                        // Second attempt: parse with the current culture's rules.
                        try
                        {
                            loResult = DateTime.Parse(asValue);
                        }
                        catch
                        {
                            try
                            {
                                // Last attempt: parse with en-US rules; its failure is swallowed
                                // and null is returned.
                                loResult = DateTime.Parse(asValue, new CultureInfo("en-US"));
                            }
                            catch
                            { ;}
                        }
                    }
                    break;
                case "System.Int32":
                    loResult = ResourceLoader.GetInteger(asValue, 0);
                    break;
                case "System.String":
                    loResult = asValue;
                    break;

                // Columns of other types, bool included, receive the raw string and rely on the
                // DataRow to convert it.
                default:
                    loResult = asValue;
                    break;
            }
            return loResult;
        }
        #endregion Transform

        #region Serialization

        /// <summary>
        /// Writes each non-null column of the viewed row to axElement as an attribute named after
        /// the column; a null view writes nothing.
        /// </summary>
        public void FillAllAttributes(DataRowView aoDataRowView, XmlElement axElement)
        {
            if (aoDataRowView != null)
            {
                DataTable ldtTable = aoDataRowView.Row.Table;
                foreach (DataColumn loColumn in ldtTable.Columns)
                {
                    // Null columns get no attribute, and FillAllColumns skips missing attributes,
                    // so on reading such a column keeps the target row's current value.
                    if (!aoDataRowView.Row.IsNull(loColumn))
                    {
                        // The value is read through the view rather than the underlying row, so
                        // the version the view exposes is the one written.
                        axElement.SetAttribute(loColumn.ColumnName, DbValueToString(aoDataRowView[loColumn.ColumnName]));
                    }
                }
            }
        }

        /// <summary>
        /// DataRow overload with the same rule: one attribute per non-null column, text from
        /// DbValueToString.
        /// </summary>
        public void FillAllAttributes(DataRow aoDataRow, XmlElement axElement)
        {
            if (aoDataRow != null)
            {
                DataTable ldtTable = aoDataRow.Table;
                foreach (DataColumn loColumn in ldtTable.Columns)
                {
                    if (!aoDataRow.IsNull(loColumn))
                    {
                        axElement.SetAttribute(loColumn.ColumnName, DbValueToString(aoDataRow[loColumn.ColumnName]));
                    }
                }
            }
        }

        /// <summary>
        /// Reverse of FillAllAttributes: each column with a matching attribute is set from its
        /// text, and nothing happens if either argument is null.
        /// </summary>
        public void FillAllColumns(XmlElement axElement, DataRow aoDataRow)
        {
            if (aoDataRow != null && axElement != null)
            {
                DataTable ldtTable = aoDataRow.Table;
                foreach (DataColumn loColumn in ldtTable.Columns)
                {
                    // Attributes without a matching column are ignored, and columns without an
                    // attribute are left unchanged.
                    if (axElement.HasAttribute(loColumn.ColumnName))
                    {
                        aoDataRow[loColumn] = StringToDbValue(axElement.GetAttribute(loColumn.ColumnName), loColumn);
                    }
                }
            }
        }

        #endregion Serialization

        #region public properties

        /// <summary>
        /// InitializeDatabase replaces this instance, and every provider branch in the class reads
        /// DatabaseType from whichever instance is current.
        /// </summary>
        Settings m_Settings = new Settings();

        /// <summary>
        /// Each get returns a new, unopened connection of the active provider; the caller owns it
        /// and must open and dispose it.
        /// </summary>
        public DbConnection DbConnection
        {
            get
            {
                DbConnection loResult;
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    loResult = new OleDbConnection(m_sConnectionString);
                }
                else
                {
                    loResult = new SqlConnection(m_sConnectionString);
                }
                return loResult;
            }
        }

        /// <summary>
        /// Each get returns a new command with its own new connection, which is why GetCommand
        /// callers replace or open that connection themselves.
        /// </summary>
        public DbCommand DbCommand
        {
            get
            {
                DbCommand loCommand;
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    loCommand = new OleDbCommand();
                    loCommand.Connection = new OleDbConnection(m_sConnectionString);
                }
                else
                {
                    loCommand = new SqlCommand();
                    loCommand.Connection = new SqlConnection(m_sConnectionString);
                }
                return loCommand;
            }
        }

        /// <summary>
        /// Exposes the active provider's dataset for binding; it is the same instance the Fill and
        /// Update methods work on.
        /// </summary>
        public DataSet DataSet
        {
            get
            {
                DataSet loResult;
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    loResult = m_dsMSAccess;
                }
                else
                {
                    loResult = m_dsMSSql;
                }
                return loResult;
            }
        }

        /// <summary>
        /// Forwards to EnforceConstraints of the active dataset; the attributes hide it from the
        /// property grid and keep it out of designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool EnforceConstraint
        {
            get
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    return m_dsMSAccess.EnforceConstraints;
                }
                else
                {
                    return m_dsMSSql.EnforceConstraints;
                }
            }
            set
            {
                if (m_Settings.DatabaseType == DatabaseType.MSAccess)
                {
                    m_dsMSAccess.EnforceConstraints = value;
                }
                else
                {
                    m_dsMSSql.EnforceConstraints = value;
                }
            }
        }

        
        #endregion public properties
    }
}
