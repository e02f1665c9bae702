namespace Cylarel.Licensing.LicenseManager.Database {

    public partial class MSAccessLicenseManagerDataSet : global::System.Data.DataSet {

        private CountryDataTable tableCountry;

        private CountryRegionDataTable tableCountryRegion;

        private CustomerDataTable tableCustomer;

        private CustomValuesDataTable tableCustomValues;

        private EMailConfigDataTable tableEMailConfig;

        private LicenseFormatDataTable tableLicenseFormat;

        private LicenseTypeDataTable tableLicenseType;

        private ProductDataTable tableProduct;

        private PurchaseDataTable tablePurchase;

        private VersionDataTable tableVersion;

        private CustomerListViewDataTable tableCustomerListView;

        private CustomerViewDataTable tableCustomerView;

        private PurchaseLicenseViewDataTable tablePurchaseLicenseView;

        private PurchaseViewDataTable tablePurchaseView;

        private LicenseCustomValuesDataTable tableLicenseCustomValues;

        private CustomerListDataTable tableCustomerList;

        private EMailConfigListDataTable tableEMailConfigList;

        private global::System.Data.DataRelation relationLicenseTypeCustomValues;

        private global::System.Data.DataRelation relationLicenseTypeLicenseFormat;

        private global::System.Data.DataRelation relationVersionLicenseType;

        private global::System.Data.DataRelation relationCustomerPurchase;

        private global::System.Data.DataRelation relationLicenseTypePurchase;

        private global::System.Data.DataRelation relationProductVersion;

        private global::System.Data.DataRelation relationFK_CustomerList_CustomerView;

        private global::System.Data.DataRelation relationFK_LicenseType_PurchaseView;

        private global::System.Data.DataRelation relationCountryCountryRegion;

        private global::System.Data.DataRelation relationCountryCustomer;

        private global::System.Data.DataRelation relationCountryRegionCustomer;

        private global::System.Data.DataRelation relationPurchase_Customer;

        private global::System.Data.DataRelation relationCountryCustomer1;

        private global::System.Data.DataRelation relationCountryRegionCustomer1;

        private global::System.Data.DataRelation relationCustomerPurchase1;

        private global::System.Data.DataRelation relationCustomerView_PurchaseLicenseView;

        private global::System.Data.DataRelation relationEMailConfigList_EMailConfig;

        private global::System.Data.DataRelation relationEMailConfigVersion;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MSAccessLicenseManagerDataSet() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
            this.InitExpressions();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CountryDataTable Country {
            get {
                return this.tableCountry;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CountryRegionDataTable CountryRegion {
            get {
                return this.tableCountryRegion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomerDataTable Customer {
            get {
                return this.tableCustomer;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomValuesDataTable CustomValues {
            get {
                return this.tableCustomValues;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMailConfigDataTable EMailConfig {
            get {
                return this.tableEMailConfig;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LicenseFormatDataTable LicenseFormat {
            get {
                return this.tableLicenseFormat;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LicenseTypeDataTable LicenseType {
            get {
                return this.tableLicenseType;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ProductDataTable Product {
            get {
                return this.tableProduct;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PurchaseDataTable Purchase {
            get {
                return this.tablePurchase;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public VersionDataTable Version {
            get {
                return this.tableVersion;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomerListViewDataTable CustomerListView {
            get {
                return this.tableCustomerListView;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomerViewDataTable CustomerView {
            get {
                return this.tableCustomerView;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PurchaseLicenseViewDataTable PurchaseLicenseView {
            get {
                return this.tablePurchaseLicenseView;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public PurchaseViewDataTable PurchaseView {
            get {
                return this.tablePurchaseView;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public LicenseCustomValuesDataTable LicenseCustomValues {
            get {
                return this.tableLicenseCustomValues;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CustomerListDataTable CustomerList {
            get {
                return this.tableCustomerList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public EMailConfigListDataTable EMailConfigList {
            get {
                return this.tableEMailConfigList;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            MSAccessLicenseManagerDataSet cln = ((MSAccessLicenseManagerDataSet)(base.Clone()));
            cln.InitVars();
            cln.InitExpressions();
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableCountry = ((CountryDataTable)(base.Tables["Country"]));
            if ((initTable == true)) {
                if ((this.tableCountry != null)) {
                    this.tableCountry.InitVars();
                }
            }
            this.tableCountryRegion = ((CountryRegionDataTable)(base.Tables["CountryRegion"]));
            if ((initTable == true)) {
                if ((this.tableCountryRegion != null)) {
                    this.tableCountryRegion.InitVars();
                }
            }
            this.tableCustomer = ((CustomerDataTable)(base.Tables["Customer"]));
            if ((initTable == true)) {
                if ((this.tableCustomer != null)) {
                    this.tableCustomer.InitVars();
                }
            }
            this.tableCustomValues = ((CustomValuesDataTable)(base.Tables["CustomValues"]));
            if ((initTable == true)) {
                if ((this.tableCustomValues != null)) {
                    this.tableCustomValues.InitVars();
                }
            }
            this.tableEMailConfig = ((EMailConfigDataTable)(base.Tables["EMailConfig"]));
            if ((initTable == true)) {
                if ((this.tableEMailConfig != null)) {
                    this.tableEMailConfig.InitVars();
                }
            }
            this.tableLicenseFormat = ((LicenseFormatDataTable)(base.Tables["LicenseFormat"]));
            if ((initTable == true)) {
                if ((this.tableLicenseFormat != null)) {
                    this.tableLicenseFormat.InitVars();
                }
            }
            this.tableLicenseType = ((LicenseTypeDataTable)(base.Tables["LicenseType"]));
            if ((initTable == true)) {
                if ((this.tableLicenseType != null)) {
                    this.tableLicenseType.InitVars();
                }
            }
            this.tableProduct = ((ProductDataTable)(base.Tables["Product"]));
            if ((initTable == true)) {
                if ((this.tableProduct != null)) {
                    this.tableProduct.InitVars();
                }
            }
            this.tablePurchase = ((PurchaseDataTable)(base.Tables["Purchase"]));
            if ((initTable == true)) {
                if ((this.tablePurchase != null)) {
                    this.tablePurchase.InitVars();
                }
            }
            this.tableVersion = ((VersionDataTable)(base.Tables["Version"]));
            if ((initTable == true)) {
                if ((this.tableVersion != null)) {
                    this.tableVersion.InitVars();
                }
            }
            this.tableCustomerListView = ((CustomerListViewDataTable)(base.Tables["CustomerListView"]));
            if ((initTable == true)) {
                if ((this.tableCustomerListView != null)) {
                    this.tableCustomerListView.InitVars();
                }
            }
            this.tableCustomerView = ((CustomerViewDataTable)(base.Tables["CustomerView"]));
            if ((initTable == true)) {
                if ((this.tableCustomerView != null)) {
                    this.tableCustomerView.InitVars();
                }
            }
            this.tablePurchaseLicenseView = ((PurchaseLicenseViewDataTable)(base.Tables["PurchaseLicenseView"]));
            if ((initTable == true)) {
                if ((this.tablePurchaseLicenseView != null)) {
                    this.tablePurchaseLicenseView.InitVars();
                }
            }
            this.tablePurchaseView = ((PurchaseViewDataTable)(base.Tables["PurchaseView"]));
            if ((initTable == true)) {
                if ((this.tablePurchaseView != null)) {
                    this.tablePurchaseView.InitVars();
                }
            }
            this.tableLicenseCustomValues = ((LicenseCustomValuesDataTable)(base.Tables["LicenseCustomValues"]));
            if ((initTable == true)) {
                if ((this.tableLicenseCustomValues != null)) {
                    this.tableLicenseCustomValues.InitVars();
                }
            }
            this.tableCustomerList = ((CustomerListDataTable)(base.Tables["CustomerList"]));
            if ((initTable == true)) {
                if ((this.tableCustomerList != null)) {
                    this.tableCustomerList.InitVars();
                }
            }
            this.tableEMailConfigList = ((EMailConfigListDataTable)(base.Tables["EMailConfigList"]));
            if ((initTable == true)) {
                if ((this.tableEMailConfigList != null)) {
                    this.tableEMailConfigList.InitVars();
                }
            }
            this.relationLicenseTypeCustomValues = this.Relations["LicenseTypeCustomValues"];
            this.relationLicenseTypeLicenseFormat = this.Relations["LicenseTypeLicenseFormat"];
            this.relationVersionLicenseType = this.Relations["VersionLicenseType"];
            this.relationCustomerPurchase = this.Relations["CustomerPurchase"];
            this.relationLicenseTypePurchase = this.Relations["LicenseTypePurchase"];
            this.relationProductVersion = this.Relations["ProductVersion"];
            this.relationFK_CustomerList_CustomerView = this.Relations["FK_CustomerList_CustomerView"];
            this.relationFK_LicenseType_PurchaseView = this.Relations["FK_LicenseType_PurchaseView"];
            this.relationCountryCountryRegion = this.Relations["CountryCountryRegion"];
            this.relationCountryCustomer = this.Relations["CountryCustomer"];
            this.relationCountryRegionCustomer = this.Relations["CountryRegionCustomer"];
            this.relationPurchase_Customer = this.Relations["Purchase_Customer"];
            this.relationCountryCustomer1 = this.Relations["CountryCustomer1"];
            this.relationCountryRegionCustomer1 = this.Relations["CountryRegionCustomer1"];
            this.relationCustomerPurchase1 = this.Relations["CustomerPurchase1"];
            this.relationCustomerView_PurchaseLicenseView = this.Relations["CustomerView_PurchaseLicenseView"];
            this.relationEMailConfigList_EMailConfig = this.Relations["EMailConfigList_EMailConfig"];
            this.relationEMailConfigVersion = this.Relations["EMailConfigVersion"];
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CountryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnShortName;

            private global::System.Data.DataColumn columnISOCode;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryDataTable() {
                this.TableName = "Country";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public void AddCountryRow(CountryRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow FindByCountryID(int CountryID) {
                return ((CountryRow)(this.Rows.Find(new object[] {
                            CountryID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CountryDataTable cln = ((CountryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CountryDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCountryID = base.Columns["CountryID"];
                this.columnName = base.Columns["Name"];
                this.columnShortName = base.Columns["ShortName"];
                this.columnISOCode = base.Columns["ISOCode"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCountryID = new global::System.Data.DataColumn("CountryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnShortName = new global::System.Data.DataColumn("ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShortName);
                this.columnISOCode = new global::System.Data.DataColumn("ISOCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnISOCode);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCountryID}, true));
                this.columnCountryID.AllowDBNull = false;
                this.columnCountryID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRow NewCountryRow() {
                return ((CountryRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CountryRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CountryRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CountryRegionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCountryID;

            private global::System.Data.DataColumn columnStateID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnShortName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRegionDataTable() {
                this.TableName = "CountryRegion";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryIDColumn {
                get {
                    return this.columnCountryID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateIDColumn {
                get {
                    return this.columnStateID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCountryRegionRow(CountryRegionRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRegionRow FindByStateID(int StateID) {
                return ((CountryRegionRow)(this.Rows.Find(new object[] {
                            StateID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CountryRegionDataTable cln = ((CountryRegionDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CountryRegionDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCountryID = base.Columns["CountryID"];
                this.columnStateID = base.Columns["StateID"];
                this.columnName = base.Columns["Name"];
                this.columnShortName = base.Columns["ShortName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCountryID = new global::System.Data.DataColumn("CountryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryID);
                this.columnStateID = new global::System.Data.DataColumn("StateID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnShortName = new global::System.Data.DataColumn("ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShortName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnStateID}, true));
                this.columnStateID.AllowDBNull = false;
                this.columnStateID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CountryRegionRow NewCountryRegionRow() {
                return ((CountryRegionRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CountryRegionRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CountryRegionRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CustomerDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCustomerID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnEMail;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnSalutation;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPostCode;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnFax;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnAddress2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerDataTable() {
                this.TableName = "Customer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalutationColumn {
                get {
                    return this.columnSalutation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostCodeColumn {
                get {
                    return this.columnPostCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address2Column {
                get {
                    return this.columnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomerRow(CustomerRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerRow FindByCustomerID(int CustomerID) {
                return ((CustomerRow)(this.Rows.Find(new object[] {
                            CustomerID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomerDataTable cln = ((CustomerDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomerDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnName = base.Columns["Name"];
                this.columnEMail = base.Columns["EMail"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnSalutation = base.Columns["Salutation"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnCountry = base.Columns["Country"];
                this.columnPostCode = base.Columns["PostCode"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnComments = base.Columns["Comments"];
                this.columnAddress2 = base.Columns["Address2"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerID}, true));
                this.columnCustomerID.AllowDBNull = false;
                this.columnCustomerID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerRow NewCustomerRow() {
                return ((CustomerRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomerRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomerRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CustomValuesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnLicenseID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnCustomValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomValuesDataTable() {
                this.TableName = "CustomValues";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomValueColumn {
                get {
                    return this.columnCustomValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomValuesRow(CustomValuesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomValuesRow FindByLicenseIDName(int LicenseID, string Name) {
                return ((CustomValuesRow)(this.Rows.Find(new object[] {
                            LicenseID,Name})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomValuesDataTable cln = ((CustomValuesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomValuesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnName = base.Columns["Name"];
                this.columnCustomValue = base.Columns["CustomValue"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomValue = new global::System.Data.DataColumn("CustomValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomValue);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLicenseID, this.columnName}, true));
                this.columnLicenseID.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomValuesRow NewCustomValuesRow() {
                return ((CustomValuesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomValuesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomValuesRow);
            }
        }

        public partial class EMailConfigDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRow FindByEMailID(int EMailID) {
                return ((EMailConfigRow)(this.Rows.Find(new object[] {
                            EMailID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EMailConfigDataTable cln = ((EMailConfigDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EMailConfigDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEMailID = base.Columns["EMailID"];
                this.columnName = base.Columns["Name"];
                this.columnFromField = base.Columns["FromField"];
                this.columnSubject = base.Columns["Subject"];
                this.columnCC = base.Columns["CC"];
                this.columnBCC = base.Columns["BCC"];
                this.columnSmtpServer = base.Columns["SmtpServer"];
                this.columnUseSmtpAuthentication = base.Columns["UseSmtpAuthentication"];
                this.columnSmtpUser = base.Columns["SmtpUser"];
                this.columnSmtpPassword = base.Columns["SmtpPassword"];
                this.columnFilePath = base.Columns["FilePath"];
                this.columnEMailConfigListID = base.Columns["EMailConfigListID"];
                this.columnSmtpPort = base.Columns["SmtpPort"];
                this.columnIncludeLicenseFile = base.Columns["IncludeLicenseFile"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEMailID = new global::System.Data.DataColumn("EMailID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMailID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnFromField = new global::System.Data.DataColumn("FromField", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFromField);
                this.columnSubject = new global::System.Data.DataColumn("Subject", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubject);
                this.columnCC = new global::System.Data.DataColumn("CC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCC);
                this.columnBCC = new global::System.Data.DataColumn("BCC", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBCC);
                this.columnSmtpServer = new global::System.Data.DataColumn("SmtpServer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpServer);
                this.columnUseSmtpAuthentication = new global::System.Data.DataColumn("UseSmtpAuthentication", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseSmtpAuthentication);
                this.columnSmtpUser = new global::System.Data.DataColumn("SmtpUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpUser);
                this.columnSmtpPassword = new global::System.Data.DataColumn("SmtpPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpPassword);
                this.columnFilePath = new global::System.Data.DataColumn("FilePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFilePath);
                this.columnEMailConfigListID = new global::System.Data.DataColumn("EMailConfigListID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMailConfigListID);
                this.columnSmtpPort = new global::System.Data.DataColumn("SmtpPort", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpPort);
                this.columnIncludeLicenseFile = new global::System.Data.DataColumn("IncludeLicenseFile", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncludeLicenseFile);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEMailID}, true));
                this.columnEMailID.AllowDBNull = false;
                this.columnEMailID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRow NewEMailConfigRow() {
                return ((EMailConfigRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EMailConfigRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EMailConfigRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class LicenseFormatDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnLicenseID;

            private global::System.Data.DataColumn columnFormatID;

            private global::System.Data.DataColumn columnAttribute;

            private global::System.Data.DataColumn columnValidator;

            private global::System.Data.DataColumn columnLabel;

            private global::System.Data.DataColumn columnControl;

            private global::System.Data.DataColumn columnReadonly;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseFormatDataTable() {
                this.TableName = "LicenseFormat";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FormatIDColumn {
                get {
                    return this.columnFormatID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AttributeColumn {
                get {
                    return this.columnAttribute;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidatorColumn {
                get {
                    return this.columnValidator;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LabelColumn {
                get {
                    return this.columnLabel;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ControlColumn {
                get {
                    return this.columnControl;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReadonlyColumn {
                get {
                    return this.columnReadonly;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLicenseFormatRow(LicenseFormatRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseFormatRow FindByFormatID(int FormatID) {
                return ((LicenseFormatRow)(this.Rows.Find(new object[] {
                            FormatID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LicenseFormatDataTable cln = ((LicenseFormatDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LicenseFormatDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnFormatID = base.Columns["FormatID"];
                this.columnAttribute = base.Columns["Attribute"];
                this.columnValidator = base.Columns["Validator"];
                this.columnLabel = base.Columns["Label"];
                this.columnControl = base.Columns["Control"];
                this.columnReadonly = base.Columns["Readonly"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnFormatID = new global::System.Data.DataColumn("FormatID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFormatID);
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
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnFormatID}, true));
                this.columnFormatID.AllowDBNull = false;
                this.columnFormatID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseFormatRow NewLicenseFormatRow() {
                return ((LicenseFormatRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LicenseFormatRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LicenseFormatRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class LicenseTypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnLicenseID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnVersionID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseTypeDataTable() {
                this.TableName = "LicenseType";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionIDColumn {
                get {
                    return this.columnVersionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLicenseTypeRow(LicenseTypeRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseTypeRow FindByLicenseID(int LicenseID) {
                return ((LicenseTypeRow)(this.Rows.Find(new object[] {
                            LicenseID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LicenseTypeDataTable cln = ((LicenseTypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LicenseTypeDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnVersionID = base.Columns["VersionID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnVersionID = new global::System.Data.DataColumn("VersionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnLicenseID}, true));
                this.columnLicenseID.AllowDBNull = false;
                this.columnLicenseID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseTypeRow NewLicenseTypeRow() {
                return ((LicenseTypeRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LicenseTypeRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LicenseTypeRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class ProductDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnProductID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnCompany;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductDataTable() {
                this.TableName = "Product";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddProductRow(ProductRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow FindByProductID(int ProductID) {
                return ((ProductRow)(this.Rows.Find(new object[] {
                            ProductID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ProductDataTable cln = ((ProductDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ProductDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnProductID = base.Columns["ProductID"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnCompany = base.Columns["Company"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnProductID}, true));
                this.columnProductID.AllowDBNull = false;
                this.columnProductID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow NewProductRow() {
                return ((ProductRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ProductRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ProductRow);
            }
        }

        public partial class PurchaseDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnPurchaseID;

            private global::System.Data.DataColumn columnCustomerID;

            private global::System.Data.DataColumn columnLicenseID;

            private global::System.Data.DataColumn columnPurchaseDate;

            private global::System.Data.DataColumn columnLicenseEncoded;

            private global::System.Data.DataColumn columnUnlockKey;

            private global::System.Data.DataColumn columnActivationKey;

            private global::System.Data.DataColumn columnIncome;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnIsVisible;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseDataTable() {
                this.TableName = "Purchase";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseIDColumn {
                get {
                    return this.columnPurchaseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseDateColumn {
                get {
                    return this.columnPurchaseDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseEncodedColumn {
                get {
                    return this.columnLicenseEncoded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockKeyColumn {
                get {
                    return this.columnUnlockKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActivationKeyColumn {
                get {
                    return this.columnActivationKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncomeColumn {
                get {
                    return this.columnIncome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsVisibleColumn {
                get {
                    return this.columnIsVisible;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPurchaseRow(PurchaseRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseRow FindByPurchaseID(int PurchaseID) {
                return ((PurchaseRow)(this.Rows.Find(new object[] {
                            PurchaseID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PurchaseDataTable cln = ((PurchaseDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPurchaseID = base.Columns["PurchaseID"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnPurchaseDate = base.Columns["PurchaseDate"];
                this.columnLicenseEncoded = base.Columns["LicenseEncoded"];
                this.columnUnlockKey = base.Columns["UnlockKey"];
                this.columnActivationKey = base.Columns["ActivationKey"];
                this.columnIncome = base.Columns["Income"];
                this.columnComments = base.Columns["Comments"];
                this.columnIsVisible = base.Columns["IsVisible"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPurchaseID = new global::System.Data.DataColumn("PurchaseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseID);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnPurchaseDate = new global::System.Data.DataColumn("PurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseDate);
                this.columnLicenseEncoded = new global::System.Data.DataColumn("LicenseEncoded", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseEncoded);
                this.columnUnlockKey = new global::System.Data.DataColumn("UnlockKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKey);
                this.columnActivationKey = new global::System.Data.DataColumn("ActivationKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnIncome = new global::System.Data.DataColumn("Income", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncome);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnIsVisible = new global::System.Data.DataColumn("IsVisible", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsVisible);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPurchaseID}, true));
                this.columnPurchaseID.AllowDBNull = false;
                this.columnPurchaseID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseRow NewPurchaseRow() {
                return ((PurchaseRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PurchaseRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PurchaseRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CustomerListViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCustomerID;

            private global::System.Data.DataColumn columnCustomer_Name;

            private global::System.Data.DataColumn columnEMail;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnSalutation;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPostCode;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnFax;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnCountry_CountryID;

            private global::System.Data.DataColumn columnCountry_Name;

            private global::System.Data.DataColumn columnCountry_ShortName;

            private global::System.Data.DataColumn columnCountryRegion_CountryID;

            private global::System.Data.DataColumn columnStateID;

            private global::System.Data.DataColumn columnCountryRegion_Name;

            private global::System.Data.DataColumn columnCountryRegion_ShortName;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerListViewDataTable() {
                this.TableName = "CustomerListView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Customer_NameColumn {
                get {
                    return this.columnCustomer_Name;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalutationColumn {
                get {
                    return this.columnSalutation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostCodeColumn {
                get {
                    return this.columnPostCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Country_CountryIDColumn {
                get {
                    return this.columnCountry_CountryID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Country_NameColumn {
                get {
                    return this.columnCountry_Name;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Country_ShortNameColumn {
                get {
                    return this.columnCountry_ShortName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryRegion_CountryIDColumn {
                get {
                    return this.columnCountryRegion_CountryID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateIDColumn {
                get {
                    return this.columnStateID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryRegion_NameColumn {
                get {
                    return this.columnCountryRegion_Name;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryRegion_ShortNameColumn {
                get {
                    return this.columnCountryRegion_ShortName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomerListViewRow(CustomerListViewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomerListViewDataTable cln = ((CustomerListViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomerListViewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnCustomer_Name = base.Columns["Customer_Name"];
                this.columnEMail = base.Columns["EMail"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnSalutation = base.Columns["Salutation"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnCountry = base.Columns["Country"];
                this.columnPostCode = base.Columns["PostCode"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnComments = base.Columns["Comments"];
                this.columnCountry_CountryID = base.Columns["Country_CountryID"];
                this.columnCountry_Name = base.Columns["Country_Name"];
                this.columnCountry_ShortName = base.Columns["Country_ShortName"];
                this.columnCountryRegion_CountryID = base.Columns["CountryRegion_CountryID"];
                this.columnStateID = base.Columns["StateID"];
                this.columnCountryRegion_Name = base.Columns["CountryRegion_Name"];
                this.columnCountryRegion_ShortName = base.Columns["CountryRegion_ShortName"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnCustomer_Name = new global::System.Data.DataColumn("Customer_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomer_Name);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnCountry_CountryID = new global::System.Data.DataColumn("Country_CountryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry_CountryID);
                this.columnCountry_Name = new global::System.Data.DataColumn("Country_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry_Name);
                this.columnCountry_ShortName = new global::System.Data.DataColumn("Country_ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry_ShortName);
                this.columnCountryRegion_CountryID = new global::System.Data.DataColumn("CountryRegion_CountryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryRegion_CountryID);
                this.columnStateID = new global::System.Data.DataColumn("StateID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStateID);
                this.columnCountryRegion_Name = new global::System.Data.DataColumn("CountryRegion_Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryRegion_Name);
                this.columnCountryRegion_ShortName = new global::System.Data.DataColumn("CountryRegion_ShortName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountryRegion_ShortName);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerListViewRow NewCustomerListViewRow() {
                return ((CustomerListViewRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomerListViewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomerListViewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CustomerViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnCustomerID;

            private global::System.Data.DataColumn columnEMail;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnSalutation;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPostCode;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnFax;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnCustomerListID;

            private global::System.Data.DataColumn columnAddress2;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewDataTable() {
                this.TableName = "CustomerView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalutationColumn {
                get {
                    return this.columnSalutation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostCodeColumn {
                get {
                    return this.columnPostCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerListIDColumn {
                get {
                    return this.columnCustomerListID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address2Column {
                get {
                    return this.columnAddress2;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomerViewRow(CustomerViewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow FindByCustomerID(int CustomerID) {
                return ((CustomerViewRow)(this.Rows.Find(new object[] {
                            CustomerID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomerViewDataTable cln = ((CustomerViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomerViewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnEMail = base.Columns["EMail"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnSalutation = base.Columns["Salutation"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnCountry = base.Columns["Country"];
                this.columnPostCode = base.Columns["PostCode"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnComments = base.Columns["Comments"];
                this.columnName = base.Columns["Name"];
                this.columnCustomerListID = base.Columns["CustomerListID"];
                this.columnAddress2 = base.Columns["Address2"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomerListID = new global::System.Data.DataColumn("CustomerListID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerListID);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerID}, true));
                this.columnCustomerID.AllowDBNull = false;
                this.columnCustomerID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow NewCustomerViewRow() {
                return ((CustomerViewRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomerViewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomerViewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class PurchaseLicenseViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnPurchaseID;

            private global::System.Data.DataColumn columnCustomerID;

            private global::System.Data.DataColumn columnPurchase_LicenseID;

            private global::System.Data.DataColumn columnPurchaseDate;

            private global::System.Data.DataColumn columnLicenseEncoded;

            private global::System.Data.DataColumn columnUnlockKey;

            private global::System.Data.DataColumn columnActivationKey;

            private global::System.Data.DataColumn columnIncome;

            private global::System.Data.DataColumn columnLicenseType_LicenseID;

            private global::System.Data.DataColumn columnProductName;

            private global::System.Data.DataColumn columnMajor;

            private global::System.Data.DataColumn columnMinor;

            private global::System.Data.DataColumn columnBuild;

            private global::System.Data.DataColumn columnRevision;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnDescription;

            private global::System.Data.DataColumn columnVersionView;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnProductID;

            private global::System.Data.DataColumn columnVersionID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseLicenseViewDataTable() : 
                    this(false) {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PurchaseLicenseViewDataTable(bool initExpressions) {
                this.TableName = "PurchaseLicenseView";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseIDColumn {
                get {
                    return this.columnPurchaseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Purchase_LicenseIDColumn {
                get {
                    return this.columnPurchase_LicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseDateColumn {
                get {
                    return this.columnPurchaseDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseEncodedColumn {
                get {
                    return this.columnLicenseEncoded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockKeyColumn {
                get {
                    return this.columnUnlockKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActivationKeyColumn {
                get {
                    return this.columnActivationKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncomeColumn {
                get {
                    return this.columnIncome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseType_LicenseIDColumn {
                get {
                    return this.columnLicenseType_LicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }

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
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionViewColumn {
                get {
                    return this.columnVersionView;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionIDColumn {
                get {
                    return this.columnVersionID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPurchaseLicenseViewRow(PurchaseLicenseViewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseLicenseViewRow FindByPurchaseID(int PurchaseID) {
                return ((PurchaseLicenseViewRow)(this.Rows.Find(new object[] {
                            PurchaseID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PurchaseLicenseViewDataTable cln = ((PurchaseLicenseViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseLicenseViewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPurchaseID = base.Columns["PurchaseID"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnPurchase_LicenseID = base.Columns["Purchase_LicenseID"];
                this.columnPurchaseDate = base.Columns["PurchaseDate"];
                this.columnLicenseEncoded = base.Columns["LicenseEncoded"];
                this.columnUnlockKey = base.Columns["UnlockKey"];
                this.columnActivationKey = base.Columns["ActivationKey"];
                this.columnIncome = base.Columns["Income"];
                this.columnLicenseType_LicenseID = base.Columns["LicenseType_LicenseID"];
                this.columnProductName = base.Columns["ProductName"];
                this.columnMajor = base.Columns["Major"];
                this.columnMinor = base.Columns["Minor"];
                this.columnBuild = base.Columns["Build"];
                this.columnRevision = base.Columns["Revision"];
                this.columnName = base.Columns["Name"];
                this.columnDescription = base.Columns["Description"];
                this.columnVersionView = base.Columns["VersionView"];
                this.columnComments = base.Columns["Comments"];
                this.columnCompany = base.Columns["Company"];
                this.columnProductID = base.Columns["ProductID"];
                this.columnVersionID = base.Columns["VersionID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPurchaseID = new global::System.Data.DataColumn("PurchaseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseID);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnPurchase_LicenseID = new global::System.Data.DataColumn("Purchase_LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchase_LicenseID);
                this.columnPurchaseDate = new global::System.Data.DataColumn("PurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseDate);
                this.columnLicenseEncoded = new global::System.Data.DataColumn("LicenseEncoded", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseEncoded);
                this.columnUnlockKey = new global::System.Data.DataColumn("UnlockKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKey);
                this.columnActivationKey = new global::System.Data.DataColumn("ActivationKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnIncome = new global::System.Data.DataColumn("Income", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncome);
                this.columnLicenseType_LicenseID = new global::System.Data.DataColumn("LicenseType_LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseType_LicenseID);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnBuild = new global::System.Data.DataColumn("Build", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuild);
                this.columnRevision = new global::System.Data.DataColumn("Revision", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRevision);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnVersionView = new global::System.Data.DataColumn("VersionView", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionView);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnVersionID = new global::System.Data.DataColumn("VersionID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPurchaseID}, true));
                this.columnPurchaseID.AllowDBNull = false;
                this.columnPurchaseID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitExpressions() {
                this.VersionViewColumn.Expression = "Convert(Major, \'System.String\')+\'.\'+Convert(Minor, \'System.String\')+\'.\'+Convert(" +
                    "Build, \'System.String\')+\'.\'+Convert(Revision, \'System.String\')";
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseLicenseViewRow NewPurchaseLicenseViewRow() {
                return ((PurchaseLicenseViewRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PurchaseLicenseViewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PurchaseLicenseViewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class PurchaseViewDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnPurchaseID;

            private global::System.Data.DataColumn columnPurchase_CustomerID;

            private global::System.Data.DataColumn columnLicenseID;

            private global::System.Data.DataColumn columnPurchaseDate;

            private global::System.Data.DataColumn columnLicenseEncoded;

            private global::System.Data.DataColumn columnCustomer_CustomerID;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnEMail;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnSalutation;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPostCode;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnFax;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnUnlockKey;

            private global::System.Data.DataColumn columnActivationKey;

            private global::System.Data.DataColumn columnIncome;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseViewDataTable() {
                this.TableName = "PurchaseView";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseIDColumn {
                get {
                    return this.columnPurchaseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Purchase_CustomerIDColumn {
                get {
                    return this.columnPurchase_CustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseIDColumn {
                get {
                    return this.columnLicenseID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseDateColumn {
                get {
                    return this.columnPurchaseDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LicenseEncodedColumn {
                get {
                    return this.columnLicenseEncoded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Customer_CustomerIDColumn {
                get {
                    return this.columnCustomer_CustomerID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalutationColumn {
                get {
                    return this.columnSalutation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostCodeColumn {
                get {
                    return this.columnPostCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockKeyColumn {
                get {
                    return this.columnUnlockKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActivationKeyColumn {
                get {
                    return this.columnActivationKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncomeColumn {
                get {
                    return this.columnIncome;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPurchaseViewRow(PurchaseViewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseViewRow FindByPurchaseID(int PurchaseID) {
                return ((PurchaseViewRow)(this.Rows.Find(new object[] {
                            PurchaseID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                PurchaseViewDataTable cln = ((PurchaseViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new PurchaseViewDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPurchaseID = base.Columns["PurchaseID"];
                this.columnPurchase_CustomerID = base.Columns["Purchase_CustomerID"];
                this.columnLicenseID = base.Columns["LicenseID"];
                this.columnPurchaseDate = base.Columns["PurchaseDate"];
                this.columnLicenseEncoded = base.Columns["LicenseEncoded"];
                this.columnCustomer_CustomerID = base.Columns["Customer_CustomerID"];
                this.columnName = base.Columns["Name"];
                this.columnEMail = base.Columns["EMail"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnSalutation = base.Columns["Salutation"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnCountry = base.Columns["Country"];
                this.columnPostCode = base.Columns["PostCode"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnComments = base.Columns["Comments"];
                this.columnUnlockKey = base.Columns["UnlockKey"];
                this.columnActivationKey = base.Columns["ActivationKey"];
                this.columnIncome = base.Columns["Income"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnPurchaseID = new global::System.Data.DataColumn("PurchaseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseID);
                this.columnPurchase_CustomerID = new global::System.Data.DataColumn("Purchase_CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchase_CustomerID);
                this.columnLicenseID = new global::System.Data.DataColumn("LicenseID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseID);
                this.columnPurchaseDate = new global::System.Data.DataColumn("PurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseDate);
                this.columnLicenseEncoded = new global::System.Data.DataColumn("LicenseEncoded", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseEncoded);
                this.columnCustomer_CustomerID = new global::System.Data.DataColumn("Customer_CustomerID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomer_CustomerID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnUnlockKey = new global::System.Data.DataColumn("UnlockKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKey);
                this.columnActivationKey = new global::System.Data.DataColumn("ActivationKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnIncome = new global::System.Data.DataColumn("Income", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncome);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnPurchaseID}, true));
                this.columnPurchaseID.AllowDBNull = false;
                this.columnPurchaseID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseViewRow NewPurchaseViewRow() {
                return ((PurchaseViewRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new PurchaseViewRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(PurchaseViewRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class LicenseCustomValuesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnCustomValue;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseCustomValuesDataTable() {
                this.TableName = "LicenseCustomValues";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomValueColumn {
                get {
                    return this.columnCustomValue;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddLicenseCustomValuesRow(LicenseCustomValuesRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                LicenseCustomValuesDataTable cln = ((LicenseCustomValuesDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new LicenseCustomValuesDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnName = base.Columns["Name"];
                this.columnCustomValue = base.Columns["CustomValue"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomValue = new global::System.Data.DataColumn("CustomValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomValue);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseCustomValuesRow NewLicenseCustomValuesRow() {
                return ((LicenseCustomValuesRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new LicenseCustomValuesRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(LicenseCustomValuesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class CustomerListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnEMail;

            private global::System.Data.DataColumn columnFirstName;

            private global::System.Data.DataColumn columnLastName;

            private global::System.Data.DataColumn columnSalutation;

            private global::System.Data.DataColumn columnCompany;

            private global::System.Data.DataColumn columnAddress;

            private global::System.Data.DataColumn columnCity;

            private global::System.Data.DataColumn columnState;

            private global::System.Data.DataColumn columnCountry;

            private global::System.Data.DataColumn columnPostCode;

            private global::System.Data.DataColumn columnPhone;

            private global::System.Data.DataColumn columnFax;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnName;

            private global::System.Data.DataColumn columnCustomerListID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerListDataTable() {
                this.TableName = "CustomerList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailColumn {
                get {
                    return this.columnEMail;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FirstNameColumn {
                get {
                    return this.columnFirstName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastNameColumn {
                get {
                    return this.columnLastName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SalutationColumn {
                get {
                    return this.columnSalutation;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CountryColumn {
                get {
                    return this.columnCountry;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PostCodeColumn {
                get {
                    return this.columnPostCode;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerListIDColumn {
                get {
                    return this.columnCustomerListID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomerListRow(CustomerListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerListRow FindByCustomerListID(int CustomerListID) {
                return ((CustomerListRow)(this.Rows.Find(new object[] {
                            CustomerListID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                CustomerListDataTable cln = ((CustomerListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new CustomerListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEMail = base.Columns["EMail"];
                this.columnFirstName = base.Columns["FirstName"];
                this.columnLastName = base.Columns["LastName"];
                this.columnSalutation = base.Columns["Salutation"];
                this.columnCompany = base.Columns["Company"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnState = base.Columns["State"];
                this.columnCountry = base.Columns["Country"];
                this.columnPostCode = base.Columns["PostCode"];
                this.columnPhone = base.Columns["Phone"];
                this.columnFax = base.Columns["Fax"];
                this.columnComments = base.Columns["Comments"];
                this.columnName = base.Columns["Name"];
                this.columnCustomerListID = base.Columns["CustomerListID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnCustomerListID = new global::System.Data.DataColumn("CustomerListID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerListID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerListID}, true));
                this.columnCustomerListID.AllowDBNull = false;
                this.columnCustomerListID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerListRow NewCustomerListRow() {
                return ((CustomerListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CustomerListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(CustomerListRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        public partial class EMailConfigListDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            private global::System.Data.DataColumn columnEMailConfigListID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigListDataTable() {
                this.TableName = "EMailConfigList";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailConfigListIDColumn {
                get {
                    return this.columnEMailConfigListID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEMailConfigListRow(EMailConfigListRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigListRow FindByEMailConfigListID(int EMailConfigListID) {
                return ((EMailConfigListRow)(this.Rows.Find(new object[] {
                            EMailConfigListID})));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                EMailConfigListDataTable cln = ((EMailConfigListDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new EMailConfigListDataTable();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnEMailConfigListID = base.Columns["EMailConfigListID"];
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnEMailConfigListID = new global::System.Data.DataColumn("EMailConfigListID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMailConfigListID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnEMailConfigListID}, true));
                this.columnEMailConfigListID.AllowDBNull = false;
                this.columnEMailConfigListID.Unique = true;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigListRow NewEMailConfigListRow() {
                return ((EMailConfigListRow)(this.NewRow()));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new EMailConfigListRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(EMailConfigListRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CountryRow : global::System.Data.DataRow {

            private CountryDataTable tableCountry;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CountryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCountry = ((CountryDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CountryRegionRow : global::System.Data.DataRow {

            private CountryRegionDataTable tableCountryRegion;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CountryRegionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCountryRegion = ((CountryRegionDataTable)(this.Table));
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CustomerRow : global::System.Data.DataRow {

            private CustomerDataTable tableCustomer;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomer = ((CustomerDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustomerID {
                get {
                    return ((int)(this[this.tableCustomer.CustomerIDColumn]));
                }
                set {
                    this[this.tableCustomer.CustomerIDColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class CustomValuesRow : global::System.Data.DataRow {

            private CustomValuesDataTable tableCustomValues;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CustomValuesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCustomValues = ((CustomValuesDataTable)(this.Table));
            }
        }

        public partial class EMailConfigRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EMailConfigRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableEMailConfig = ((EMailConfigDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EMailID {
                get {
                    return ((int)(this[this.tableEMailConfig.EMailIDColumn]));
                }
                set {
                    this[this.tableEMailConfig.EMailIDColumn] = value;
                }
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void EMailConfigRowChangeEventHandler(object sender, EMailConfigRowChangeEvent e);

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void VersionRowChangeEventHandler(object sender, VersionRowChangeEvent e);

        public partial class EMailConfigRowChangeEvent : global::System.EventArgs {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRowChangeEvent(EMailConfigRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class VersionRowChangeEvent : global::System.EventArgs {

            private VersionRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRowChangeEvent(VersionRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow Row {
                get {
                    return this.eventRow;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}
