#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.Database {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MSAccessLicenseManagerDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class EMailConfigRow : global::System.Data.DataRow {
            private EMailConfigDataTable tableEMailConfig;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FromField {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.FromFieldColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FromField\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.FromFieldColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Subject {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.SubjectColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Subject\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.SubjectColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CC {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.CCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CC\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.CCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BCC {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.BCCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BCC\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.BCCColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpServer {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.SmtpServerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpServer\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.SmtpServerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseSmtpAuthentication {
                get {
                    try {
                        return ((bool)(this[this.tableEMailConfig.UseSmtpAuthenticationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseSmtpAuthentication\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.UseSmtpAuthenticationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpUser {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.SmtpUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpUser\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.SmtpUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpPassword {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.SmtpPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpPassword\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.SmtpPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string FilePath {
                get {
                    try {
                        return ((string)(this[this.tableEMailConfig.FilePathColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FilePath\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.FilePathColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EMailConfigListID {
                get {
                    try {
                        return ((int)(this[this.tableEMailConfig.EMailConfigListIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EMailConfigListID\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.EMailConfigListIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SmtpPort {
                get {
                    try {
                        return ((int)(this[this.tableEMailConfig.SmtpPortColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SmtpPort\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.SmtpPortColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IncludeLicenseFile {
                get {
                    try {
                        return ((bool)(this[this.tableEMailConfig.IncludeLicenseFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeLicenseFile\' in table \'EMailConfig\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableEMailConfig.IncludeLicenseFileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigListRow EMailConfigListRow {
                get {
                    return ((EMailConfigListRow)(this.GetParentRow(this.Table.ParentRelations["EMailConfigList_EMailConfig"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["EMailConfigList_EMailConfig"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableEMailConfig.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableEMailConfig.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFromFieldNull() {
                return this.IsNull(this.tableEMailConfig.FromFieldColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFromFieldNull() {
                this[this.tableEMailConfig.FromFieldColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubjectNull() {
                return this.IsNull(this.tableEMailConfig.SubjectColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubjectNull() {
                this[this.tableEMailConfig.SubjectColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCCNull() {
                return this.IsNull(this.tableEMailConfig.CCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCCNull() {
                this[this.tableEMailConfig.CCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBCCNull() {
                return this.IsNull(this.tableEMailConfig.BCCColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBCCNull() {
                this[this.tableEMailConfig.BCCColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpServerNull() {
                return this.IsNull(this.tableEMailConfig.SmtpServerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpServerNull() {
                this[this.tableEMailConfig.SmtpServerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseSmtpAuthenticationNull() {
                return this.IsNull(this.tableEMailConfig.UseSmtpAuthenticationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseSmtpAuthenticationNull() {
                this[this.tableEMailConfig.UseSmtpAuthenticationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpUserNull() {
                return this.IsNull(this.tableEMailConfig.SmtpUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpUserNull() {
                this[this.tableEMailConfig.SmtpUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpPasswordNull() {
                return this.IsNull(this.tableEMailConfig.SmtpPasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpPasswordNull() {
                this[this.tableEMailConfig.SmtpPasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFilePathNull() {
                return this.IsNull(this.tableEMailConfig.FilePathColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFilePathNull() {
                this[this.tableEMailConfig.FilePathColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEMailConfigListIDNull() {
                return this.IsNull(this.tableEMailConfig.EMailConfigListIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEMailConfigListIDNull() {
                this[this.tableEMailConfig.EMailConfigListIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpPortNull() {
                return this.IsNull(this.tableEMailConfig.SmtpPortColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpPortNull() {
                this[this.tableEMailConfig.SmtpPortColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncludeLicenseFileNull() {
                return this.IsNull(this.tableEMailConfig.IncludeLicenseFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncludeLicenseFileNull() {
                this[this.tableEMailConfig.IncludeLicenseFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow[] GetVersionRows() {
                return ((VersionRow[])(this.GetChildRows(this.Table.ChildRelations["EMailConfigVersion"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LicenseFormatRow : global::System.Data.DataRow {
            private LicenseFormatDataTable tableLicenseFormat;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LicenseFormatRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLicenseFormat = ((LicenseFormatDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LicenseID {
                get {
                    try {
                        return ((int)(this[this.tableLicenseFormat.LicenseIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseID\' in table \'LicenseFormat\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseFormat.LicenseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FormatID {
                get {
                    return ((int)(this[this.tableLicenseFormat.FormatIDColumn]));
                }
                set {
                    this[this.tableLicenseFormat.FormatIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseTypeRow LicenseTypeRow {
                get {
                    return ((LicenseTypeRow)(this.GetParentRow(this.Table.ParentRelations["LicenseTypeLicenseFormat"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LicenseTypeLicenseFormat"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseIDNull() {
                return this.IsNull(this.tableLicenseFormat.LicenseIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseIDNull() {
                this[this.tableLicenseFormat.LicenseIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAttributeNull() {
                return this.IsNull(this.tableLicenseFormat.AttributeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAttributeNull() {
                this[this.tableLicenseFormat.AttributeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValidatorNull() {
                return this.IsNull(this.tableLicenseFormat.ValidatorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValidatorNull() {
                this[this.tableLicenseFormat.ValidatorColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLabelNull() {
                return this.IsNull(this.tableLicenseFormat.LabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLabelNull() {
                this[this.tableLicenseFormat.LabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsControlNull() {
                return this.IsNull(this.tableLicenseFormat.ControlColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetControlNull() {
                this[this.tableLicenseFormat.ControlColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReadonlyNull() {
                return this.IsNull(this.tableLicenseFormat.ReadonlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReadonlyNull() {
                this[this.tableLicenseFormat.ReadonlyColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class LicenseTypeRow : global::System.Data.DataRow {
            private LicenseTypeDataTable tableLicenseType;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LicenseTypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLicenseType = ((LicenseTypeDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LicenseID {
                get {
                    return ((int)(this[this.tableLicenseType.LicenseIDColumn]));
                }
                set {
                    this[this.tableLicenseType.LicenseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableLicenseType.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'LicenseType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseType.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableLicenseType.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'LicenseType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseType.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VersionID {
                get {
                    try {
                        return ((int)(this[this.tableLicenseType.VersionIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VersionID\' in table \'LicenseType\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLicenseType.VersionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow VersionRow {
                get {
                    return ((VersionRow)(this.GetParentRow(this.Table.ParentRelations["VersionLicenseType"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["VersionLicenseType"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableLicenseType.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableLicenseType.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableLicenseType.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableLicenseType.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionIDNull() {
                return this.IsNull(this.tableLicenseType.VersionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionIDNull() {
                this[this.tableLicenseType.VersionIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseViewRow[] GetPurchaseViewRows() {
                return ((PurchaseViewRow[])(this.GetChildRows(this.Table.ChildRelations["FK_LicenseType_PurchaseView"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PurchaseRow[] GetPurchaseRows() {
                return ((PurchaseRow[])(this.GetChildRows(this.Table.ChildRelations["LicenseTypePurchase"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseFormatRow[] GetLicenseFormatRows() {
                return ((LicenseFormatRow[])(this.GetChildRows(this.Table.ChildRelations["LicenseTypeLicenseFormat"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomValuesRow[] GetCustomValuesRows() {
                return ((CustomValuesRow[])(this.GetChildRows(this.Table.ChildRelations["LicenseTypeCustomValues"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ProductRow : global::System.Data.DataRow {
            private ProductDataTable tableProduct;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ProductRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableProduct = ((ProductDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableProduct.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableProduct.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Company {
                get {
                    try {
                        return ((string)(this[this.tableProduct.CompanyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Company\' in table \'Product\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProduct.CompanyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    return ((int)(this[this.tableProduct.ProductIDColumn]));
                }
                set {
                    this[this.tableProduct.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableProduct.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableProduct.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableProduct.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableProduct.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNull() {
                return this.IsNull(this.tableProduct.CompanyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNull() {
                this[this.tableProduct.CompanyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public VersionRow[] GetVersionRows() {
                return ((VersionRow[])(this.GetChildRows(this.Table.ChildRelations["ProductVersion"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class PurchaseRow : global::System.Data.DataRow {
            private PurchaseDataTable tablePurchase;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal PurchaseRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablePurchase = ((PurchaseDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PurchaseID {
                get {
                    return ((int)(this[this.tablePurchase.PurchaseIDColumn]));
                }
                set {
                    this[this.tablePurchase.PurchaseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustomerID {
                get {
                    try {
                        return ((int)(this[this.tablePurchase.CustomerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomerID\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.CustomerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LicenseID {
                get {
                    try {
                        return ((int)(this[this.tablePurchase.LicenseIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseID\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.LicenseIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PurchaseDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablePurchase.PurchaseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchaseDate\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.PurchaseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LicenseEncoded {
                get {
                    try {
                        return ((string)(this[this.tablePurchase.LicenseEncodedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LicenseEncoded\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.LicenseEncodedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnlockKey {
                get {
                    try {
                        return ((string)(this[this.tablePurchase.UnlockKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnlockKey\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.UnlockKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ActivationKey {
                get {
                    try {
                        return ((string)(this[this.tablePurchase.ActivationKeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActivationKey\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.ActivationKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Income {
                get {
                    try {
                        return ((decimal)(this[this.tablePurchase.IncomeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Income\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.IncomeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comments {
                get {
                    try {
                        return ((string)(this[this.tablePurchase.CommentsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Comments\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.CommentsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVisible {
                get {
                    try {
                        return ((bool)(this[this.tablePurchase.IsVisibleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IsVisible\' in table \'Purchase\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablePurchase.IsVisibleColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerRow CustomerRow {
                get {
                    return ((CustomerRow)(this.GetParentRow(this.Table.ParentRelations["CustomerPurchase"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CustomerPurchase"]);
                }
            }
        }
    }
}

#pragma warning restore 1591
