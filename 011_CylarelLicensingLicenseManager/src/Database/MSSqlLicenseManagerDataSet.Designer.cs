namespace Cylarel.Licensing.LicenseManager.Database {
    using System;
    using System.Data;
    using System.Xml;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Diagnostics;
    
    
    public partial class MSSqlLicenseManagerDataSet : System.Data.DataSet {
        
        public partial class CustomerViewDataTable : System.Data.DataTable, System.Collections.IEnumerable {

            public event CustomerViewRowChangeEventHandler CustomerViewRowChanged {
                add {
                    this.em += value;
                }
                remove {
                    this.em -= value;
                }
            }

            public event CustomerViewRowChangeEventHandler CustomerViewRowDeleting {
                add {
                    this.en += value;
                }
                remove {
                    this.en -= value;
                }
            }

            public event CustomerViewRowChangeEventHandler CustomerViewRowDeleted {
                add {
                    this.eo += value;
                }
                remove {
                    this.eo -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCustomerViewRow(CustomerViewRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow AddCustomerViewRow(
                        int CustomerID, 
                        string Name, 
                        string EMail, 
                        string FirstName, 
                        string LastName, 
                        string Salutation, 
                        string Company, 
                        string Address, 
                        string City, 
                        CountryRegionRow parentCountryRegionRowByFK_Customer_CountryRegion1, 
                        CountryRow parentCountryRowByFK_Customer_Country1, 
                        string PostCode, 
                        string Phone, 
                        string Fax, 
                        CustomerListRow parentCustomerListRowByFK_CustomerList_CustomerView, 
                        string Comments, 
                        string Address2) {
                CustomerViewRow rowCustomerViewRow = ((CustomerViewRow)(this.NewRow()));
                rowCustomerViewRow.ItemArray = new object[] {
                        CustomerID,
                        Name,
                        EMail,
                        FirstName,
                        LastName,
                        Salutation,
                        Company,
                        Address,
                        City,
                        parentCountryRegionRowByFK_Customer_CountryRegion1[1],
                        parentCountryRowByFK_Customer_Country1[0],
                        PostCode,
                        Phone,
                        Fax,
                        parentCustomerListRowByFK_CustomerList_CustomerView[14],
                        Comments,
                        Address2};
                this.Rows.Add(rowCustomerViewRow);
                return rowCustomerViewRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow FindByCustomerID(int CustomerID) {
                return ((CustomerViewRow)(this.Rows.Find(new object[] {
                            CustomerID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                CustomerViewDataTable cln = ((CustomerViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
                return new CustomerViewDataTable();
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
                this.columnCustomerListID = base.Columns["CustomerListID"];
                this.columnComments = base.Columns["Comments"];
                this.columnAddress2 = base.Columns["Address2"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnSalutation = new global::System.Data.DataColumn("Salutation", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalutation);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnPostCode = new global::System.Data.DataColumn("PostCode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPostCode);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnCustomerListID = new global::System.Data.DataColumn("CustomerListID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerListID);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerID}, true));
                this.columnCustomerID.AllowDBNull = false;
                this.columnCustomerID.Unique = true;
                this.columnName.MaxLength = 255;
                this.columnEMail.MaxLength = 255;
                this.columnFirstName.MaxLength = 50;
                this.columnLastName.MaxLength = 50;
                this.columnSalutation.MaxLength = 10;
                this.columnCompany.MaxLength = 255;
                this.columnAddress.MaxLength = 255;
                this.columnCity.MaxLength = 50;
                this.columnPostCode.MaxLength = 20;
                this.columnPhone.MaxLength = 20;
                this.columnFax.MaxLength = 20;
                this.columnComments.MaxLength = 1073741823;
                this.columnAddress2.MaxLength = 255;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow NewCustomerViewRow() {
                return ((CustomerViewRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CustomerViewRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(CustomerViewRow);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.em != null)) {
                    this.em(this, new CustomerViewRowChangeEvent(((CustomerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.el != null)) {
                    this.el(this, new CustomerViewRowChangeEvent(((CustomerViewRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.eo != null)) {
                    this.eo(this, new CustomerViewRowChangeEvent(((CustomerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.en != null)) {
                    this.en(this, new CustomerViewRowChangeEvent(((CustomerViewRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCustomerViewRow(CustomerViewRow row) {
                this.Rows.Remove(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                MSSqlLicenseManagerDataSet ds = new MSSqlLicenseManagerDataSet();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CustomerViewDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        [Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [XmlSchemaProviderAttribute("GetTypedTableSchema")]

        public partial class PurchaseLicenseViewDataTable : System.Data.DataTable, System.Collections.IEnumerable {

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

            private PurchaseLicenseViewRowChangeEventHandler ep;

            private PurchaseLicenseViewRowChangeEventHandler eq;

            private PurchaseLicenseViewRowChangeEventHandler er;

            private PurchaseLicenseViewRowChangeEventHandler es;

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
            internal PurchaseLicenseViewDataTable(DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected PurchaseLicenseViewDataTable(SerializationInfo info, StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PurchaseIDColumn {
                get {
                    return this.columnPurchaseID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn Purchase_LicenseIDColumn {
                get {
                    return this.columnPurchase_LicenseID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn PurchaseDateColumn {
                get {
                    return this.columnPurchaseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LicenseEncodedColumn {
                get {
                    return this.columnLicenseEncoded;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn UnlockKeyColumn {
                get {
                    return this.columnUnlockKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ActivationKeyColumn {
                get {
                    return this.columnActivationKey;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn IncomeColumn {
                get {
                    return this.columnIncome;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn LicenseType_LicenseIDColumn {
                get {
                    return this.columnLicenseType_LicenseID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ProductNameColumn {
                get {
                    return this.columnProductName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MajorColumn {
                get {
                    return this.columnMajor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn MinorColumn {
                get {
                    return this.columnMinor;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn BuildColumn {
                get {
                    return this.columnBuild;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn RevisionColumn {
                get {
                    return this.columnRevision;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VersionViewColumn {
                get {
                    return this.columnVersionView;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn CompanyColumn {
                get {
                    return this.columnCompany;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn ProductIDColumn {
                get {
                    return this.columnProductID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public DataColumn VersionIDColumn {
                get {
                    return this.columnVersionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseLicenseViewRow this[int index] {
                get {
                    return ((PurchaseLicenseViewRow)(this.Rows[index]));
                }
            }

            public event PurchaseLicenseViewRowChangeEventHandler PurchaseLicenseViewRowChanging {
                add {
                    this.ep += value;
                }
                remove {
                    this.ep -= value;
                }
            }

            public event PurchaseLicenseViewRowChangeEventHandler PurchaseLicenseViewRowChanged {
                add {
                    this.eq += value;
                }
                remove {
                    this.eq -= value;
                }
            }

            public event PurchaseLicenseViewRowChangeEventHandler PurchaseLicenseViewRowDeleting {
                add {
                    this.er += value;
                }
                remove {
                    this.er -= value;
                }
            }

            public event PurchaseLicenseViewRowChangeEventHandler PurchaseLicenseViewRowDeleted {
                add {
                    this.es += value;
                }
                remove {
                    this.es -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddPurchaseLicenseViewRow(PurchaseLicenseViewRow row) {
                this.Rows.Add(row);
            }

             [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
             public PurchaseLicenseViewRow AddPurchaseLicenseViewRow(CustomerViewRow parentCustomerViewRowByCustomerView_PurchaseLicenseView, int CustomerID, int Purchase_LicenseID, System.DateTime PurchaseDate, byte[] LicenseEncoded, string UnlockKey, string ActivationKey, decimal Income, int LicenseType_LicenseID, string ProductName, int Major, int Minor, int Build, int Revision, string Name, string Description, string VersionView, string Comments, string Company, int ProductID, int VersionID) {
                PurchaseLicenseViewRow rowPurchaseLicenseViewRow = ((PurchaseLicenseViewRow)(this.NewRow()));
                rowPurchaseLicenseViewRow.ItemArray = new object[] {
                        parentCustomerViewRowByCustomerView_PurchaseLicenseView[0],
                        CustomerID,
                        Purchase_LicenseID,
                        PurchaseDate,
                        LicenseEncoded,
                        UnlockKey,
                        ActivationKey,
                        Income,
                        LicenseType_LicenseID,
                        ProductName,
                        Major,
                        Minor,
                        Build,
                        Revision,
                        Name,
                        Description,
                        VersionView,
                        Comments,
                        Company,
                        ProductID,
                        VersionID};
                this.Rows.Add(rowPurchaseLicenseViewRow);
                return rowPurchaseLicenseViewRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override DataTable Clone() {
                PurchaseLicenseViewDataTable cln = ((PurchaseLicenseViewDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataTable CreateInstance() {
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
                this.columnPurchaseID = new global::System.Data.DataColumn("PurchaseID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseID);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnPurchase_LicenseID = new global::System.Data.DataColumn("Purchase_LicenseID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchase_LicenseID);
                this.columnPurchaseDate = new global::System.Data.DataColumn("PurchaseDate", typeof(global::System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseDate);
                this.columnLicenseEncoded = new global::System.Data.DataColumn("LicenseEncoded", typeof(byte[]), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseEncoded);
                this.columnUnlockKey = new global::System.Data.DataColumn("UnlockKey", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockKey);
                this.columnActivationKey = new global::System.Data.DataColumn("ActivationKey", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActivationKey);
                this.columnIncome = new global::System.Data.DataColumn("Income", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIncome);
                this.columnLicenseType_LicenseID = new global::System.Data.DataColumn("LicenseType_LicenseID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLicenseType_LicenseID);
                this.columnProductName = new global::System.Data.DataColumn("ProductName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductName);
                this.columnMajor = new global::System.Data.DataColumn("Major", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMajor);
                this.columnMinor = new global::System.Data.DataColumn("Minor", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinor);
                this.columnBuild = new global::System.Data.DataColumn("Build", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBuild);
                this.columnRevision = new global::System.Data.DataColumn("Revision", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRevision);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnVersionView = new global::System.Data.DataColumn("VersionView", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionView);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnCompany = new global::System.Data.DataColumn("Company", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompany);
                this.columnProductID = new global::System.Data.DataColumn("ProductID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnProductID);
                this.columnVersionID = new global::System.Data.DataColumn("VersionID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersionID);
                this.columnPurchaseID.AllowDBNull = false;
                this.columnUnlockKey.MaxLength = 255;
                this.columnActivationKey.MaxLength = 1073741823;
                this.columnProductName.MaxLength = 255;
                this.columnName.MaxLength = 50;
                this.columnDescription.MaxLength = 1073741823;
                this.columnVersionView.ReadOnly = true;
                this.columnComments.MaxLength = 255;
                this.columnCompany.MaxLength = 255;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseLicenseViewRow NewPurchaseLicenseViewRow() {
                return ((PurchaseLicenseViewRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new PurchaseLicenseViewRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(PurchaseLicenseViewRow);
            }
        }
    }
}

#pragma warning restore 1591
