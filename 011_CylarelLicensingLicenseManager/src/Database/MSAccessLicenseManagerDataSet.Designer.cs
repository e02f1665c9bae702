#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MSAccessLicenseManagerDataSet : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "MSAccessLicenseManagerDataSet";
            this.Prefix = "";
            this.Namespace = "http://mancosoftware.example/MSAccessLicenseManagerDataSet.xsd";
            this.EnforceConstraints = true;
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
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("LicenseTypeCustomValues", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomValues.LicenseIDColumn});
            this.tableCustomValues.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("LicenseTypeLicenseFormat", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseFormat.LicenseIDColumn});
            this.tableLicenseFormat.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("VersionLicenseType", new global::System.Data.DataColumn[] {
                        this.tableVersion.VersionIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseType.VersionIDColumn});
            this.tableLicenseType.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("CustomerPurchase", new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn});
            this.tablePurchase.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("LicenseTypePurchase", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.LicenseIDColumn});
            this.tablePurchase.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("ProductVersion", new global::System.Data.DataColumn[] {
                        this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.ProductIDColumn});
            this.tableVersion.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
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
            this.relationLicenseTypeCustomValues = new global::System.Data.DataRelation("LicenseTypeCustomValues", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomValues.LicenseIDColumn}, false);
            this.Relations.Add(this.relationLicenseTypeCustomValues);
            this.relationLicenseTypeLicenseFormat = new global::System.Data.DataRelation("LicenseTypeLicenseFormat", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseFormat.LicenseIDColumn}, false);
            this.Relations.Add(this.relationLicenseTypeLicenseFormat);
            this.relationVersionLicenseType = new global::System.Data.DataRelation("VersionLicenseType", new global::System.Data.DataColumn[] {
                        this.tableVersion.VersionIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLicenseType.VersionIDColumn}, false);
            this.Relations.Add(this.relationVersionLicenseType);
            this.relationCustomerPurchase = new global::System.Data.DataRelation("CustomerPurchase", new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, false);
            this.Relations.Add(this.relationCustomerPurchase);
            this.relationLicenseTypePurchase = new global::System.Data.DataRelation("LicenseTypePurchase", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.LicenseIDColumn}, false);
            this.Relations.Add(this.relationLicenseTypePurchase);
            this.relationProductVersion = new global::System.Data.DataRelation("ProductVersion", new global::System.Data.DataColumn[] {
                        this.tableProduct.ProductIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.ProductIDColumn}, false);
            this.Relations.Add(this.relationProductVersion);
            this.relationFK_CustomerList_CustomerView = new global::System.Data.DataRelation("FK_CustomerList_CustomerView", new global::System.Data.DataColumn[] {
                        this.tableCustomerList.CustomerListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerListIDColumn}, false);
            this.Relations.Add(this.relationFK_CustomerList_CustomerView);
            this.relationFK_LicenseType_PurchaseView = new global::System.Data.DataRelation("FK_LicenseType_PurchaseView", new global::System.Data.DataColumn[] {
                        this.tableLicenseType.LicenseIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchaseView.LicenseIDColumn}, false);
            this.Relations.Add(this.relationFK_LicenseType_PurchaseView);
            this.relationCountryCountryRegion = new global::System.Data.DataRelation("CountryCountryRegion", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.CountryIDColumn}, false);
            this.Relations.Add(this.relationCountryCountryRegion);
            this.relationCountryCustomer = new global::System.Data.DataRelation("CountryCustomer", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.CountryColumn}, false);
            this.Relations.Add(this.relationCountryCustomer);
            this.relationCountryRegionCustomer = new global::System.Data.DataRelation("CountryRegionCustomer", new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.StateColumn}, false);
            this.Relations.Add(this.relationCountryRegionCustomer);
            this.relationPurchase_Customer = new global::System.Data.DataRelation("Purchase_Customer", new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomer.CustomerIDColumn}, false);
            this.Relations.Add(this.relationPurchase_Customer);
            this.relationCountryCustomer1 = new global::System.Data.DataRelation("CountryCustomer1", new global::System.Data.DataColumn[] {
                        this.tableCountry.CountryIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CountryColumn}, false);
            this.Relations.Add(this.relationCountryCustomer1);
            this.relationCountryRegionCustomer1 = new global::System.Data.DataRelation("CountryRegionCustomer1", new global::System.Data.DataColumn[] {
                        this.tableCountryRegion.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCustomerView.StateColumn}, false);
            this.Relations.Add(this.relationCountryRegionCustomer1);
            this.relationCustomerPurchase1 = new global::System.Data.DataRelation("CustomerPurchase1", new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchase.CustomerIDColumn}, false);
            this.Relations.Add(this.relationCustomerPurchase1);
            this.relationCustomerView_PurchaseLicenseView = new global::System.Data.DataRelation("CustomerView_PurchaseLicenseView", new global::System.Data.DataColumn[] {
                        this.tableCustomerView.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePurchaseLicenseView.CustomerIDColumn}, false);
            this.Relations.Add(this.relationCustomerView_PurchaseLicenseView);
            this.relationEMailConfigList_EMailConfig = new global::System.Data.DataRelation("EMailConfigList_EMailConfig", new global::System.Data.DataColumn[] {
                        this.tableEMailConfigList.EMailConfigListIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableEMailConfig.EMailConfigListIDColumn}, false);
            this.Relations.Add(this.relationEMailConfigList_EMailConfig);
            this.relationEMailConfigVersion = new global::System.Data.DataRelation("EMailConfigVersion", new global::System.Data.DataColumn[] {
                        this.tableEMailConfig.EMailIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableVersion.PurchaseLetterIDColumn}, false);
            this.Relations.Add(this.relationEMailConfigVersion);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCountry() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCountryRegion() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCustomer() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCustomValues() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeEMailConfig() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeLicenseFormat() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeLicenseType() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeProduct() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializePurchase() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeVersion() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCustomerListView() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCustomerView() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializePurchaseLicenseView() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializePurchaseView() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeLicenseCustomValues() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeCustomerList() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private bool ShouldSerializeEMailConfigList() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            MSAccessLicenseManagerDataSet ds = new MSAccessLicenseManagerDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void InitExpressions() {
            this.PurchaseLicenseView.VersionViewColumn.Expression = "Convert(Major, \'System.String\')+\'.\'+Convert(Minor, \'System.String\')+\'.\'+Convert(" +
                "Build, \'System.String\')+\'.\'+Convert(Revision, \'System.String\')";
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class EMailConfigDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnEMailID;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnFromField;
            
            private global::System.Data.DataColumn columnSubject;
            
            private global::System.Data.DataColumn columnCC;
            
            private global::System.Data.DataColumn columnBCC;
            
            private global::System.Data.DataColumn columnSmtpServer;
            
            private global::System.Data.DataColumn columnUseSmtpAuthentication;
            
            private global::System.Data.DataColumn columnSmtpUser;
            
            private global::System.Data.DataColumn columnSmtpPassword;
            
            private global::System.Data.DataColumn columnFilePath;
            
            private global::System.Data.DataColumn columnEMailConfigListID;

            private global::System.Data.DataColumn columnSmtpPort;

            private global::System.Data.DataColumn columnIncludeLicenseFile;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigDataTable() {
                this.TableName = "EMailConfig";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal EMailConfigDataTable(global::System.Data.DataTable table) {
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
            protected EMailConfigDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailIDColumn {
                get {
                    return this.columnEMailID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FromFieldColumn {
                get {
                    return this.columnFromField;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubjectColumn {
                get {
                    return this.columnSubject;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCColumn {
                get {
                    return this.columnCC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BCCColumn {
                get {
                    return this.columnBCC;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpServerColumn {
                get {
                    return this.columnSmtpServer;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseSmtpAuthenticationColumn {
                get {
                    return this.columnUseSmtpAuthentication;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpUserColumn {
                get {
                    return this.columnSmtpUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpPasswordColumn {
                get {
                    return this.columnSmtpPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FilePathColumn {
                get {
                    return this.columnFilePath;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EMailConfigListIDColumn {
                get {
                    return this.columnEMailConfigListID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpPortColumn {
                get {
                    return this.columnSmtpPort;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IncludeLicenseFileColumn {
                get {
                    return this.columnIncludeLicenseFile;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRow this[int index] {
                get {
                    return ((EMailConfigRow)(this.Rows[index]));
                }
            }
            
            public event EMailConfigRowChangeEventHandler EMailConfigRowChanging;

            public event EMailConfigRowChangeEventHandler EMailConfigRowChanged;

            public event EMailConfigRowChangeEventHandler EMailConfigRowDeleting;

            public event EMailConfigRowChangeEventHandler EMailConfigRowDeleted;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddEMailConfigRow(EMailConfigRow row) {
                this.Rows.Add(row);
            }
        }
    }
}

#pragma warning restore 1591
