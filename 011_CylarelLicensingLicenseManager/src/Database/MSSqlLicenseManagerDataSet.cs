/*
 * Builds an in-memory DataSet of seventeen tables for countries, regions, customers, products,
 * versions, license types, purchases, e-mail settings and several view-shaped tables. It links
 * them with seven cascading foreign-key constraints and eighteen relations that only navigate.
 * InitClass creates and registers every table before it connects columns across tables, so it must
 * run before anything reads the table fields. InitExpressions then sets a computed version string
 * on PurchaseLicenseView. The nested CountryDataTable shows the per-table pattern: InitClass
 * creates columns and keys, InitVars finds them again by name after cloning or deserialization,
 * and typed helpers add, find and enumerate CountryRow objects.
 */
namespace Cylarel.Licensing.LicenseManager.Database {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MSSqlLicenseManagerDataSet : global::System.Data.DataSet {

        /// <summary>
        /// Builds the whole schema. Tables are created and added in one block first, because a
        /// constraint or relation can only join columns whose tables already belong to this
        /// DataSet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MSSqlLicenseManagerDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/MSSqlLicenseManagerDataSet.xsd";
            // With this set, every constraint added below is checked as rows change, so a
            // duplicate key or a child row with no parent raises an exception instead of being
            // stored.
            this.EnforceConstraints = true;
            // Serialization of this DataSet carries the full schema along with the data.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCountry = new CountryDataTable();
            base.Tables.Add(this.tableCountry);
            this.tableCountryRegion = new CountryRegionDataTable();
            base.Tables.Add(this.tableCountryRegion);
            this.tableCustomer = new CustomerDataTable();
            base.Tables.Add(this.tableCustomer);
            this.tableCustomValues = new CustomValuesDataTable();
            base.Tables.Add(this.tableCustomValues);
            this.tableEMailConfig = new EMailConfigDataTable();
            base.Tables.Add(this.tableEMailConfig);
            this.tableLicenseFormat = new LicenseFormatDataTable();
            base.Tables.Add(this.tableLicenseFormat);
            this.tableLicenseType = new LicenseTypeDataTable();
            base.Tables.Add(this.tableLicenseType);
            this.tableProduct = new ProductDataTable();
            base.Tables.Add(this.tableProduct);
            this.tablePurchase = new PurchaseDataTable();
            base.Tables.Add(this.tablePurchase);
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
            this.tableCustomerListView = new CustomerListViewDataTable();
            base.Tables.Add(this.tableCustomerListView);
            this.tableCustomerView = new CustomerViewDataTable();
            base.Tables.Add(this.tableCustomerView);
            // Unlike the other tables, this one is constructed with false.
            this.tablePurchaseLicenseView = new PurchaseLicenseViewDataTable(false);
            base.Tables.Add(this.tablePurchaseLicenseView);
            this.tablePurchaseView = new PurchaseViewDataTable();
            base.Tables.Add(this.tablePurchaseView);
            this.tableLicenseCustomValues = new LicenseCustomValuesDataTable();
            base.Tables.Add(this.tableLicenseCustomValues);
            this.tableCustomerList = new CustomerListDataTable();
            base.Tables.Add(this.tableCustomerList);
            this.tableEMailConfigList = new EMailConfigListDataTable();
            base.Tables.Add(this.tableEMailConfigList);
            // One variable is reused for all seven constraints. Each is added to its child table's
            // Constraints first and its rules are set afterwards on the same object.
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_CustomValues_LicenseType", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomValues.LicenseIDColumn});
            this.tableCustomValues.Constraints.Add(fkc);
            // None means AcceptChanges or RejectChanges on a parent row does not run the same
            // operation on its child rows.
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            // Cascade on delete: removing a LicenseType row also removes its CustomValues rows in
            // this DataSet. For example, a LicenseType with LicenseID 7 and three CustomValues
            // rows with LicenseID 7 leaves no rows with 7 in either table.
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            // Cascade on update: if a parent LicenseID changes from 7 to 9, the matching child
            // LicenseID values become 9 as well, which keeps the link intact.
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LicenseFormat_LicenseType", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseFormat.LicenseIDColumn});
            this.tableLicenseFormat.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // A LicenseType delete or key change also reaches the Purchase table. Together with
            // the two constraints above and FK_LicenseType_PurchaseView below, one LicenseType row
            // governs four child tables.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Purchase_LicenseType", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.LicenseIDColumn});
            this.tablePurchase.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Purchase also depends on Customer. Deleting a customer cascades to all of that
            // customer's purchases, and through the previous constraint a purchase also goes when
            // its license type does.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Purchase_Customer", new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn});
            this.tablePurchase.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // Versions depend on their product. Removing a Product row cascades to every Version
            // row with the same ProductID.
            fkc = new global::System.Data.ForeignKeyConstraint("VersionProduct", new global::System.Data.DataColumn[] {
                        this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.ProductIDColumn});
            this.tableVersion.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // A CustomerView row needs a CustomerList row with a matching CustomerListID while
            // constraints are enforced, and it follows that parent on delete and key change.
            fkc = new global::System.Data.ForeignKeyConstraint("FK_CustomerList_CustomerView", new global::System.Data.DataColumn[] {
                        this.tableCustomerList.CustomerListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerListIDColumn});
            this.tableCustomerView.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LicenseType_PurchaseView", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchaseView.LicenseIDColumn});
            this.tablePurchaseView.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            // The final false tells DataRelation not to create its own constraints. These
            // relations only support parent and child row navigation. Only the seven
            // ForeignKeyConstraints above are enforced.
            this.relationFK_CustomValues_LicenseType = new global::System.Data.DataRelation("FK_CustomValues_LicenseType", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomValues.LicenseIDColumn}, false);
            this.Relations.Add(this.relationFK_CustomValues_LicenseType);
            this.relationFK_LicenseFormat_LicenseType = new global::System.Data.DataRelation("FK_LicenseFormat_LicenseType", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseFormat.LicenseIDColumn}, false);
            this.Relations.Add(this.relationFK_LicenseFormat_LicenseType);
            // This relation joins the same columns as the FK_Purchase_LicenseType constraint but
            // is registered under another name. Code that looks relations up by name must use
            // LicenseTypePurchase.
            this.relationLicenseTypePurchase = new global::System.Data.DataRelation("LicenseTypePurchase", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.LicenseIDColumn}, false);
            this.Relations.Add(this.relationLicenseTypePurchase);
            this.relationFK_Purchase_Customer = new global::System.Data.DataRelation("FK_Purchase_Customer", new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, false);
            this.Relations.Add(this.relationFK_Purchase_Customer);
            this.relationVersionProduct = new global::System.Data.DataRelation("VersionProduct", new global::System.Data.DataColumn[] {
                        this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.ProductIDColumn}, false);
            this.Relations.Add(this.relationVersionProduct);
            this.relationFK_CustomerList_CustomerView = new global::System.Data.DataRelation("FK_CustomerList_CustomerView", new global::System.Data.DataColumn[] {
                        this.tableCustomerList.CustomerListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerListIDColumn}, false);
            this.Relations.Add(this.relationFK_CustomerList_CustomerView);
            this.relationFK_LicenseType_PurchaseView = new global::System.Data.DataRelation("FK_LicenseType_PurchaseView", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchaseView.LicenseIDColumn}, false);
            this.Relations.Add(this.relationFK_LicenseType_PurchaseView);
            // The relations from here on have no matching constraint. A CountryRegion or Customer
            // row can therefore hold a CountryID or State value with no parent row, and navigation
            // from it returns no parent.
            this.relationFK_CountryRegion_Country = new global::System.Data.DataRelation("FK_CountryRegion_Country", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.CountryIDColumn}, false);
            this.Relations.Add(this.relationFK_CountryRegion_Country);
            // Customer links to Country through its Country column, not a column named CountryID.
            // The parent key is Country.CountryID.
            this.relationFK_Customer_Country = new global::System.Data.DataRelation("FK_Customer_Country", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.CountryColumn}, false);
            this.Relations.Add(this.relationFK_Customer_Country);
            // The customer's State column is matched against CountryRegion.StateID.
            this.relationFK_Customer_CountryRegion = new global::System.Data.DataRelation("FK_Customer_CountryRegion", new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.StateColumn}, false);
            this.Relations.Add(this.relationFK_Customer_CountryRegion);
            // The parent side here is Purchase.CustomerID and the child side is
            // Customer.CustomerID, the reverse of FK_Purchase_Customer on the same columns.
            this.relationPurchase_Customer = new global::System.Data.DataRelation("Purchase_Customer", new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, false);
            this.Relations.Add(this.relationPurchase_Customer);
            // CustomerView is the parent of Purchase here. This lets purchases be reached from the
            // view rows as well as from Customer rows.
            this.relationFK_Purchase_Customer1 = new global::System.Data.DataRelation("FK_Purchase_Customer1", new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, false);
            this.Relations.Add(this.relationFK_Purchase_Customer1);
            this.relationFK_Customer_Country1 = new global::System.Data.DataRelation("FK_Customer_Country1", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CountryColumn}, false);
            this.Relations.Add(this.relationFK_Customer_Country1);
            this.relationFK_Customer_CountryRegion1 = new global::System.Data.DataRelation("FK_Customer_CountryRegion1", new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.StateColumn}, false);
            this.Relations.Add(this.relationFK_Customer_CountryRegion1);
            this.relationCustomerView_PurchaseLicenseView = new global::System.Data.DataRelation("CustomerView_PurchaseLicenseView", new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchaseLicenseView.CustomerIDColumn}, false);
            this.Relations.Add(this.relationCustomerView_PurchaseLicenseView);
            this.relationEMailConfigList_EMailConfig = new global::System.Data.DataRelation("EMailConfigList_EMailConfig", new global::System.Data.DataColumn[] {
                        this.tableEMailConfigList.EMailConfigListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableEMailConfig.EMailConfigListIDColumn}, false);
            this.Relations.Add(this.relationEMailConfigList_EMailConfig);
            // Version.PurchaseLetterID is matched against EMailConfig.EMailID, so a Version row
            // can navigate to one EMailConfig row.
            this.relationFK_Version_EMailConfig = new global::System.Data.DataRelation("FK_Version_EMailConfig", new global::System.Data.DataColumn[] {
                        this.tableEMailConfig.EMailIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.PurchaseLetterIDColumn}, false);
            this.Relations.Add(this.relationFK_Version_EMailConfig);
            // Version is the parent of LicenseType through VersionID, which gives the chain
            // Product to Version to LicenseType to Purchase.
            this.relationVersionLicenseType = new global::System.Data.DataRelation("VersionLicenseType", new global::System.Data.DataColumn[] {
                        this.tableVersion.VersionIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseType.VersionIDColumn}, false);
            this.Relations.Add(this.relationVersionLicenseType);
        }

        /// <summary>
        /// The ShouldSerialize naming pattern tells designers and serializers to skip the Country
        /// table property. Each of these methods returns false, so the table data travels only
        /// inside the DataSet's own serialized contents and not a second time through the property.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCountry() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCountryRegion() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomer() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomValues() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeEMailConfig() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLicenseFormat() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLicenseType() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProduct() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePurchase() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeVersion() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomerListView() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomerView() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePurchaseLicenseView() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePurchaseView() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLicenseCustomValues() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCustomerList() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeEMailConfigList() {
            return false;
        }

        /// <summary>
        /// Handles collection change notices. Only a Remove calls InitVars again; additions and
        /// refreshes leave current state as it is.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }

        /// <summary>
        /// Builds a fresh DataSet on each call and adds its serializable schema to the given schema
        /// set. The type it returns is a sequence with one wildcard element limited to this
        /// DataSet's namespace, so the returned type does not list each table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            MSSqlLicenseManagerDataSet ds = new MSSqlLicenseManagerDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitExpressions() {
            this.PurchaseLicenseView.VersionViewColumn.Expression = "Convert(Major, \'System.String\')+\'.\'+Convert(Minor, \'System.String\')+\'.\'+Convert(" +
                "Build, \'System.String\')+\'.\'+Convert(Revision, \'System.String\')";
        }
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class CountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Each column field is set by InitClass in a new table, or by InitVars when columns
            /// already exist, and the typed accessors return it as is.
            /// </summary>
            private global::System.Data.DataColumn columnCountryID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnShortName;

            private global::System.Data.DataColumn columnISOCode;

            /// <summary>
            /// The table name is set before InitClass. BeginInit and EndInit wrap the column and
            /// constraint setup so the table treats it as one initialization step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryDataTable() {
                this.TableName = "Country";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Copies table-level settings from an existing table, not its columns or rows.
            /// table.DataSet is read with no null check, so the source table must belong to a
            /// DataSet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CountryDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive is copied only when the source table overrides its DataSet's
                // value. A value inherited from the DataSet therefore stays inherited here. Locale
                // and Namespace below follow the same rule.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, that is the culture name, such as
                // "en-US" against "de-DE".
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
            /// The base constructor rebuilds columns and rows from the serialized data. InitVars
            /// then points the typed column fields at those columns; without it they would stay
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CountryDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryIDColumn {
                get {
                    return this.columnCountryID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShortNameColumn {
                get {
                    return this.columnShortName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ISOCodeColumn {
                get {
                    return this.columnISOCode;
                }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Casts the row at a position in Rows. An index outside 0 to Count minus 1 throws from
            /// the Rows collection.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow this[int index] {
                get {
                    return ((CountryRow)(this.Rows[index]));
                }
            }

            public event CountryRowChangeEventHandler CountryRowChanging;

            public event CountryRowChangeEventHandler CountryRowChanged;

            public event CountryRowChangeEventHandler CountryRowDeleting;

            public event CountryRowChangeEventHandler CountryRowDeleted;

            /// <summary>
            /// The row must come from NewCountryRow or NewRow of this table; Rows.Add rejects a row
            /// that belongs to another table or is already added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCountryRow(CountryRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Values are assigned in column order as defined by InitClass: CountryID, Name,
            /// ShortName, ISOCode. A CountryID already in the table throws a ConstraintException,
            /// and a Name over 100 characters, a ShortName over 3 or an ISOCode over 2 fails the
            /// MaxLength check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow AddCountryRow(int CountryID, string Name, string ShortName, string ISOCode) {
                CountryRow rowCountryRow = ((CountryRow)(this.NewRow()));
                rowCountryRow.ItemArray = new object[] {
                        CountryID,
                        Name,
                        ShortName,
                        ISOCode};
                this.Rows.Add(rowCountryRow);
                return rowCountryRow;
            }

            /// <summary>
            /// Rows.Find searches the primary key set by InitClass and returns null when no row has
            /// that CountryID. For example, FindByCountryID(5) on a table with IDs 1 and 2 returns
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow FindByCountryID(int CountryID) {
                return ((CountryRow)(this.Rows.Find(new object[] {
                            CountryID})));
            }

            /// <summary>
            /// Gives foreach access to the rows as untyped objects; callers cast each item to
            /// CountryRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The base clone copies the schema into a new instance made by CreateInstance.
            /// InitVars then finds the columns again by name so the typed fields refer to the
            /// clone's own column objects and not to this table's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CountryDataTable cln = ((CountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base class create new tables of this exact type, which keeps clones typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CountryDataTable();
            }

            /// <summary>
            /// Finds each column by name. A missing column leaves its field null, and the matching
            /// accessor then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCountryID = base.Columns["CountryID"];
                this.columnName = base.Columns["Name"];
                this.columnShortName = base.Columns["ShortName"];
                this.columnISOCode = base.Columns["ISOCode"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Element mapping writes each value as a child element, not an attribute, when the
                // table is written as XML.
                this.columnCountryID = new global::System.Data.DataColumn("CountryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnShortName = new global::System.Data.DataColumn("ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShortName);
                this.columnISOCode = new global::System.Data.DataColumn("ISOCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISOCode);
                // The final true makes this unique constraint the table's primary key, which
                // FindByCountryID relies on.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCountryID}, true));
                // CountryID must hold a value, so a row added with a null CountryID throws.
                this.columnCountryID.AllowDBNull = false;
                this.columnCountryID.Unique = true;
                // Length limits for text columns: Name up to 100 characters, ShortName up to 3 and
                // ISOCode up to 2. A longer value throws when it is assigned.
                this.columnName.MaxLength = 100;
                this.columnShortName.MaxLength = 3;
                this.columnISOCode.MaxLength = 2;
            }

            /// <summary>
            /// Creates a detached row that matches this table's schema. It joins the table only
            /// after AddCountryRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow NewCountryRow() {
                return ((CountryRow)(this.NewRow()));
            }

            /// <summary>
            /// Every row the table creates, including those from NewRow and from loading data, is
            /// built as a CountryRow, which makes the casts in the indexer and FindByCountryID
            /// valid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CountryRow(builder);
            }

            /// <summary>
            /// Reports CountryRow as the row type the base table uses for this table's rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CountryRow);
            }
        }
    }
}
