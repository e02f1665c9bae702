/*
 * Holds the in-memory tables behind the license views: per-license field formats, two custom-value
 * tables keyed by Name, unkeyed crypto parameter pairs and automatically numbered e-mail
 * configurations. The set's constructor builds the five tables. Each table's constructor builds
 * its columns and constraints and caches them in fields that the typed row properties read
 * through. Clone on the set or on a table copies the schema and then rebinds those cached fields
 * by name, so the names in each InitClass and InitVars must agree. Typed row properties turn a
 * DBNull cell into StrongTypingException.
 */
#pragma warning disable 1591

namespace Cylarel.LicenseGenerator.Views {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data: the formats and custom values of a
    ///license type, a second copy of the custom values, the crypto parameters chosen for
    ///encryption and the e-mail configurations. Written as the typed DataSet generator writes it,
    ///with the tables and columns that the views and forms use.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("LicenseFormatDataset")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class LicenseFormatDataset : global::System.Data.DataSet {
        
        /// <summary>
        /// Cached reference to the LicenseFormat table. InitClass sets it first and InitVars resets
        /// it by name after a Clone, and the property below returns it without any lookup.
        /// </summary>
        private LicenseFormatDataTable tableLicenseFormat;
        
        private CustomValuesDataTable tableCustomValues;
        
        /// <summary>
        /// A second custom-values table with the same columns and key as CustomValues, kept as its
        /// own table so the same Name can appear in both at once.
        /// </summary>
        private CustomValues_2DataTable tableCustomValues_2;
        
        private CryptoParamsDataTable tableCryptoParams;
        
        private EMailConfigDataTable tableEMailConfig;
        
        public LicenseFormatDataset() {
            // BeginInit and EndInit bracket InitClass, so the set counts as initializing while its
            // five tables and their constraints are attached and is completed only once all of
            // them are in place.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) hides the table from the property grid, and Content serialization
        /// visibility tells the designer to serialize the table's contents rather than the
        /// reference. The getter returns the cached field, which after a Clone is the copy's own
        /// table.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LicenseFormatDataTable LicenseFormat {
            get {
                return this.tableLicenseFormat;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomValuesDataTable CustomValues {
            get {
                return this.tableCustomValues;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomValues_2DataTable CustomValues_2 {
            get {
                return this.tableCustomValues_2;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CryptoParamsDataTable CryptoParams {
            get {
                return this.tableCryptoParams;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMailConfigDataTable EMailConfig {
            get {
                return this.tableEMailConfig;
            }
        }
        
        /// <summary>
        /// base.Clone copies the schema of every table and constraint but none of the rows, and
        /// returns an instance of this typed class. The typed fields of that copy need not refer to
        /// the tables in its Tables collection, so InitVars looks them up again by name before the
        /// copy is returned.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            LicenseFormatDataset cln = ((LicenseFormatDataset)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Finds each table by the exact name its constructor gives it. A name not found leaves
        /// that field null, and a table of another class under that name makes the cast throw
        /// InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableLicenseFormat = ((LicenseFormatDataTable)(base.Tables["LicenseFormat"]));
            this.tableCustomValues = ((CustomValuesDataTable)(base.Tables["CustomValues"]));
            this.tableCustomValues_2 = ((CustomValues_2DataTable)(base.Tables["CustomValues_2"]));
            this.tableCryptoParams = ((CryptoParamsDataTable)(base.Tables["CryptoParams"]));
            this.tableEMailConfig = ((EMailConfigDataTable)(base.Tables["EMailConfig"]));
        }
        
        /// <summary>
        /// Sets the schema-wide options, then creates and adds the five tables; the add order fixes
        /// their index order in the Tables collection.
        /// </summary>
        private void InitClass() {
            this.DataSetName = "LicenseFormatDataset";
            this.Prefix = "";
            // The namespace qualifies the set's elements in XML and schema output, and the empty
            // Prefix means those elements are written without a prefix.
            this.Namespace = "http://tempuri.org/LicenseFormatDataset.xsd";
            // The en-US locale governs string comparisons inside the set, including the unique-key
            // checks on Name, whatever the machine's culture. CaseSensitive is left at its default
            // of false, so FindByName("seats") on CustomValues returns a row named "Seats".
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            // With constraints enforced, adding a duplicate or null key to CustomValues,
            // CustomValues_2 or EMailConfig throws at once instead of waiting until constraints
            // are switched back on.
            this.EnforceConstraints = true;
            this.tableLicenseFormat = new LicenseFormatDataTable();
            base.Tables.Add(this.tableLicenseFormat);
            this.tableCustomValues = new CustomValuesDataTable();
            base.Tables.Add(this.tableCustomValues);
            this.tableCustomValues_2 = new CustomValues_2DataTable();
            base.Tables.Add(this.tableCustomValues_2);
            this.tableCryptoParams = new CryptoParamsDataTable();
            base.Tables.Add(this.tableCryptoParams);
            this.tableEMailConfig = new EMailConfigDataTable();
            base.Tables.Add(this.tableEMailConfig);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class LicenseFormatDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column references cached for the row properties. LicenseFormat defines no key or
            /// unique constraint, so several rows may share a LicenseID and Attribute, and every
            /// column accepts DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnLicenseID;
            
            private global::System.Data.DataColumn columnAttribute;
            
            private global::System.Data.DataColumn columnValidator;
            
            private global::System.Data.DataColumn columnLabel;
            
            private global::System.Data.DataColumn columnControl;
            
            private global::System.Data.DataColumn columnReadonly;
            
            /// <summary>
            /// TableName is set before the columns are built. It is also the key that the set's
            /// InitVars uses to find this table after a Clone, so it must stay LicenseFormat.
            /// </summary>
            public LicenseFormatDataTable() {
                this.TableName = "LicenseFormat";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }
            
            public global::System.Data.DataColumn AttributeColumn {
                get {
                    return this.columnAttribute;
                }
            }
            
            public global::System.Data.DataColumn ValidatorColumn {
                get {
                    return this.columnValidator;
                }
            }
            
            public global::System.Data.DataColumn LabelColumn {
                get {
                    return this.columnLabel;
                }
            }
            
            public global::System.Data.DataColumn ControlColumn {
                get {
                    return this.columnControl;
                }
            }
            
            public global::System.Data.DataColumn ReadonlyColumn {
                get {
                    return this.columnReadonly;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked deleted but not yet accepted, so
            /// it can exceed the number of rows whose values can still be read.
            /// </summary>
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at that position. An index outside 0 to Count-1 throws
            /// IndexOutOfRangeException from the Rows collection.
            /// </summary>
            public LicenseFormatRow this[int index] {
                get {
                    return ((LicenseFormatRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Enumerates Rows so that a foreach can declare its variable as LicenseFormatRow. Rows
            /// deleted but not yet accepted are included, and reading their current values throws
            /// DeletedRowInaccessibleException.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the columns and constraints without rows, then InitVars points the cached
            /// column fields at the copy's own columns by name.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                LicenseFormatDataTable cln = ((LicenseFormatDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base Clone and Copy create a LicenseFormatDataTable instead of a plain
            /// DataTable, which the cast in Clone above depends on.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new LicenseFormatDataTable();
            }
            
            /// <summary>
            /// Each name must match the one used in InitClass. A column not found leaves its field
            /// null, and the row property that uses that field then fails.
            /// </summary>
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnAttribute = base.Columns["Attribute"];
                this.columnValidator = base.Columns["Validator"];
                this.columnLabel = base.Columns["Label"];
                this.columnControl = base.Columns["Control"];
                this.columnReadonly = base.Columns["Readonly"];
            }
            
            /// <summary>
            /// Defines six columns, and their order is also the order of ItemArray values:
            /// LicenseID (int), then Attribute, Validator, Label and Control (strings), then
            /// Readonly (bool).
            /// </summary>
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnAttribute = new global::System.Data.DataColumn("Attribute", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAttribute);
                this.columnValidator = new global::System.Data.DataColumn("Validator", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidator);
                this.columnLabel = new global::System.Data.DataColumn("Label", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabel);
                this.columnControl = new global::System.Data.DataColumn("Control", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnControl);
                this.columnReadonly = new global::System.Data.DataColumn("Readonly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReadonly);
            }
            
            /// <summary>
            /// Returns a detached row whose cells hold DBNull until they are set. The row only
            /// joins the table once it is passed to Rows.Add.
            /// </summary>
            public LicenseFormatRow NewLicenseFormatRow() {
                return ((LicenseFormatRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for every row it creates, whether through NewRow or while
            /// loading data, so each row in this table is a LicenseFormatRow.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LicenseFormatRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to DataTable, which uses it when it builds typed row arrays.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(LicenseFormatRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CustomValuesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnLicenseID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnCustomValue;
            
            public CustomValuesDataTable() {
                this.TableName = "CustomValues";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public global::System.Data.DataColumn CustomValueColumn {
                get {
                    return this.columnCustomValue;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            public CustomValuesRow this[int index] {
                get {
                    return ((CustomValuesRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Fills ItemArray in column order (LicenseID, Name, CustomValue) and then adds the
            /// row. For example, adding (1, "Seats", "5") and then (2, "seats", "10") makes the
            /// second call throw ConstraintException, because Name is the case-insensitive primary
            /// key, and the second row stays out of the table.
            /// </summary>
            public CustomValuesRow AddCustomValuesRow(int LicenseID, string Name, string CustomValue) {
                CustomValuesRow rowCustomValuesRow = ((CustomValuesRow)(this.NewRow()));
                rowCustomValuesRow.ItemArray = new object[] {
                        LicenseID,
                        Name,
                        CustomValue};
                this.Rows.Add(rowCustomValuesRow);
                return rowCustomValuesRow;
            }
            
            /// <summary>
            /// Looks the row up through the primary key on Name and returns null when nothing
            /// matches. The match uses the set's en-US, case-insensitive comparison.
            /// </summary>
            public CustomValuesRow FindByName(string Name) {
                return ((CustomValuesRow)(this.Rows.Find(new object[] {
                            Name})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CustomValuesDataTable cln = ((CustomValuesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomValuesDataTable();
            }
            
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnName = base.Columns["Name"];
                this.columnCustomValue = base.Columns["CustomValue"];
            }
            
            /// <summary>
            /// Declares LicenseID, Name and CustomValue, then makes Name the primary key: the true
            /// argument of the UniqueConstraint marks it as the key that Rows.Find and FindByName
            /// search.
            /// </summary>
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomValue = new global::System.Data.DataColumn("CustomValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("LicenseFormatDatasetKey1", new global::System.Data.DataColumn[] {
                                this.columnName}, true));
                // A primary-key column cannot hold DBNull, so a row added without a Name is
                // rejected with NoNullAllowedException.
                this.columnName.AllowDBNull = false;
                this.columnName.Unique = true;
            }
            
            public CustomValuesRow NewCustomValuesRow() {
                return ((CustomValuesRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomValuesRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CustomValuesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CustomValues_2DataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnLicenseID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnCustomValue;
            
            /// <summary>
            /// Builds the same three columns and Name key as CustomValues under its own constraint
            /// name, LicenseFormatDatasetKey2. A Name must be unique within this table but may also
            /// appear in CustomValues.
            /// </summary>
            public CustomValues_2DataTable() {
                this.TableName = "CustomValues_2";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Follows the same column order and key rules as AddCustomValuesRow. The
            /// CustomValues_2Row it returns declares only a constructor, so its values are read
            /// through the DataRow indexer by column name.
            /// </summary>
            public CustomValues_2Row AddCustomValues_2Row(int LicenseID, string Name, string CustomValue) {
                CustomValues_2Row rowCustomValues_2Row = ((CustomValues_2Row)(this.NewRow()));
                rowCustomValues_2Row.ItemArray = new object[] {
                        LicenseID,
                        Name,
                        CustomValue};
                this.Rows.Add(rowCustomValues_2Row);
                return rowCustomValues_2Row;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CustomValues_2DataTable cln = ((CustomValues_2DataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomValues_2DataTable();
            }
            
            /// <summary>
            /// Rebinds the three column fields by name after a Clone; the names must match those
            /// created in InitClass below.
            /// </summary>
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnName = base.Columns["Name"];
                this.columnCustomValue = base.Columns["CustomValue"];
            }
            
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomValue = new global::System.Data.DataColumn("CustomValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomValue);
                // The true argument makes Name this table's primary key. With AllowDBNull false
                // below, each row needs a distinct, non-null Name, compared without regard to
                // case.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("LicenseFormatDatasetKey2", new global::System.Data.DataColumn[] {
                                this.columnName}, true));
                this.columnName.AllowDBNull = false;
                this.columnName.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomValues_2Row(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CustomValues_2Row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CryptoParamsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnParameter;
            
            private global::System.Data.DataColumn columnCryptoKey;
            
            /// <summary>
            /// Holds Parameter and CryptoKey string pairs with no key or unique constraint, so
            /// duplicate pairs and DBNull cells are accepted and a row can only be found by
            /// scanning.
            /// </summary>
            public CryptoParamsDataTable() {
                this.TableName = "CryptoParams";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Fills ItemArray in column order, Parameter first and then CryptoKey. Both columns
            /// are strings and nothing checks their content, so swapped arguments are stored in the
            /// wrong columns without any error.
            /// </summary>
            public CryptoParamsRow AddCryptoParamsRow(string Parameter, string CryptoKey) {
                CryptoParamsRow rowCryptoParamsRow = ((CryptoParamsRow)(this.NewRow()));
                rowCryptoParamsRow.ItemArray = new object[] {
                        Parameter,
                        CryptoKey};
                this.Rows.Add(rowCryptoParamsRow);
                return rowCryptoParamsRow;
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                CryptoParamsDataTable cln = ((CryptoParamsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new CryptoParamsDataTable();
            }
            
            internal void InitVars() {
                this.columnParameter = base.Columns["Parameter"];
                this.columnCryptoKey = base.Columns["CryptoKey"];
            }
            
            private void InitClass() {
                this.columnParameter = new global::System.Data.DataColumn("Parameter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnParameter);
                this.columnCryptoKey = new global::System.Data.DataColumn("CryptoKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCryptoKey);
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CryptoParamsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CryptoParamsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class EMailConfigDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnEMailID;
            
            private global::System.Data.DataColumn columnName;
            
            /// <summary>
            /// Holds e-mail configurations keyed by an automatically numbered EMailID, with a Name
            /// column that may repeat or be DBNull.
            /// </summary>
            public EMailConfigDataTable() {
                this.TableName = "EMailConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            public global::System.Data.DataColumn EMailIDColumn {
                get {
                    return this.columnEMailID;
                }
            }
            
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Finds a row through the EMailID primary key and returns null when the id is absent,
            /// as FindByEMailID(5) does on a table holding ids 0 and 1.
            /// </summary>
            public EMailConfigRow FindByEMailID(int EMailID) {
                return ((EMailConfigRow)(this.Rows.Find(new object[] {
                            EMailID})));
            }
            
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                EMailConfigDataTable cln = ((EMailConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new EMailConfigDataTable();
            }
            
            internal void InitVars() {
                this.columnEMailID = base.Columns["EMailID"];
                this.columnName = base.Columns["Name"];
            }
            
            private void InitClass() {
                this.columnEMailID = new global::System.Data.DataColumn("EMailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMailID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("LicenseFormatDatasetKey3", new global::System.Data.DataColumn[] {
                                this.columnEMailID}, true));
                // AutoIncrement keeps the default seed of 0 and step of 1, so in a fresh table the
                // rows created with NewRow get EMailID 0, 1, 2 and so on, without callers setting
                // it.
                this.columnEMailID.AutoIncrement = true;
                // As the primary key this column cannot hold DBNull, while auto-increment means
                // callers do not have to supply a value.
                this.columnEMailID.AllowDBNull = false;
                this.columnEMailID.Unique = true;
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EMailConfigRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(EMailConfigRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class LicenseFormatRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table is cast once, at construction, so each property can reach its
            /// column objects. Rows are built through the table's NewRowFromBuilder, which makes
            /// the cast hold.
            /// </summary>
            private LicenseFormatDataTable tableLicenseFormat;
            
            internal LicenseFormatRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLicenseFormat = ((LicenseFormatDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reading a DBNull cell makes the unboxing cast fail. The catch turns that
            /// InvalidCastException into a StrongTypingException that names the column and table,
            /// and the other five properties follow the same pattern.
            /// </summary>
            public int LicenseID {
                get {
                    try {
                        return ((int)(this[this.tableLicenseFormat.LicenseIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseID\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                // Writes the boxed int through the DataRow indexer. The typed setter cannot clear
                // the cell, so DBNull.Value has to be written through the indexer directly.
                set {
                    this[this.tableLicenseFormat.LicenseIDColumn] = value;
                }
            }
            
            public string Attribute {
                get {
                    try {
                        return ((string)(this[this.tableLicenseFormat.AttributeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Attribute\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.AttributeColumn] = value;
                }
            }
            
            public string Validator {
                get {
                    try {
                        return ((string)(this[this.tableLicenseFormat.ValidatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Validator\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.ValidatorColumn] = value;
                }
            }
            
            public string Label {
                get {
                    try {
                        return ((string)(this[this.tableLicenseFormat.LabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Label\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.LabelColumn] = value;
                }
            }
            
            public string Control {
                get {
                    try {
                        return ((string)(this[this.tableLicenseFormat.ControlColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Control\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.ControlColumn] = value;
                }
            }
            
            /// <summary>
            /// A row whose Readonly was never set holds DBNull, so reading it throws
            /// StrongTypingException rather than returning false. Set the cell first or test
            /// IsNull(ReadonlyColumn) before reading it.
            /// </summary>
            public bool Readonly {
                get {
                    try {
                        return ((bool)(this[this.tableLicenseFormat.ReadonlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Readonly\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.ReadonlyColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CustomValuesRow : global::System.Data.DataRow {
            
            private CustomValuesDataTable tableCustomValues;
            
            internal CustomValuesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomValues = ((CustomValuesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Uses the same DBNull-to-StrongTypingException pattern as LicenseFormatRow. LicenseID
            /// carries no key or constraint in this table, so it may repeat across rows.
            /// </summary>
            public int LicenseID {
                get {
                    try {
                        return ((int)(this[this.tableCustomValues.LicenseIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseID\' in table \'CustomValues\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomValues.LicenseIDColumn] = value;
                }
            }
            
            /// <summary>
            /// This getter has no catch because Name disallows DBNull in the table. On a detached
            /// row whose Name was never set, the cast still fails, with a plain
            /// InvalidCastException.
            /// </summary>
            public string Name {
                get {
                    return ((string)(this[this.tableCustomValues.NameColumn]));
                }
                set {
                    this[this.tableCustomValues.NameColumn] = value;
                }
            }
            
            public string CustomValue {
                get {
                    try {
                        return ((string)(this[this.tableCustomValues.CustomValueColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomValue\' in table \'CustomValues\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCustomValues.CustomValueColumn] = value;
                }
            }
            
            /// <summary>
            /// Tests the CustomValue cell for DBNull, so callers can avoid the
            /// StrongTypingException that the CustomValue getter throws.
            /// </summary>
            public bool IsCustomValueNull() {
                return this.IsNull(this.tableCustomValues.CustomValueColumn);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CustomValues_2Row : global::System.Data.DataRow {
            
            /// <summary>
            /// Declares only this constructor, so cells are read and written through the DataRow
            /// indexer by column name, such as row["Name"]. Reading a DBNull cell that way returns
            /// DBNull.Value instead of throwing.
            /// </summary>
            internal CustomValues_2Row(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CryptoParamsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Values go through the DataRow indexer by name, for example row["CryptoKey"], and
            /// come back as object, with DBNull.Value for an empty cell.
            /// </summary>
            internal CryptoParamsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EMailConfigRow : global::System.Data.DataRow {
            
            private EMailConfigDataTable tableEMailConfig;
            
            internal EMailConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEMailConfig = ((EMailConfigDataTable)(this.Table));
            }
            
            /// <summary>
            /// No catch is needed because EMailID is a non-null auto-increment key, filled in when
            /// the row is created by NewRow.
            /// </summary>
            public int EMailID {
                get {
                    return ((int)(this[this.tableEMailConfig.EMailIDColumn]));
                }
                set {
                    this[this.tableEMailConfig.EMailIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Name may hold DBNull, and reading it then throws StrongTypingException. This class
            /// declares no null test for Name, so check IsNull(NameColumn) first.
            /// </summary>
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.NameColumn] = value;
                }
            }
        }
    }
}
