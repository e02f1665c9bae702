using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;

namespace Cylarel.Licensing.LicenseManager.Database
{
    /// <summary>
    /// What the table adapters of both typed DataSets share (MSAccessLicenseManagerDataSetTableAdapters
    /// over OleDb, MSSqlLicenseManagerDataSetTableAdapters over SqlClient): the connection, the select
    /// commands (Commands[i] is the query of the i-th Fill method) and a data adapter whose insert, update
    /// and delete commands are built from the table's columns, values passed as parameters.
    /// </summary>
    [DesignerCategory("code")]
    public abstract class TableAdapterBase<TConnection, TDataAdapter, TCommand> : Component
        where TConnection : DbConnection, new()
        where TDataAdapter : DbDataAdapter, new()
        where TCommand : DbCommand, new()
    {
        private TConnection m_Connection;
        private TDataAdapter m_DataAdapter;
        private TCommand[] m_Commands;
        private bool m_bClearBeforeFill = true;
        private readonly string m_sTableName;
        private readonly string[] m_saKeyColumns;
        private readonly string[] m_saColumns;
        private readonly string[] m_saSelects;

        /// <param name="asTableName">table written by Update; null for a read-only view</param>
        /// <param name="asaKeyColumns">columns of the WHERE clause of update and delete</param>
        /// <param name="asaColumns">columns written by insert and update</param>
        /// <param name="asaSelects">one query per Fill method, in the order of Commands</param>
        protected TableAdapterBase(string asTableName, string[] asaKeyColumns, string[] asaColumns, params string[] asaSelects)
        {
            m_sTableName = asTableName;
            m_saKeyColumns = asaKeyColumns;
            m_saColumns = asaColumns;
            m_saSelects = asaSelects;
        }

        /// <summary>Name of a parameter bound to a column</summary>
        protected abstract string ParameterName(string asColumn);

        /// <summary>Text that stands for a parameter in the SQL</summary>
        protected abstract string ParameterMarker(string asColumn);

        protected abstract string DefaultConnectionString { get; }

        /// <summary>Gives a parameter the provider type of the values it carries</summary>
        protected virtual void SetParameterType(DbParameter aoParameter, Type aoType)
        {
            aoParameter.DbType = aoType == typeof(int) ? DbType.Int32 : aoType == typeof(short) ? DbType.Int16 :
                aoType == typeof(bool) ? DbType.Boolean : aoType == typeof(DateTime) ? DbType.DateTime :
                aoType == typeof(decimal) ? DbType.Decimal : aoType == typeof(byte[]) ? DbType.Binary : DbType.String;
        }

        public bool ClearBeforeFill
        {
            get { return m_bClearBeforeFill; }
            set { m_bClearBeforeFill = value; }
        }

        public TConnection Connection
        {
            get
            {
                if (m_Connection == null)
                {
                    m_Connection = new TConnection();
                    m_Connection.ConnectionString = DefaultConnectionString;
                }
                return m_Connection;
            }
            set { m_Connection = value; }
        }

        public TCommand[] Commands
        {
            get
            {
                if (m_Commands == null)
                {
                    m_Commands = new TCommand[m_saSelects.Length];
                    for (int i = 0; i < m_saSelects.Length; i++)
                    {
                        m_Commands[i] = new TCommand();
                        m_Commands[i].CommandText = m_saSelects[i];
                        m_Commands[i].CommandType = CommandType.Text;
                    }
                }
                return m_Commands;
            }
        }

        public TDataAdapter DataAdapter
        {
            get
            {
                if (m_DataAdapter == null)
                {
                    m_DataAdapter = new TDataAdapter();
                    if (m_sTableName != null)
                    {
                        InitAdapterCommands();
                    }
                }
                return m_DataAdapter;
            }
        }

        /// <summary>
        /// Runs the query of Commands[aiCommand] with the given values, in the order their parameters
        /// stand in the SQL, and fills the table with its rows.
        /// </summary>
        protected int FillBy(int aiCommand, DataTable adtTable, params object[] aoValues)
        {
            TCommand loCommand = Commands[aiCommand];
            loCommand.Connection = Connection;
            loCommand.Parameters.Clear();
            MatchCollection loNames = Regex.Matches(loCommand.CommandText, "@\\w+");
            for (int i = 0; i < aoValues.Length; i++)
            {
                DbParameter loParameter = loCommand.CreateParameter();
                loParameter.ParameterName = i < loNames.Count ? loNames[i].Value : "Param" + i;
                SetParameterType(loParameter, aoValues[i].GetType());
                loParameter.Value = aoValues[i];
                loCommand.Parameters.Add(loParameter);
            }
            DataAdapter.SelectCommand = loCommand;
            if (m_bClearBeforeFill)
            {
                adtTable.Clear();
            }
            return DataAdapter.Fill(adtTable);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of the table; each parameter takes the type of
        /// the column it is bound to.
        /// </summary>
        protected int UpdateTable(DataTable adtTable)
        {
            foreach (DbCommand loCommand in new DbCommand[] { DataAdapter.InsertCommand, DataAdapter.UpdateCommand, DataAdapter.DeleteCommand })
            {
                loCommand.Connection = Connection;
                foreach (DbParameter loParameter in loCommand.Parameters)
                {
                    SetParameterType(loParameter, adtTable.Columns[loParameter.SourceColumn].DataType);
                }
            }
            return DataAdapter.Update(adtTable);
        }

        private void InitAdapterCommands()
        {
            StringBuilder loInsert = new StringBuilder("INSERT INTO [" + m_sTableName + "] (");
            StringBuilder loValues = new StringBuilder(") VALUES (");
            StringBuilder loUpdate = new StringBuilder("UPDATE [" + m_sTableName + "] SET ");
            StringBuilder loWhere = new StringBuilder(" WHERE ");
            TCommand loInsertCommand = new TCommand();
            TCommand loUpdateCommand = new TCommand();
            TCommand loDeleteCommand = new TCommand();

            for (int i = 0; i < m_saColumns.Length; i++)
            {
                string lsColumn = m_saColumns[i];
                loInsert.Append(i > 0 ? ", [" : "[").Append(lsColumn).Append("]");
                loValues.Append(i > 0 ? ", " : "").Append(ParameterMarker(lsColumn));
                loInsertCommand.Parameters.Add(CreateParameter(loInsertCommand, lsColumn, DataRowVersion.Current));
            }
            bool lbFirst = true;
            foreach (string lsColumn in m_saColumns)
            {
                if (Array.IndexOf(m_saKeyColumns, lsColumn) < 0)
                {
                    loUpdate.Append(lbFirst ? "[" : ", [").Append(lsColumn).Append("] = ").Append(ParameterMarker(lsColumn));
                    loUpdateCommand.Parameters.Add(CreateParameter(loUpdateCommand, lsColumn, DataRowVersion.Current));
                    lbFirst = false;
                }
            }
            for (int i = 0; i < m_saKeyColumns.Length; i++)
            {
                string lsColumn = m_saKeyColumns[i];
                loWhere.Append(i > 0 ? " AND [" : "[").Append(lsColumn).Append("] = ").Append(ParameterMarker("Original_" + lsColumn));
                loUpdateCommand.Parameters.Add(CreateParameter(loUpdateCommand, lsColumn, DataRowVersion.Original));
                loDeleteCommand.Parameters.Add(CreateParameter(loDeleteCommand, lsColumn, DataRowVersion.Original));
            }
            loInsertCommand.CommandText = loInsert.Append(loValues).Append(")").ToString();
            loUpdateCommand.CommandText = loUpdate.Append(loWhere).ToString();
            loDeleteCommand.CommandText = "DELETE FROM [" + m_sTableName + "]" + loWhere;
            m_DataAdapter.InsertCommand = loInsertCommand;
            m_DataAdapter.UpdateCommand = loUpdateCommand;
            m_DataAdapter.DeleteCommand = loDeleteCommand;
        }

        private DbParameter CreateParameter(TCommand aoCommand, string asColumn, DataRowVersion aoVersion)
        {
            DbParameter loParameter = aoCommand.CreateParameter();
            loParameter.ParameterName = ParameterName(aoVersion == DataRowVersion.Original ? "Original_" + asColumn : asColumn);
            loParameter.SourceColumn = asColumn;
            loParameter.SourceVersion = aoVersion;
            loParameter.IsNullable = true;
            return loParameter;
        }
    }

    /// <summary>
    /// The columns of the database tables, as both DataSets read and write them.
    /// </summary>
    internal static class DatabaseColumns
    {
        internal static readonly string[] Product = { "ProductID", "Name", "Description", "Company" };
        internal static readonly string[] Version = { "VersionID", "ProductID", "Major", "Minor", "Build", "Revision", "Description",
            "RSA_D", "RSA_DP", "RSA_DQ", "RSA_Exponent", "RSA_InverseQ", "RSA_Modulus", "RSA_P", "RSA_Q", "RC2_Key", "DefaultFileName",
            "Signature", "XML_RSA_D", "XML_RSA_DP", "XML_RSA_DQ", "XML_RSA_Exponent", "XML_RSA_InverseQ", "XML_RSA_Modulus", "XML_RSA_P",
            "XML_RSA_Q", "PurchaseLetterID", "ActivationLetterID", "CryptoProvider", "ProtectedStorage", "Solt", "UnlockKeyMask",
            "IncludeHash", "AssemblyQName" };
        internal static readonly string[] EMailConfig = { "EMailID", "Name", "FromField", "Subject", "CC", "BCC", "SmtpServer",
            "UseSmtpAuthentication", "SmtpUser", "SmtpPassword", "FilePath", "SmtpPort", "IncludeLicenseFile" };
        internal static readonly string[] LicenseType = { "LicenseID", "Name", "Description", "VersionID" };
        internal static readonly string[] LicenseFormat = { "FormatID", "LicenseID", "Attribute", "Validator", "Label", "Control", "Readonly" };
        internal static readonly string[] CustomValues = { "LicenseID", "Name", "CustomValue" };
        internal static readonly string[] Purchase = { "PurchaseID", "CustomerID", "LicenseID", "PurchaseDate", "LicenseEncoded", "UnlockKey",
            "ActivationKey", "Income", "Comments", "IsVisible" };
        internal static readonly string[] Customer = { "CustomerID", "Name", "EMail", "FirstName", "LastName", "Salutation", "Company",
            "Address", "Address2", "City", "State", "Country", "PostCode", "Phone", "Fax", "Comments" };
        internal static readonly string[] CountryRegion = { "CountryID", "StateID", "Name", "ShortName" };
        internal static readonly string[] Country = { "CountryID", "Name", "ShortName", "ISOCode" };

        /// <summary>"SELECT a, b, ... FROM asFrom", asTop (e.g. "TOP 1 ") standing before the columns</summary>
        internal static string Select(string asTop, string[] asaColumns, string asFrom)
        {
            return "SELECT " + asTop + string.Join(", ", asaColumns) + " FROM " + asFrom;
        }

        /// <summary>The columns followed by one more</summary>
        internal static string[] With(string[] asaColumns, string asColumn)
        {
            string[] lsaColumns = new string[asaColumns.Length + 1];
            asaColumns.CopyTo(lsaColumns, 0);
            lsaColumns[asaColumns.Length] = asColumn;
            return lsaColumns;
        }

        /// <summary>
        /// The customer columns as CustomerView reads them: Comments is named by its table, so that the
        /// query still reads when DatabaseManager.FillCustomerList joins Purchase, and every customer
        /// hangs under the one CustomerList row (CustomerListID 0).
        /// </summary>
        internal static string[] CustomerView
        {
            get
            {
                string[] lsaColumns = With(Customer, "0 AS CustomerListID");
                lsaColumns[Customer.Length - 1] = "Customer.Comments";
                return lsaColumns;
            }
        }

        /// <summary>The purchases of a customer with their licence type, version and product</summary>
        internal static string PurchaseLicenseView(bool abWithCompany)
        {
            return "SELECT Purchase.PurchaseID, Purchase.CustomerID, Purchase.LicenseID AS Purchase_LicenseID, Purchase.PurchaseDate, " +
                "Purchase.LicenseEncoded, Purchase.UnlockKey, Purchase.ActivationKey, Purchase.Income, " +
                "LicenseType.LicenseID AS LicenseType_LicenseID, Product.Name AS ProductName, Version.Major, Version.Minor, " +
                "Version.Build, Version.Revision, LicenseType.Name, LicenseType.Description, Purchase.Comments, " +
                (abWithCompany ? "Product.Company, " : "") + "Product.ProductID, Version.VersionID " +
                "FROM ((Purchase INNER JOIN LicenseType ON Purchase.LicenseID = LicenseType.LicenseID) " +
                "INNER JOIN Version ON LicenseType.VersionID = Version.VersionID) " +
                "INNER JOIN Product ON Version.ProductID = Product.ProductID ";
        }
    }
}
