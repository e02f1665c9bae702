/*
 * Holds an in-memory, typed view of license-manager data: a "Version" table whose rows carry
 * version numbers, key strings, letter and product links, and per-version settings, plus a schema
 * hook for a "Purchase" table. VersionDataTable keeps one private field per column. InitClass
 * creates and registers those columns for a fresh table, while InitVars looks them up by name when
 * the columns already exist, as after deserialization or Clone. Rows enter through NewVersionRow
 * or either AddVersionRow overload and are found by their VersionID primary key. Each add, change
 * or delete is passed on to typed events after the base handling, when handlers are attached.
 * PurchaseDataTable here shows only the static method that describes its XML schema to
 * serializers.
 */
namespace Cylarel.Licensing.LicenseManager.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MSAccessLicenseManagerDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class MSAccessLicenseManagerDataSet : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Each of these fields points at one column of this table and is what the matching
            /// ...Column property returns. They are filled by InitClass for a new table or by
            /// InitVars when the columns came from elsewhere, and they stay null until one of the
            /// two runs.
            /// </summary>
            private global::System.Data.DataColumn columnMajor;
            
            private global::System.Data.DataColumn columnMinor;
            
            private global::System.Data.DataColumn columnBuild;
            
            private global::System.Data.DataColumn columnRevision;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnRSA_D;
            
            private global::System.Data.DataColumn columnRSA_DP;
            
            private global::System.Data.DataColumn columnRSA_DQ;
            
            private global::System.Data.DataColumn columnRSA_Exponent;
            
            private global::System.Data.DataColumn columnRSA_InverseQ;
            
            private global::System.Data.DataColumn columnRSA_Modulus;
            
            private global::System.Data.DataColumn columnRSA_P;
            
            private global::System.Data.DataColumn columnRSA_Q;
            
            private global::System.Data.DataColumn columnRC2_Key;
            
            private global::System.Data.DataColumn columnDefaultFileName;
            
            private global::System.Data.DataColumn columnSignature;
            
            private global::System.Data.DataColumn columnXML_RSA_D;
            
            private global::System.Data.DataColumn columnXML_RSA_DP;
            
            private global::System.Data.DataColumn columnXML_RSA_DQ;
            
            private global::System.Data.DataColumn columnXML_RSA_Exponent;
            
            private global::System.Data.DataColumn columnXML_RSA_InverseQ;
            
            private global::System.Data.DataColumn columnXML_RSA_Modulus;
            
            private global::System.Data.DataColumn columnXML_RSA_P;
            
            private global::System.Data.DataColumn columnXML_RSA_Q;
            
            private global::System.Data.DataColumn columnPurchaseLetterID;
            
            private global::System.Data.DataColumn columnActivationLetterID;
            
            private global::System.Data.DataColumn columnCryptoProvider;
            
            private global::System.Data.DataColumn columnProtectedStorage;
            
            /// <summary>
            /// InitClass makes this a string column limited to 10 characters, so a longer value is
            /// rejected when it is set on a row.
            /// </summary>
            private global::System.Data.DataColumn columnSolt;
            
            private global::System.Data.DataColumn columnUnlockKeyMask;
            
            private global::System.Data.DataColumn columnIncludeHash;
            
            private global::System.Data.DataColumn columnAssemblyQName;
            
            /// <summary>
            /// Backs the table's primary key. InitClass adds a unique primary-key constraint on
            /// this column and forbids null, which is what FindByVersionID relies on.
            /// </summary>
            private global::System.Data.DataColumn columnVersionID;
            
            /// <summary>
            /// Receives the value read from column 3 of the ProductRow passed to the long
            /// AddVersionRow overload.
            /// </summary>
            private global::System.Data.DataColumn columnProductID;
            
            /// <summary>
            /// Builds an empty, self-contained table named "Version". InitClass sits between
            /// BeginInit and EndInit, so the columns, constraint and defaults are applied as one
            /// initialization before the table is used.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionDataTable() {
                // The name is set before any column exists and is the name the table has in its
                // DataSet and in XML.
                this.TableName = "Version";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from an existing table. Name, prefix and minimum
            /// capacity are always copied; case sensitivity, locale and namespace are copied only
            /// where the source differs from its own DataSet, so the DataSet's values apply
            /// otherwise. No columns are created and InitClass is not called, so the column fields
            /// stay null until InitVars runs. table.DataSet must be non-null or the comparisons
            /// throw NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, so two culture objects with the same
                // name count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Used when the table is deserialized. The base constructor restores the columns, so
            /// InitVars only has to re-link the typed fields to them by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VersionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// These properties return the cached field with no check, so on a table built by the
            /// internal copy constructor they return null until InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MajorColumn {
                get {
                    return this.columnMajor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinorColumn {
                get {
                    return this.columnMinor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BuildColumn {
                get {
                    return this.columnBuild;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RevisionColumn {
                get {
                    return this.columnRevision;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            /// <summary>
            /// RSA_D and the other RSA_* columns through RSA_Q are string columns that InitClass
            /// gives the same large MaxLength.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_DColumn {
                get {
                    return this.columnRSA_D;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_DPColumn {
                get {
                    return this.columnRSA_DP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_DQColumn {
                get {
                    return this.columnRSA_DQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_ExponentColumn {
                get {
                    return this.columnRSA_Exponent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_InverseQColumn {
                get {
                    return this.columnRSA_InverseQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_ModulusColumn {
                get {
                    return this.columnRSA_Modulus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_PColumn {
                get {
                    return this.columnRSA_P;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RSA_QColumn {
                get {
                    return this.columnRSA_Q;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RC2_KeyColumn {
                get {
                    return this.columnRC2_Key;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DefaultFileNameColumn {
                get {
                    return this.columnDefaultFileName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SignatureColumn {
                get {
                    return this.columnSignature;
                }
            }
            
            /// <summary>
            /// The XML_RSA_* columns match the RSA_* set in name pattern and type, each a string
            /// column with the same large MaxLength.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_DColumn {
                get {
                    return this.columnXML_RSA_D;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_DPColumn {
                get {
                    return this.columnXML_RSA_DP;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_DQColumn {
                get {
                    return this.columnXML_RSA_DQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_ExponentColumn {
                get {
                    return this.columnXML_RSA_Exponent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_InverseQColumn {
                get {
                    return this.columnXML_RSA_InverseQ;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_ModulusColumn {
                get {
                    return this.columnXML_RSA_Modulus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_PColumn {
                get {
                    return this.columnXML_RSA_P;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn XML_RSA_QColumn {
                get {
                    return this.columnXML_RSA_Q;
                }
            }
            
            /// <summary>
            /// The long AddVersionRow overload fills this column from column 0 of its
            /// EMailConfigRow argument, not from a plain int parameter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseLetterIDColumn {
                get {
                    return this.columnPurchaseLetterID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActivationLetterIDColumn {
                get {
                    return this.columnActivationLetterID;
                }
            }
            
            /// <summary>
            /// A short column that InitClass defaults to 1 on rows made by NewVersionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CryptoProviderColumn {
                get {
                    return this.columnCryptoProvider;
                }
            }
            
            /// <summary>
            /// A short column that defaults to 0 on new rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProtectedStorageColumn {
                get {
                    return this.columnProtectedStorage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoltColumn {
                get {
                    return this.columnSolt;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockKeyMaskColumn {
                get {
                    return this.columnUnlockKeyMask;
                }
            }
            
            /// <summary>
            /// A bool column that defaults to false on new rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeHashColumn {
                get {
                    return this.columnIncludeHash;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssemblyQNameColumn {
                get {
                    return this.columnAssemblyQName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionIDColumn {
                get {
                    return this.columnVersionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductIDColumn {
                // The long AddVersionRow overload fills this column from column 3 of its
                // ProductRow argument.
                get {
                    return this.columnProductID;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted that remain in the
            /// collection until changes are accepted, so it can exceed the number of live versions.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the given position to VersionRow; an index outside 0 to Count-1
            /// throws. The cast holds because NewRowFromBuilder makes every row of this table a
            /// VersionRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MSAccessLicenseManagerDataSet.VersionRow this[int index] {
                get {
                    return ((MSAccessLicenseManagerDataSet.VersionRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Raised from OnRowChanging with the row already cast to VersionRow. The three events
            /// below follow the same pattern for their matching overrides.
            /// </summary>
            public event VersionRowChangeEventHandler VersionRowChanging;
            
            public event VersionRowChangeEventHandler VersionRowChanged;
            
            public event VersionRowChangeEventHandler VersionRowDeleting;
            
            public event VersionRowChangeEventHandler VersionRowDeleted;
            
            /// <summary>
            /// Adds a row built by NewVersionRow on this table. DataRowCollection.Add rejects a row
            /// that belongs to another table or is already added, a duplicate VersionID and a null
            /// VersionID, each with an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVersionRow(MSAccessLicenseManagerDataSet.VersionRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and adds a row in one call by filling ItemArray by position. The array order
            /// must therefore match the column order in InitClass, and the values given here
            /// replace every column default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MSAccessLicenseManagerDataSet.VersionRow AddVersionRow(short Major, short Minor, short Build, short Revision, string Description, string RSA_D, string RSA_DP, string RSA_DQ, string RSA_Exponent, string RSA_InverseQ, string RSA_Modulus, string RSA_P, string RSA_Q, string RC2_Key, string DefaultFileName, string Signature, string XML_RSA_D, string XML_RSA_DP, string XML_RSA_DQ, string XML_RSA_Exponent, string XML_RSA_InverseQ, string XML_RSA_Modulus, string XML_RSA_P, string XML_RSA_Q, MSAccessLicenseManagerDataSet.EMailConfigRow parentEMailConfigRowByEMailConfigVersion, int ActivationLetterID, short CryptoProvider, short ProtectedStorage, string Solt, string UnlockKeyMask, bool IncludeHash, string AssemblyQName, int VersionID, MSAccessLicenseManagerDataSet.ProductRow parentProductRowByProductVersion) {
                MSAccessLicenseManagerDataSet.VersionRow rowVersionRow = ((MSAccessLicenseManagerDataSet.VersionRow)(this.NewRow()));
                // Position matters here. The value read from column 0 of the EMailConfigRow
                // argument lands in PurchaseLetterID at index 24, and column 3 of the ProductRow
                // argument lands in ProductID at index 33; ActivationLetterID takes the plain int.
                // A null parent argument throws NullReferenceException before any row is added.
                object[] columnValuesArray = new object[] {
                        Major,
                        Minor,
                        Build,
                        Revision,
                        Description,
                        RSA_D,
                        RSA_DP,
                        RSA_DQ,
                        RSA_Exponent,
                        RSA_InverseQ,
                        RSA_Modulus,
                        RSA_P,
                        RSA_Q,
                        RC2_Key,
                        DefaultFileName,
                        Signature,
                        XML_RSA_D,
                        XML_RSA_DP,
                        XML_RSA_DQ,
                        XML_RSA_Exponent,
                        XML_RSA_InverseQ,
                        XML_RSA_Modulus,
                        XML_RSA_P,
                        XML_RSA_Q,
                        parentEMailConfigRowByEMailConfigVersion[0],
                        ActivationLetterID,
                        CryptoProvider,
                        ProtectedStorage,
                        Solt,
                        UnlockKeyMask,
                        IncludeHash,
                        AssemblyQName,
                        VersionID,
                        parentProductRowByProductVersion[3]};
                // Setting ItemArray converts and checks each value against its column's type and
                // MaxLength, so a string that is too long throws here, before the row is added to
                // the table.
                rowVersionRow.ItemArray = columnValuesArray;
                // The VersionID primary key is enforced at this point: a VersionID already in the
                // table throws ConstraintException, and the new row stays detached.
                this.Rows.Add(rowVersionRow);
                return rowVersionRow;
            }
            
            /// <summary>
            /// Looks the row up through the primary key set by the constraint in InitClass and
            /// returns null when no row matches. For example, FindByVersionID(7) on a table that
            /// holds only IDs 1 and 2 returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MSAccessLicenseManagerDataSet.VersionRow FindByVersionID(int VersionID) {
                return ((MSAccessLicenseManagerDataSet.VersionRow)(this.Rows.Find(new object[] {
                            VersionID})));
            }
            
            /// <summary>
            /// Enumerates the underlying DataRow objects untyped, so callers cast each item to
            /// VersionRow. Rows marked Deleted but still in the collection are included.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema but not the rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                // base.Clone gets its new instance through CreateInstance, so this cast to
                // VersionDataTable holds. InitVars then looks up the clone's own columns by name,
                // so the clone's typed properties return its own columns.
                MSAccessLicenseManagerDataSet.VersionDataTable cln = ((MSAccessLicenseManagerDataSet.VersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Hands the base class a new VersionDataTable, so copies made through DataTable's own
            /// methods keep this typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VersionDataTable();
            }
            
            /// <summary>
            /// Resolves each field by column name. A name missing from Columns leaves its field
            /// null instead of throwing, so a column renamed in InitClass needs the same change
            /// here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMajor = base.Columns["Major"];
                this.columnMinor = base.Columns["Minor"];
                this.columnBuild = base.Columns["Build"];
                this.columnRevision = base.Columns["Revision"];
                this.columnDescription = base.Columns["Description"];
                this.columnRSA_D = base.Columns["RSA_D"];
                this.columnRSA_DP = base.Columns["RSA_DP"];
                this.columnRSA_DQ = base.Columns["RSA_DQ"];
                this.columnRSA_Exponent = base.Columns["RSA_Exponent"];
                this.columnRSA_InverseQ = base.Columns["RSA_InverseQ"];
                this.columnRSA_Modulus = base.Columns["RSA_Modulus"];
                this.columnRSA_P = base.Columns["RSA_P"];
                this.columnRSA_Q = base.Columns["RSA_Q"];
                this.columnRC2_Key = base.Columns["RC2_Key"];
                this.columnDefaultFileName = base.Columns["DefaultFileName"];
                this.columnSignature = base.Columns["Signature"];
                this.columnXML_RSA_D = base.Columns["XML_RSA_D"];
                this.columnXML_RSA_DP = base.Columns["XML_RSA_DP"];
                this.columnXML_RSA_DQ = base.Columns["XML_RSA_DQ"];
                this.columnXML_RSA_Exponent = base.Columns["XML_RSA_Exponent"];
                this.columnXML_RSA_InverseQ = base.Columns["XML_RSA_InverseQ"];
                this.columnXML_RSA_Modulus = base.Columns["XML_RSA_Modulus"];
                this.columnXML_RSA_P = base.Columns["XML_RSA_P"];
                this.columnXML_RSA_Q = base.Columns["XML_RSA_Q"];
                this.columnPurchaseLetterID = base.Columns["PurchaseLetterID"];
                this.columnActivationLetterID = base.Columns["ActivationLetterID"];
                this.columnCryptoProvider = base.Columns["CryptoProvider"];
                this.columnProtectedStorage = base.Columns["ProtectedStorage"];
                this.columnSolt = base.Columns["Solt"];
                this.columnUnlockKeyMask = base.Columns["UnlockKeyMask"];
                this.columnIncludeHash = base.Columns["IncludeHash"];
                this.columnAssemblyQName = base.Columns["AssemblyQName"];
                this.columnVersionID = base.Columns["VersionID"];
                this.columnProductID = base.Columns["ProductID"];
            }
            
            /// <summary>
            /// Creates the 34 columns in a fixed order that AddVersionRow's positional array
            /// depends on. It then adds the VersionID primary-key constraint and sets per-column
            /// lengths and defaults.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnBuild = new global::System.Data.DataColumn("Build", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuild);
                this.columnRevision = new global::System.Data.DataColumn("Revision", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRevision);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnRSA_D = new global::System.Data.DataColumn("RSA_D", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_D);
                this.columnRSA_DP = new global::System.Data.DataColumn("RSA_DP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_DP);
                this.columnRSA_DQ = new global::System.Data.DataColumn("RSA_DQ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_DQ);
                this.columnRSA_Exponent = new global::System.Data.DataColumn("RSA_Exponent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_Exponent);
                this.columnRSA_InverseQ = new global::System.Data.DataColumn("RSA_InverseQ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_InverseQ);
                this.columnRSA_Modulus = new global::System.Data.DataColumn("RSA_Modulus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_Modulus);
                this.columnRSA_P = new global::System.Data.DataColumn("RSA_P", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_P);
                this.columnRSA_Q = new global::System.Data.DataColumn("RSA_Q", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRSA_Q);
                this.columnRC2_Key = new global::System.Data.DataColumn("RC2_Key", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRC2_Key);
                this.columnDefaultFileName = new global::System.Data.DataColumn("DefaultFileName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefaultFileName);
                this.columnSignature = new global::System.Data.DataColumn("Signature", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSignature);
                this.columnXML_RSA_D = new global::System.Data.DataColumn("XML_RSA_D", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_D);
                this.columnXML_RSA_DP = new global::System.Data.DataColumn("XML_RSA_DP", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_DP);
                this.columnXML_RSA_DQ = new global::System.Data.DataColumn("XML_RSA_DQ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_DQ);
                this.columnXML_RSA_Exponent = new global::System.Data.DataColumn("XML_RSA_Exponent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_Exponent);
                this.columnXML_RSA_InverseQ = new global::System.Data.DataColumn("XML_RSA_InverseQ", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_InverseQ);
                this.columnXML_RSA_Modulus = new global::System.Data.DataColumn("XML_RSA_Modulus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_Modulus);
                this.columnXML_RSA_P = new global::System.Data.DataColumn("XML_RSA_P", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_P);
                this.columnXML_RSA_Q = new global::System.Data.DataColumn("XML_RSA_Q", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnXML_RSA_Q);
                this.columnPurchaseLetterID = new global::System.Data.DataColumn("PurchaseLetterID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseLetterID);
                this.columnActivationLetterID = new global::System.Data.DataColumn("ActivationLetterID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationLetterID);
                this.columnCryptoProvider = new global::System.Data.DataColumn("CryptoProvider", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCryptoProvider);
                this.columnProtectedStorage = new global::System.Data.DataColumn("ProtectedStorage", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProtectedStorage);
                this.columnSolt = new global::System.Data.DataColumn("Solt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolt);
                this.columnUnlockKeyMask = new global::System.Data.DataColumn("UnlockKeyMask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKeyMask);
                this.columnIncludeHash = new global::System.Data.DataColumn("IncludeHash", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncludeHash);
                this.columnAssemblyQName = new global::System.Data.DataColumn("AssemblyQName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssemblyQName);
                this.columnVersionID = new global::System.Data.DataColumn("VersionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                // The final true makes this constraint the table's primary key, which Rows.Find in
                // FindByVersionID uses.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnVersionID}, true));
                // These limits cap string length per column; setting a longer value on a row
                // throws ArgumentException.
                this.columnDescription.MaxLength = 536870910;
                this.columnRSA_D.MaxLength = 536870910;
                this.columnRSA_DP.MaxLength = 536870910;
                this.columnRSA_DQ.MaxLength = 536870910;
                this.columnRSA_Exponent.MaxLength = 536870910;
                this.columnRSA_InverseQ.MaxLength = 536870910;
                this.columnRSA_Modulus.MaxLength = 536870910;
                this.columnRSA_P.MaxLength = 536870910;
                this.columnRSA_Q.MaxLength = 536870910;
                // Shorter limits apply to RC2_Key and DefaultFileName here, and below to Solt and
                // UnlockKeyMask.
                this.columnRC2_Key.MaxLength = 255;
                this.columnDefaultFileName.MaxLength = 255;
                this.columnSignature.MaxLength = 536870910;
                this.columnXML_RSA_D.MaxLength = 536870910;
                this.columnXML_RSA_DP.MaxLength = 536870910;
                this.columnXML_RSA_DQ.MaxLength = 536870910;
                this.columnXML_RSA_Exponent.MaxLength = 536870910;
                this.columnXML_RSA_InverseQ.MaxLength = 536870910;
                this.columnXML_RSA_Modulus.MaxLength = 536870910;
                this.columnXML_RSA_P.MaxLength = 536870910;
                this.columnXML_RSA_Q.MaxLength = 536870910;
                // Defaults are applied to rows created by NewVersionRow; the long AddVersionRow
                // overload overwrites them with its arguments.
                this.columnCryptoProvider.DefaultValue = ((short)(1));
                this.columnProtectedStorage.DefaultValue = ((short)(0));
                // At most 10 characters; assigning an 11-character value throws.
                this.columnSolt.MaxLength = 10;
                // Default text for UnlockKeyMask on each new row. It counts against the
                // 255-character limit set on the next line.
                this.columnUnlockKeyMask.DefaultValue = "{G4}{R2}{P1}{V5}{R2}{L2}{R2}{C2}{R2}{SLM}{R2}";
                this.columnUnlockKeyMask.MaxLength = 255;
                this.columnIncludeHash.DefaultValue = false;
                // AssemblyQName gets the same large limit as the key columns.
                this.columnAssemblyQName.MaxLength = 536870910;
                // Together with the primary-key constraint, these make VersionID required and
                // unique. Unique=true repeats what the constraint already enforces.
                this.columnVersionID.AllowDBNull = false;
                this.columnVersionID.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with the column defaults applied. It is not in the table
            /// until it is passed to AddVersionRow(row).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MSAccessLicenseManagerDataSet.VersionRow NewVersionRow() {
                return ((MSAccessLicenseManagerDataSet.VersionRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Every row this table creates goes through here, which is why the casts of e.Row and
            /// Rows[index] to VersionRow succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VersionRow(builder);
            }
            
            /// <summary>
            /// Reports VersionRow as the row type to the base DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VersionRow);
            }
            
            /// <summary>
            /// Base handling runs first, so the plain RowChanged event fires before the typed
            /// VersionRowChanged. The typed event is skipped when no handler is attached.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.VersionRowChanged != null)) {
                    this.VersionRowChanged(this, new VersionRowChangeEvent(((MSAccessLicenseManagerDataSet.VersionRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same order for changes in progress: base RowChanging handlers run before
            /// VersionRowChanging, and an exception from either propagates to the code that made
            /// the change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.VersionRowChanging != null)) {
                    this.VersionRowChanging(this, new VersionRowChangeEvent(((MSAccessLicenseManagerDataSet.VersionRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires after a row is deleted. The row passed on is marked Deleted, so reading its
            /// current values throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.VersionRowDeleted != null)) {
                    this.VersionRowDeleted(this, new VersionRowChangeEvent(((MSAccessLicenseManagerDataSet.VersionRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Fires before the deletion, while the row's values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.VersionRowDeleting != null)) {
                    this.VersionRowDeleting(this, new VersionRowChangeEvent(((MSAccessLicenseManagerDataSet.VersionRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Removes the row from the collection outright instead of marking it Deleted, so no
            /// pending delete is left for a later database update to apply.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveVersionRow(MSAccessLicenseManagerDataSet.VersionRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class PurchaseDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds the XML schema type that serializers use for this table. It registers the
            /// whole dataset schema in xs and returns a complex type whose content is a lax
            /// sequence: optional schema elements followed by a required diffgram element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new dataset instance supplies the full schema and its namespace; a fresh one
                // is created on every call.
                MSAccessLicenseManagerDataSet ds = new MSAccessLicenseManagerDataSet();
                xs.Add(ds.GetSchemaSerializable());
                // Allows zero to unbounded elements from the XML Schema namespace, processed
                // laxly, so an inline schema may come before the data.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Requires at least one element from the diffgram namespace; MaxOccurs is left at
                // its default of one.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixed attributes tie the type back to this dataset: "namespace" carries
                // ds.Namespace and "tableTypeName" names the table class.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PurchaseDataTable";
                type.Attributes.Add(attribute2);
                // The sequence built above becomes the type's content only at this step; the two
                // attributes are already attached.
                type.Particle = sequence;
                return type;
            }
        }
    }
}


#pragma warning restore 1591
