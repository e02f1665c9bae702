/*
 * Each adapter below passes the shared base four things: the table that Update writes, its key
 * columns, the columns written, and one SELECT text for each Fill method. Each Fill method calls
 * FillBy with its index into Commands and its values in the order their @ parameters appear in
 * that text. Update calls UpdateTable, which runs insert, update and delete commands built from
 * those columns, with parameters named by the @ convention of TableAdapter. Adapters built with a
 * null table name only read and have no Update method. Query texts come from
 * DatabaseColumns.Select.
 */
namespace Cylarel.Licensing.LicenseManager.Database.MSSqlLicenseManagerDataSetTableAdapters {

    /// <summary>
    /// The adapters of this namespace read and write the SQL Server database through SqlClient; parameters
    /// are named @Column.
    /// </summary>
    public abstract class TableAdapter : TableAdapterBase<global::System.Data.SqlClient.SqlConnection, global::System.Data.SqlClient.SqlDataAdapter, global::System.Data.SqlClient.SqlCommand> {

        /// <summary>
        /// Arguments pass unchanged to the base. The order of asaSelects fixes the index that each
        /// Fill method gives FillBy, so reordering them silently swaps the queries.
        /// </summary>
        protected TableAdapter(string asTableName, string[] asaKeyColumns, string[] asaColumns, params string[] asaSelects) : 
                base(asTableName, asaKeyColumns, asaColumns, asaSelects) {
        }

        protected override string ParameterName(string asColumn) {
            return "@" + asColumn;
        }

        protected override string ParameterMarker(string asColumn) {
            return "@" + asColumn;
        }

        /// <summary>
        /// The base reads this only when Connection is read while no connection is set. A
        /// connection assigned to Connection beforehand is used instead.
        /// </summary>
        protected override string DefaultConnectionString {
            get {
                return global::Cylarel.Licensing.LicenseManager.Properties.Settings.Default.MSSQLConnectionString;
            }
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ProductTableAdapter : TableAdapter {

        public ProductTableAdapter() : 
                base("Product", new string[] { "ProductID" }, DatabaseColumns.Product,
                     DatabaseColumns.Select("", DatabaseColumns.Product, "Product"),
                     DatabaseColumns.Select("TOP (@TopNumber) ", DatabaseColumns.Product, "Product")) {
        }

        /// <summary>
        /// Runs Commands[0] with no parameters. If ClearBeforeFill is set, the table is emptied
        /// first, so it ends up holding only the rows just read.
        /// </summary>
        public virtual int Fill(MSSqlLicenseManagerDataSet.ProductDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        public virtual int FillByTopNumber(MSSqlLicenseManagerDataSet.ProductDataTable dataTable, int TopNumber) {
            return this.FillBy(1, dataTable, TopNumber);
        }

        /// <summary>
        /// Returns the number of rows that DbDataAdapter.Update wrote: added, changed and deleted
        /// rows together.
        /// </summary>
        public virtual int Update(MSSqlLicenseManagerDataSet.ProductDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VersionTableAdapter : TableAdapter {

        public VersionTableAdapter() : 
                base("Version", new string[] { "VersionID" }, DatabaseColumns.Version,
                     DatabaseColumns.Select("", DatabaseColumns.Version, "Version WHERE ProductID = @ProductID"),
                     DatabaseColumns.Select("TOP (@TopNumber) ", DatabaseColumns.Version, "Version WHERE ProductID = @ProductID")) {
        }

        public virtual int FillByProduct(MSSqlLicenseManagerDataSet.VersionDataTable dataTable, int ProductID) {
            return this.FillBy(0, dataTable, ProductID);
        }

        public virtual int FillByProductTopNumber(MSSqlLicenseManagerDataSet.VersionDataTable dataTable, int TopNumber, int ProductID) {
            return this.FillBy(1, dataTable, TopNumber, ProductID);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.VersionDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EMailConfigTableAdapter : TableAdapter {

        /// <summary>
        /// The query adds the constant column 0 AS EMailConfigListID, so every row reads 0 there.
        /// That column is not among the written columns, so Update never sends it.
        /// </summary>
        public EMailConfigTableAdapter() : 
                base("EMailConfig", new string[] { "EMailID" }, DatabaseColumns.EMailConfig,
                     DatabaseColumns.Select("", DatabaseColumns.With(DatabaseColumns.EMailConfig, "0 AS EMailConfigListID"), "EMailConfig")) {
        }

        public virtual int Fill(MSSqlLicenseManagerDataSet.EMailConfigDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.EMailConfigDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseTypeTableAdapter : TableAdapter {

        public LicenseTypeTableAdapter() : 
                base("LicenseType", new string[] { "LicenseID" }, DatabaseColumns.LicenseType,
                     DatabaseColumns.Select("", DatabaseColumns.LicenseType, "LicenseType WHERE VersionID = @VersionID"),
                     DatabaseColumns.Select("TOP (@TopNumber) ", DatabaseColumns.LicenseType, "LicenseType WHERE VersionID = @VersionID")) {
        }

        public virtual int FillByVersion(MSSqlLicenseManagerDataSet.LicenseTypeDataTable dataTable, int VersionID) {
            return this.FillBy(0, dataTable, VersionID);
        }

        public virtual int FillByVersionTopNumber(MSSqlLicenseManagerDataSet.LicenseTypeDataTable dataTable, int TopNumber, int VersionID) {
            return this.FillBy(1, dataTable, TopNumber, VersionID);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.LicenseTypeDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LicenseFormatTableAdapter : TableAdapter {

        /// <summary>
        /// Formats are read for one licence type. FormatID alone identifies a row on update and
        /// delete.
        /// </summary>
        public LicenseFormatTableAdapter() : 
                base("LicenseFormat", new string[] { "FormatID" }, DatabaseColumns.LicenseFormat,
                     DatabaseColumns.Select("", DatabaseColumns.LicenseFormat, "LicenseFormat WHERE LicenseID = @LicenseID")) {
        }

        public virtual int FillByLicenseID(MSSqlLicenseManagerDataSet.LicenseFormatDataTable dataTable, int LicenseID) {
            return this.FillBy(0, dataTable, LicenseID);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.LicenseFormatDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomValuesTableAdapter : TableAdapter {

        /// <summary>
        /// The key has two columns, so update and delete match on both original LicenseID and
        /// original Name. Renaming a value therefore updates the row that held the old name.
        /// </summary>
        public CustomValuesTableAdapter() : 
                base("CustomValues", new string[] { "LicenseID", "Name" }, DatabaseColumns.CustomValues,
                     DatabaseColumns.Select("", DatabaseColumns.CustomValues, "CustomValues WHERE LicenseID = @LicenseID")) {
        }

        public virtual int FillByLicenseID(MSSqlLicenseManagerDataSet.CustomValuesDataTable dataTable, int LicenseID) {
            return this.FillBy(0, dataTable, LicenseID);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.CustomValuesDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PurchaseTableAdapter : TableAdapter {

        /// <summary>
        /// There are three queries: Commands[0] reads all purchases, Commands[1] reads one
        /// licence's purchases newest first, and Commands[2] reads one licence's purchases within a
        /// date range that includes both ends.
        /// </summary>
        public PurchaseTableAdapter() : 
                base("Purchase", new string[] { "PurchaseID" }, DatabaseColumns.Purchase,
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase"),
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase WHERE LicenseID = @LicenseID ORDER BY PurchaseDate DESC"),
                     DatabaseColumns.Select("", DatabaseColumns.Purchase, "Purchase WHERE LicenseID = @LicenseID AND PurchaseDate >= @FromDate AND PurchaseDate <= @ToDate")) {
        }

        public virtual int Fill(MSSqlLicenseManagerDataSet.PurchaseDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        public virtual int FillByLicenseID(MSSqlLicenseManagerDataSet.PurchaseDataTable dataTable, int LicenseID) {
            return this.FillBy(1, dataTable, LicenseID);
        }

        public virtual int FillNotActivated(MSSqlLicenseManagerDataSet.PurchaseDataTable dataTable, int LicenseID, global::System.DateTime FromDate, global::System.DateTime ToDate) {
            return this.FillBy(2, dataTable, LicenseID, FromDate, ToDate);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.PurchaseDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomerTableAdapter : TableAdapter {

        public CustomerTableAdapter() : 
                base("Customer", new string[] { "CustomerID" }, DatabaseColumns.Customer,
                     DatabaseColumns.Select("", DatabaseColumns.Customer, "Customer WHERE CustomerID = @CustomerID")) {
        }

        public virtual int FillByCustomerID(MSSqlLicenseManagerDataSet.CustomerDataTable dataTable, int CustomerID) {
            return this.FillBy(0, dataTable, CustomerID);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.CustomerDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CountryRegionTableAdapter : TableAdapter {

        /// <summary>
        /// With a null table name the base's DataAdapter gets no insert, update or delete commands,
        /// so this adapter only reads.
        /// </summary>
        public CountryRegionTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.Select("", DatabaseColumns.CountryRegion, "CountryRegion")) {
        }

        public virtual int Fill(MSSqlLicenseManagerDataSet.CountryRegionDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CountryTableAdapter : TableAdapter {

        public CountryTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.Select("", DatabaseColumns.Country, "Country")) {
        }

        public virtual int Fill(MSSqlLicenseManagerDataSet.CountryDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CustomerViewTableAdapter : TableAdapter {

        /// <summary>
        /// This adapter reads the CustomerView columns but writes only the Customer columns, so the
        /// constant CustomerListID is never sent back. As built here, both query texts are
        /// identical.
        /// </summary>
        public CustomerViewTableAdapter() : 
                base("Customer", new string[] { "CustomerID" }, DatabaseColumns.Customer,
                     DatabaseColumns.Select("", DatabaseColumns.CustomerView, "Customer"),
                     DatabaseColumns.Select("", DatabaseColumns.CustomerView, "Customer")) {
        }

        public virtual int Fill(MSSqlLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.FillBy(0, dataTable);
        }

        /// <summary>
        /// Runs Commands[1]. Its text is the same as that of Commands[0], so it reads the same rows
        /// as Fill unless that text is changed.
        /// </summary>
        public virtual int FillByCustomerList(MSSqlLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.FillBy(1, dataTable);
        }

        public virtual int Update(MSSqlLicenseManagerDataSet.CustomerViewDataTable dataTable) {
            return this.UpdateTable(dataTable);
        }
    }

    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PurchaseLicenseViewTableAdapter : TableAdapter {

        /// <summary>
        /// PurchaseLicenseView(true) includes Product.Company. Its text ends in a space, so the
        /// appended WHERE stays a separate word.
        /// </summary>
        public PurchaseLicenseViewTableAdapter() : 
                base(null, null, null,
                     DatabaseColumns.PurchaseLicenseView(true) + "WHERE Purchase.CustomerID = @CustomerID") {
        }

        public virtual int FillByCustomerID(MSSqlLicenseManagerDataSet.PurchaseLicenseViewDataTable dataTable, int CustomerID) {
            return this.FillBy(0, dataTable, CustomerID);
        }
    }
}
