/*
 * Maps the tables of the licensing database onto OleDb adapters for the MS Access database.
 * TableAdapter fixes the OleDb specifics for the generic base class: positional ? markers, the
 * connection string from application settings, and Date typing for DateTime parameters. Each
 * concrete adapter passes its table name, key columns, column list and one or more SELECT
 * statements to the base. Its Fill methods pick a statement by its position in that list and hand
 * their arguments to FillBy in the order of the ? markers. Update hands a whole typed table to
 * UpdateTable.
 */
namespace Cylarel.Licensing.LicenseManager.Database.MSAccessLicenseManagerDataSetTableAdapters {

    /// <summary>
    /// The adapters of this namespace read and write the MS Access database through OleDb; parameters
    /// are positional (?), named after their columns.
    /// </summary>
    public abstract class TableAdapter : TableAdapterBase<global::System.Data.OleDb.OleDbConnection, global::System.Data.OleDb.OleDbDataAdapter, global::System.Data.OleDb.OleDbCommand> {

        /// <summary>
        /// The arguments go straight to the base. asaSelects is a params array, so each adapter
        /// lists its SELECT texts in a fixed order, and that position is the index later given to
        /// FillBy.
        /// </summary>
        protected TableAdapter(string asTableName, string[] asaKeyColumns, string[] asaColumns, params string[] asaSelects) : 
                base(asTableName, asaKeyColumns, asaColumns, asaSelects) {
        }

        /// <summary>
        /// Returns the column name unchanged, so a parameter built for column ProductID is named
        /// ProductID.
        /// </summary>
        protected override string ParameterName(string asColumn) {
            return asColumn;
        }

        /// <summary>
        /// Every parameter gets the same marker whatever the column. OleDb binds ? markers by
        /// position, not by name, so parameters must be added in the same order as the markers
        /// appear in the SQL text.
        /// </summary>
        protected override string ParameterMarker(string asColumn) {
            return "?";
        }

        /// <summary>
        /// When no other connection string is given, the base reads this one from the application's
        /// settings on each access.
        /// </summary>
        protected override string DefaultConnectionString {
            get {
                return global::Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MSAccessConnectionString;
            }
        }

        /// <summary>Jet takes dates as OLE dates, not as time stamps</summary>
        protected override void SetParameterType(global::System.Data.Common.DbParameter aoParameter, global::System.Type aoType) {
            // The base sets the type first; the Date override then replaces its choice for
            // DateTime values and keeps it for every other type.
            base.SetParameterType(aoParameter, aoType);
            // Only an exact System.DateTime type is matched. Other types keep whatever OleDbType
            // the base chose.
            if (aoType == typeof(global::System.DateTime)) {
                ((global::System.Data.OleDb.OleDbParameter)aoParameter).OleDbType = global::System.Data.OleDb.OleDbType.Date;
            }
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProductTableAdapter : TableAdapter {

        /// <summary>
        /// Index 0 selects all products. Index 1 is the same query with TOP 1 prefixed to its
        /// column list.
        /// </summary>
        public ProductTableAdapter() : 
                base("Product", new string[] { "ProductID" }, DatabaseColumns.Product,
                     DatabaseColumns.Select("", DatabaseColumns.Product, "Product"),
                     DatabaseColumns.Select("TOP 1 ", DatabaseColumns.Product, "Product")) {
        }

        /// <summary>
        /// Runs select 0 with no parameters and returns what FillBy returns for the given typed
        /// table.
        /// </summary>
        public virtual int Fill(MSAccessLicenseManagerDataSet.ProductDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        /// <summary>
        /// Runs select 1, the TOP 1 variant, so the table gets at most one product row from the
        /// database.
        /// </summary>
        public virtual int FillByTopNumber(MSAccessLicenseManagerDataSet.ProductDataTable dataTable) {
            return this.FillBy(1, dataTable);
        }

        /// <summary>
        /// Writes the added, changed and deleted rows of the table back through the base, keyed on
        /// ProductID.
        /// </summary>
        public virtual int Update(MSAccessLicenseManagerDataSet.ProductDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VersionTableAdapter : TableAdapter {

        /// <summary>
        /// Both selects filter on one ? marker for ProductID. Index 1 adds TOP 1 to return at most
        /// one version.
        /// </summary>
        public VersionTableAdapter() : 
                base("Version", new string[] { "VersionID" }, DatabaseColumns.Version,
                     DatabaseColumns.Select("", DatabaseColumns.Version, "Version WHERE ProductID = ?"),
                     DatabaseColumns.Select("TOP 1 ", DatabaseColumns.Version, "Version WHERE ProductID = ?")) {
        }

        /// <summary>
        /// ProductID is bound to the single ? marker of select 0.
        /// </summary>
        public virtual int FillByProduct(MSAccessLicenseManagerDataSet.VersionDataTable dataTable, int ProductID) {
            return this.FillBy(0, dataTable, ProductID);
        }

        /// <summary>
        /// Same filter as FillByProduct, limited by TOP 1.
        /// </summary>
        public virtual int FillByProductTopNumber(MSAccessLicenseManagerDataSet.VersionDataTable dataTable, int ProductID) {
            return this.FillBy(1, dataTable, ProductID);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.VersionDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EMailConfigTableAdapter : TableAdapter {

        /// <summary>
        /// There is only one select. Its column list also contains the SQL expression 0 AS
        /// EMailConfigListID, so every row read comes back with EMailConfigListID equal to 0.
        /// </summary>
        public EMailConfigTableAdapter() : 
                base("EMailConfig", new string[] { "EMailID" }, DatabaseColumns.EMailConfig,
                     DatabaseColumns.Select("", DatabaseColumns.With(DatabaseColumns.EMailConfig, "0 AS EMailConfigListID"), "EMailConfig")) {
        }

        /// <summary>
        /// Loads all rows of EMailConfig through select 0.
        /// </summary>
        public virtual int Fill(MSAccessLicenseManagerDataSet.EMailConfigDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.EMailConfigDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseTypeTableAdapter : TableAdapter {

        /// <summary>
        /// Unlike the Product and Version adapters, the second select uses TOP 2, so
        /// FillByVersionTopNumber can return up to two license types for one version.
        /// </summary>
        public LicenseTypeTableAdapter() : 
                base("LicenseType", new string[] { "LicenseID" }, DatabaseColumns.LicenseType,
                     DatabaseColumns.Select("", DatabaseColumns.LicenseType, "LicenseType WHERE VersionID = ?"),
                     DatabaseColumns.Select("TOP 2 ", DatabaseColumns.LicenseType, "LicenseType WHERE VersionID = ?")) {
        }

        public virtual int FillByVersion(MSAccessLicenseManagerDataSet.LicenseTypeDataTable dataTable, int VersionID) {
            return this.FillBy(0, dataTable, VersionID);
        }

        /// <summary>
        /// VersionID fills the single ? marker of the TOP 2 select at index 1.
        /// </summary>
        public virtual int FillByVersionTopNumber(MSAccessLicenseManagerDataSet.LicenseTypeDataTable dataTable, int VersionID) {
            return this.FillBy(1, dataTable, VersionID);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.LicenseTypeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseFormatTableAdapter : TableAdapter {

        /// <summary>
        /// Key column is FormatID. The only query filters by LicenseID.
        /// </summary>
        public LicenseFormatTableAdapter() : 
                base("LicenseFormat", new string[] { "FormatID" }, DatabaseColumns.LicenseFormat,
                     DatabaseColumns.Select("", DatabaseColumns.LicenseFormat, "LicenseFormat WHERE LicenseID = ?")) {
        }

        public virtual int FillByLicenseID(MSAccessLicenseManagerDataSet.LicenseFormatDataTable dataTable, int LicenseID) {
            return this.FillBy(0, dataTable, LicenseID);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.LicenseFormatDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomValuesTableAdapter : TableAdapter {

        /// <summary>
        /// The key has two columns, LicenseID and Name, so a row is identified by the pair. For
        /// example, (5, "Seats") and (5, "Users") are separate rows.
        /// </summary>
        public CustomValuesTableAdapter() : 
                base("CustomValues", new string[] { "LicenseID", "Name" }, DatabaseColumns.CustomValues,
                     DatabaseColumns.Select("", DatabaseColumns.CustomValues, "CustomValues WHERE LicenseID = ?")) {
        }

        /// <summary>
        /// LicenseID is bound to the ? marker of select 0 and returns the custom values of that
        /// license.
        /// </summary>
        public virtual int FillByLicenseID(MSAccessLicenseManagerDataSet.CustomValuesDataTable dataTable, int LicenseID) {
            return this.FillBy(0, dataTable, LicenseID);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.CustomValuesDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PurchaseTableAdapter : TableAdapter {

        /// <summary>
        /// Three selects: 0 loads every purchase, 1 loads one license's purchases newest first, and
        /// 2 loads one license's purchases within a date range whose bounds both count, because the
        /// query uses &gt;= and &lt;=.
        /// </summary>
        public PurchaseTableAdapter() : 
                base("Purchase", new string[] { "PurchaseID" }, DatabaseColumns.Purchase,
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase"),
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase WHERE LicenseID = ? ORDER BY PurchaseDate DESC"),
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase WHERE LicenseID = ? AND PurchaseDate >= ? AND PurchaseDate <= ?")) {
        }

        public virtual int Fill(MSAccessLicenseManagerDataSet.PurchaseDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        /// <summary>
        /// Uses select 1. Rows arrive ordered by PurchaseDate descending, though the typed table
        /// does not keep that order once rows are edited.
        /// </summary>
        public virtual int FillByLicenseID(MSAccessLicenseManagerDataSet.PurchaseDataTable dataTable, int LicenseID) {
            return this.FillBy(1, dataTable, LicenseID);
        }

        /// <summary>
        /// The three values follow the three ? markers in order: LicenseID, then FromDate, then
        /// ToDate. Both dates are bound as OleDb Date through SetParameterType. A purchase on
        /// exactly ToDate at 00:00 is included, one later that day is not when ToDate has no time
        /// part.
        /// </summary>
        public virtual int FillNotActivated(MSAccessLicenseManagerDataSet.PurchaseDataTable dataTable, int LicenseID, global::System.DateTime FromDate, global::System.DateTime ToDate) {
            return this.FillBy(2, dataTable, LicenseID, FromDate, ToDate);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.PurchaseDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomerTableAdapter : TableAdapter {

        /// <summary>
        /// The single select takes one CustomerID, so a fill returns at most the rows that carry
        /// that ID.
        /// </summary>
        public CustomerTableAdapter() : 
                base("Customer", new string[] { "CustomerID" }, DatabaseColumns.Customer,
                     DatabaseColumns.Select("", DatabaseColumns.Customer, "Customer WHERE CustomerID = ?")) {
        }

        public virtual int FillByCustomerID(MSAccessLicenseManagerDataSet.CustomerDataTable dataTable, int CustomerID) {
            return this.FillBy(0, dataTable, CustomerID);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.CustomerDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CountryRegionTableAdapter : TableAdapter {

        /// <summary>
        /// Table name, key columns and column list are all null, and the class offers a Fill but no
        /// Update.
        /// </summary>
        public CountryRegionTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.Select("", DatabaseColumns.CountryRegion, "CountryRegion")) {
        }

        public virtual int Fill(MSAccessLicenseManagerDataSet.CountryRegionDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CountryTableAdapter : TableAdapter {

        /// <summary>
        /// Same shape as CountryRegionTableAdapter: one unfiltered select and no Update method.
        /// </summary>
        public CountryTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.Select("", DatabaseColumns.Country, "Country")) {
        }

        public virtual int Fill(MSAccessLicenseManagerDataSet.CountryDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomerViewTableAdapter : TableAdapter {

        /// <summary>
        /// Writes go to the Customer table with the Customer column list, while both selects read
        /// the CustomerView column list. The two select texts are identical, so index 0 and index 1
        /// return the same rows.
        /// </summary>
        public CustomerViewTableAdapter() : 
                base("Customer", new string[] { "CustomerID" }, DatabaseColumns.Customer,
                     DatabaseColumns.Select("", DatabaseColumns.CustomerView, "Customer"),
                     DatabaseColumns.Select("", DatabaseColumns.CustomerView, "Customer")) {
        }

        public virtual int Fill(MSAccessLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        /// <summary>
        /// Index 1 runs the same SQL text as Fill.
        /// </summary>
        public virtual int FillByCustomerList(MSAccessLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.FillBy(1, dataTable);
        }

        public virtual int Update(MSAccessLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PurchaseLicenseViewTableAdapter : TableAdapter {

        /// <summary>
        /// The WHERE clause is appended directly to the text from PurchaseLicenseView(false), so
        /// that text must end in whitespace for valid SQL. The column is qualified as
        /// Purchase.CustomerID.
        /// </summary>
        public PurchaseLicenseViewTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.PurchaseLicenseView(false) + "WHERE Purchase.CustomerID = ?") {
        }

        public virtual int FillByCustomerID(MSAccessLicenseManagerDataSet.PurchaseLicenseViewDataTable dataTable, int CustomerID) {
            return this.FillBy(0, dataTable, CustomerID);
        }
    }
}
