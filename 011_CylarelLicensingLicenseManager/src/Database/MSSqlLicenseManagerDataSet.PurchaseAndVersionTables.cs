/*
 * Defines typed ADO.NET tables for the dataset: row-event forwarding and an XML schema hook for
 * the Purchase table, and the 34-column Version table holding version numbers, string key fields,
 * letter references and flags. A VersionDataTable either builds its columns and constraints in
 * InitClass when constructed fresh, or rebinds its column fields through InitVars when the columns
 * already exist after deserialization or Clone. NewRowFromBuilder makes every new row a
 * VersionRow, and AddVersionRow fills one positionally in InitClass's column order, taking two
 * foreign-key values from parent rows. Row events are raised by the base DataTable first and then
 * passed to typed handlers.
 */
namespace Cylarel.Licensing.LicenseManager.Database {
    using System;
    
    
    public partial class MSSqlLicenseManagerDataSet : global::System.Data.DataSet {
        public partial class PurchaseDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Runs the base DataTable logic first so its untyped RowChanging event fires. Then,
            /// only if dz holds a delegate, invokes it with a PurchaseRowChangeEvent that wraps the
            /// row and the action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.dz != null)) {
                    // The cast to PurchaseRow holds because the row belongs to this typed table;
                    // an untyped row here would throw InvalidCastException.
                    this.dz(this, new PurchaseRowChangeEvent(((PurchaseRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Follows the same base-first pattern as OnRowChanging, but with the delegate in ec,
            /// after the row has been deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ec != null)) {
                    this.ec(this, new PurchaseRowChangeEvent(((PurchaseRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Runs base OnRowDeleting, then invokes eb if it is set, before the delete takes
            /// effect; a handler that throws here can stop the delete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.eb != null)) {
                    this.eb(this, new PurchaseRowChangeEvent(((PurchaseRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove detaches the row outright rather than marking it Deleted, so no pending
            /// delete remains for a later database update.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemovePurchaseRow(PurchaseRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Builds the XML schema type that the serializer asks for when this table is
            /// serialized through an XmlSchemaProviderAttribute. The dataset's full schema is added
            /// to the caller's set xs, and the returned complex type refers to it only loosely
            /// through wildcards.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A throwaway dataset instance is created only so its serializable schema and its
                // Namespace value can be read.
                MSSqlLicenseManagerDataSet ds = new MSSqlLicenseManagerDataSet();
                xs.Add(ds.GetSchemaSerializable());
                // The first wildcard accepts any number of elements from the XML Schema namespace,
                // from 0 to decimal.MaxValue, with lax validation so unknown content is not
                // rejected.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard requires at least one element from the diffgram namespace,
                // which is the format DataSet uses to carry row data and row states.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed attributes record the dataset namespace and the table's type name, so
                // a reader can find this table's type again in the dataset schema added above.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "PurchaseDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class VersionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields are set by InitClass for a freshly built table, or by InitVars for a
            /// deserialized or cloned one; until one of the two runs, each field is null.
            /// </summary>
            private global::System.Data.DataColumn columnMajor;

            private global::System.Data.DataColumn columnMinor;

            private global::System.Data.DataColumn columnBuild;

            private global::System.Data.DataColumn columnRevision;

            private global::System.Data.DataColumn columnDescription;

            /// <summary>
            /// RSA_D through RSA_Q and their XML_ counterparts are all plain string columns with a
            /// very large MaxLength; the table does not check their contents.
            /// </summary>
            private global::System.Data.DataColumn columnRSA_D;

            private global::System.Data.DataColumn columnRSA_DP;

            private global::System.Data.DataColumn columnRSA_DQ;

            private global::System.Data.DataColumn columnRSA_Exponent;

            private global::System.Data.DataColumn columnRSA_InverseQ;

            private global::System.Data.DataColumn columnRSA_Modulus;

            private global::System.Data.DataColumn columnRSA_P;

            private global::System.Data.DataColumn columnRSA_Q;

            /// <summary>
            /// RC2_Key is capped at 255 characters in InitClass, much shorter than the RSA string
            /// columns.
            /// </summary>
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

            /// <summary>
            /// PurchaseLetterID allows DBNull. In AddVersionRow it is filled from column 0 of the
            /// EMailConfig parent row, not from a parameter of its own.
            /// </summary>
            private global::System.Data.DataColumn columnPurchaseLetterID;

            /// <summary>
            /// ActivationLetterID also allows DBNull, but AddVersionRow takes it as a plain int, so
            /// that overload can never leave it null.
            /// </summary>
            private global::System.Data.DataColumn columnActivationLetterID;

            /// <summary>
            /// CryptoProvider and ProtectedStorage are non-null ints that default to 1 and 0 in
            /// InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnCryptoProvider;

            private global::System.Data.DataColumn columnProtectedStorage;

            /// <summary>
            /// Solt is a string column capped at 10 characters; assigning a longer value throws
            /// ArgumentException.
            /// </summary>
            private global::System.Data.DataColumn columnSolt;

            /// <summary>
            /// UnlockKeyMask is non-null, capped at 255 characters, and gets a fixed default
            /// pattern string from InitClass.
            /// </summary>
            private global::System.Data.DataColumn columnUnlockKeyMask;

            private global::System.Data.DataColumn columnAssemblyQName;

            private global::System.Data.DataColumn columnIncludeHash;

            /// <summary>
            /// VersionID is the primary key through the unique constraint "Constraint1", so
            /// FindByVersionID searches on it and duplicate values are rejected when rows are
            /// added.
            /// </summary>
            private global::System.Data.DataColumn columnVersionID;

            /// <summary>
            /// ProductID is non-null, and AddVersionRow fills it from column 3 of the parent
            /// Product row.
            /// </summary>
            private global::System.Data.DataColumn columnProductID;

            /// <summary>
            /// Holds the combined delegate behind the VersionRowChanging event; the add and remove
            /// accessors below are the only code shown that changes it.
            /// </summary>
            private VersionRowChangeEventHandler versionRowChangingHandler;

            /// <summary>
            /// Holds the VersionRowChanged subscribers; OnRowChanged invokes it after every base
            /// row change.
            /// </summary>
            private VersionRowChangeEventHandler versionRowChangedHandler;

            private VersionRowChangeEventHandler versionRowDeletingHandler;

            private VersionRowChangeEventHandler versionRowDeletedHandler;

            /// <summary>
            /// Sets the table name before InitClass so the table is named "Version" while its
            /// schema is built. BeginInit and EndInit bracket the column and constraint setup, so
            /// the constraints are applied once the schema is complete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionDataTable() {
                this.TableName = "Version";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only the table-level settings from an existing table; no columns are added
            /// here. CaseSensitive, Locale and Namespace are copied only where the source differs
            /// from its own DataSet, so inherited values stay inherited. The source table must
            /// belong to a DataSet, because table.DataSet is read without a null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared through their string names rather than by reference.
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
            /// The base constructor restores columns and rows from the serialized data. InitVars
            /// then points the typed column fields at those restored columns, because InitClass is
            /// not run on this path.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected VersionDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// Like every column property below, returns the field bound by InitClass or InitVars,
            /// so it is null if neither has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MajorColumn
            {
                get
                {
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CryptoProviderColumn {
                get {
                    return this.columnCryptoProvider;
                }
            }
            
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AssemblyQNameColumn {
                get {
                    return this.columnAssemblyQName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeHashColumn {
                get {
                    return this.columnIncludeHash;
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
                get {
                    return this.columnProductID;
                }
            }
            
            /// <summary>
            /// Browsable(false) hides this from property grids; the value is simply Rows.Count,
            /// including rows marked Deleted that are not yet accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the indexed row to VersionRow. An index outside 0 to Count-1 throws from the
            /// underlying Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow this[int index] {
                get {
                    return ((VersionRow)(this.Rows[index]));
                }
            }
            
            public event VersionRowChangeEventHandler VersionRowChanging {
                // MethodImplOptions.Synchronized locks the instance while subscribing, so
                // concurrent adds and removes cannot lose each other's Delegate.Combine result.
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.versionRowChangingHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Combine(this.versionRowChangingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    // Delegate.Remove removes the last matching subscription and leaves the field
                    // unchanged if the handler was never added.
                    this.versionRowChangingHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Remove(this.versionRowChangingHandler, value)));
                }
            }
            
            public event VersionRowChangeEventHandler VersionRowChanged {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.versionRowChangedHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Combine(this.versionRowChangedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.versionRowChangedHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Remove(this.versionRowChangedHandler, value)));
                }
            }
            
            public event VersionRowChangeEventHandler VersionRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.versionRowDeletingHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Combine(this.versionRowDeletingHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.versionRowDeletingHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Remove(this.versionRowDeletingHandler, value)));
                }
            }
            
            public event VersionRowChangeEventHandler VersionRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.versionRowDeletedHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Combine(this.versionRowDeletedHandler, value)));
                }
                [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.versionRowDeletedHandler = ((VersionRowChangeEventHandler)(global::System.Delegate.Remove(this.versionRowDeletedHandler, value)));
                }
            }
            
            /// <summary>
            /// Adding a row that belongs to another table, or one already in this table, throws
            /// from Rows.Add; so do null values in non-null columns and a duplicate VersionID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddVersionRow(VersionRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds a row in one call by assigning ItemArray in exactly InitClass's column order,
            /// so reordering columns or parameters silently shifts values into the wrong columns.
            /// There is no PurchaseLetterID parameter: slot 24 takes the EMailConfig parent's
            /// column 0, and slot 33 (ProductID) takes the Product parent's column 3. A null parent
            /// row throws NullReferenceException before the row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow AddVersionRow(int Major, int Minor, int Build, int Revision, string Description, string RSA_D, string RSA_DP, string RSA_DQ, string RSA_Exponent, string RSA_InverseQ, string RSA_Modulus, string RSA_P, string RSA_Q, string RC2_Key, string DefaultFileName, string Signature, string XML_RSA_D, string XML_RSA_DP, string XML_RSA_DQ, string XML_RSA_Exponent, string XML_RSA_InverseQ, string XML_RSA_Modulus, string XML_RSA_P, string XML_RSA_Q, EMailConfigRow parentEMailConfigRowByFK_Version_EMailConfig, int ActivationLetterID, int CryptoProvider, int ProtectedStorage, string Solt, string UnlockKeyMask, string AssemblyQName, bool IncludeHash, int VersionID, ProductRow parentProductRowByVersionProduct) {
                VersionRow rowVersionRow = ((VersionRow)(this.NewRow()));
                // ItemArray has 34 entries, one per column. Type conversion and MaxLength checks
                // happen on this assignment, so a 12-character Solt throws here, before Rows.Add.
                rowVersionRow.ItemArray = new object[] {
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
                        parentEMailConfigRowByFK_Version_EMailConfig[0],
                        ActivationLetterID,
                        CryptoProvider,
                        ProtectedStorage,
                        Solt,
                        UnlockKeyMask,
                        AssemblyQName,
                        IncludeHash,
                        VersionID,
                        parentProductRowByVersionProduct[3]};
                // The row is added only after all values are set. A duplicate VersionID makes
                // Rows.Add throw ConstraintException, and the row stays detached.
                this.Rows.Add(rowVersionRow);
                return rowVersionRow;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow FindByVersionID(int VersionID) {
                // Rows.Find searches on the primary key that Constraint1 sets. It returns null
                // when no row has that VersionID, so callers must check the result. For example,
                // with rows 3 and 7 present, FindByVersionID(5) returns null.
                return ((VersionRow)(this.Rows.Find(new object[] {
                            VersionID})));
            }
            
            /// <summary>
            /// Enumerates the raw DataRow objects, so the items are VersionRow instances typed as
            /// object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the schema without rows. InitVars must then run so the typed
            /// column fields of the copy point at the copy's own column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                VersionDataTable cln = ((VersionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returning the typed class makes Clone and Copy produce VersionDataTable instances,
            /// which the cast in Clone depends on.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new VersionDataTable();
            }
            
            /// <summary>
            /// Looks columns up by name, so renaming a column in InitClass without changing it here
            /// leaves that field null. Columns missing from a deserialized schema also end up null,
            /// without an error.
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
                this.columnAssemblyQName = base.Columns["AssemblyQName"];
                this.columnIncludeHash = base.Columns["IncludeHash"];
                this.columnVersionID = base.Columns["VersionID"];
                this.columnProductID = base.Columns["ProductID"];
            }
            
            /// <summary>
            /// Creates the 34 columns in the fixed order that AddVersionRow's ItemArray relies on,
            /// then adds the VersionID primary key and sets nullability, defaults and length caps.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnBuild = new global::System.Data.DataColumn("Build", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuild);
                this.columnRevision = new global::System.Data.DataColumn("Revision", typeof(int), null, global::System.Data.MappingType.Element);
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
                this.columnCryptoProvider = new global::System.Data.DataColumn("CryptoProvider", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCryptoProvider);
                this.columnProtectedStorage = new global::System.Data.DataColumn("ProtectedStorage", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProtectedStorage);
                this.columnSolt = new global::System.Data.DataColumn("Solt", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSolt);
                this.columnUnlockKeyMask = new global::System.Data.DataColumn("UnlockKeyMask", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKeyMask);
                this.columnAssemblyQName = new global::System.Data.DataColumn("AssemblyQName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAssemblyQName);
                this.columnIncludeHash = new global::System.Data.DataColumn("IncludeHash", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncludeHash);
                this.columnVersionID = new global::System.Data.DataColumn("VersionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                // The final true makes Constraint1 the table's primary key, which FindByVersionID
                // requires; otherwise Rows.Find would throw MissingPrimaryKeyException.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnVersionID}, true));
                // Major, Minor, Build and Revision have no defaults, so a row from NewVersionRow
                // must have all four set before Rows.Add, or NoNullAllowedException is thrown.
                this.columnMajor.AllowDBNull = false;
                this.columnMinor.AllowDBNull = false;
                this.columnBuild.AllowDBNull = false;
                this.columnRevision.AllowDBNull = false;
                // The large MaxLength on Description and the key and signature columns is the cap
                // that value assignment enforces; RC2_Key and DefaultFileName get a much smaller
                // cap of 255.
                this.columnDescription.MaxLength = 1073741823;
                this.columnRSA_D.MaxLength = 1073741823;
                this.columnRSA_DP.MaxLength = 1073741823;
                this.columnRSA_DQ.MaxLength = 1073741823;
                this.columnRSA_Exponent.MaxLength = 1073741823;
                this.columnRSA_InverseQ.MaxLength = 1073741823;
                this.columnRSA_Modulus.MaxLength = 1073741823;
                this.columnRSA_P.MaxLength = 1073741823;
                this.columnRSA_Q.MaxLength = 1073741823;
                this.columnRC2_Key.MaxLength = 255;
                this.columnDefaultFileName.MaxLength = 255;
                this.columnSignature.MaxLength = 1073741823;
                this.columnXML_RSA_D.MaxLength = 1073741823;
                this.columnXML_RSA_DP.MaxLength = 1073741823;
                this.columnXML_RSA_DQ.MaxLength = 1073741823;
                this.columnXML_RSA_Exponent.MaxLength = 1073741823;
                this.columnXML_RSA_InverseQ.MaxLength = 1073741823;
                this.columnXML_RSA_Modulus.MaxLength = 1073741823;
                this.columnXML_RSA_P.MaxLength = 1073741823;
                this.columnXML_RSA_Q.MaxLength = 1073741823;
                this.columnCryptoProvider.AllowDBNull = false;
                // With these defaults, a fresh row starts with CryptoProvider 1, ProtectedStorage
                // 0 and IncludeHash false, so these non-null columns pass Rows.Add without being
                // set.
                this.columnCryptoProvider.DefaultValue = ((int)(1));
                this.columnProtectedStorage.AllowDBNull = false;
                this.columnProtectedStorage.DefaultValue = ((int)(0));
                this.columnSolt.MaxLength = 10;
                this.columnUnlockKeyMask.AllowDBNull = false;
                // The default mask is a literal string that this table only stores; it is not
                // interpreted here.
                this.columnUnlockKeyMask.DefaultValue = "{G4}{R2}{P1}{V5}{R2}{L2}{R2}{C2}{R2}{SLM}{R2}";
                this.columnUnlockKeyMask.MaxLength = 255;
                this.columnAssemblyQName.MaxLength = 1073741823;
                this.columnIncludeHash.AllowDBNull = false;
                this.columnIncludeHash.DefaultValue = false;
                this.columnVersionID.AllowDBNull = false;
                // Unique is set again on the column itself, matching Constraint1 so that both the
                // column flag and the key constraint reflect the one rule.
                this.columnVersionID.Unique = true;
                // ProductID has no default, so it must be set, either directly or from a Product
                // parent row through AddVersionRow, before the row is added.
                this.columnProductID.AllowDBNull = false;
            }
            
            /// <summary>
            /// The new row is detached, with defaults applied and other columns DBNull, until it is
            /// passed to AddVersionRow(VersionRow).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow NewVersionRow() {
                return ((VersionRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this for every new row, so NewRow, Clone and loading all produce
            /// VersionRow instances; the casts elsewhere in this class depend on that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new VersionRow(builder);
            }
            
            /// <summary>
            /// Reports VersionRow as the row type so that DataTable creates arrays and copies of
            /// rows with the typed class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(VersionRow);
            }
            
            /// <summary>
            /// The base class first raises the untyped RowChanged event and completes its own
            /// handling; then any VersionRowChanged subscribers get the typed row and the action,
            /// such as Add or Change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.versionRowChangedHandler != null)) {
                    this.versionRowChangedHandler(this, new VersionRowChangeEvent(((VersionRow)(e.Row)), e.Action));
                }
            }
        }
    }
}
#pragma warning restore 1591
