#pragma warning disable 1591

namespace Cylarel.Licensing.LicenseManager.Database {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MSAccessLicenseManagerDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class PurchaseRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LicenseTypeRow LicenseTypeRow {
                get {
                    return ((LicenseTypeRow)(this.GetParentRow(this.Table.ParentRelations["LicenseTypePurchase"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["LicenseTypePurchase"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerViewRow CustomerViewRow {
                get {
                    return ((CustomerViewRow)(this.GetParentRow(this.Table.ParentRelations["CustomerPurchase1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CustomerPurchase1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomerIDNull() {
                return this.IsNull(this.tablePurchase.CustomerIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomerIDNull() {
                this[this.tablePurchase.CustomerIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseIDNull() {
                return this.IsNull(this.tablePurchase.LicenseIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseIDNull() {
                this[this.tablePurchase.LicenseIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPurchaseDateNull() {
                return this.IsNull(this.tablePurchase.PurchaseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPurchaseDateNull() {
                this[this.tablePurchase.PurchaseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLicenseEncodedNull() {
                return this.IsNull(this.tablePurchase.LicenseEncodedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLicenseEncodedNull() {
                this[this.tablePurchase.LicenseEncodedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnlockKeyNull() {
                return this.IsNull(this.tablePurchase.UnlockKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnlockKeyNull() {
                this[this.tablePurchase.UnlockKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActivationKeyNull() {
                return this.IsNull(this.tablePurchase.ActivationKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActivationKeyNull() {
                this[this.tablePurchase.ActivationKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIncomeNull() {
                return this.IsNull(this.tablePurchase.IncomeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIncomeNull() {
                this[this.tablePurchase.IncomeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommentsNull() {
                return this.IsNull(this.tablePurchase.CommentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommentsNull() {
                this[this.tablePurchase.CommentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsVisibleNull() {
                return this.IsNull(this.tablePurchase.IsVisibleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsVisibleNull() {
                this[this.tablePurchase.IsVisibleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CustomerRow[] GetCustomerRows() {
                return ((CustomerRow[])(base.GetChildRows(this.Table.ChildRelations["Purchase_Customer"])));
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class VersionRow : global::System.Data.DataRow {
            
            private VersionDataTable tableVersion;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal VersionRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableVersion = ((VersionDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Major {
                get {
                    try {
                        return ((short)(this[this.tableVersion.MajorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Major\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.MajorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Minor {
                get {
                    try {
                        return ((short)(this[this.tableVersion.MinorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Minor\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.MinorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Build {
                get {
                    try {
                        return ((short)(this[this.tableVersion.BuildColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Build\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.BuildColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Revision {
                get {
                    try {
                        return ((short)(this[this.tableVersion.RevisionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Revision\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RevisionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableVersion.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_D {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_DColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_D\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_DColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_DP {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_DPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_DP\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_DPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_DQ {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_DQColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_DQ\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_DQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_Exponent {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_ExponentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_Exponent\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_ExponentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_InverseQ {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_InverseQColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_InverseQ\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_InverseQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_Modulus {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_ModulusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_Modulus\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_ModulusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_P {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_PColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_P\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_PColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RSA_Q {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RSA_QColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RSA_Q\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RSA_QColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RC2_Key {
                get {
                    try {
                        return ((string)(this[this.tableVersion.RC2_KeyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RC2_Key\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.RC2_KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DefaultFileName {
                get {
                    try {
                        return ((string)(this[this.tableVersion.DefaultFileNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DefaultFileName\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.DefaultFileNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Signature {
                get {
                    try {
                        return ((string)(this[this.tableVersion.SignatureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Signature\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.SignatureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_D {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_DColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_D\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_DColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_DP {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_DPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_DP\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_DPColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_DQ {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_DQColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_DQ\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_DQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_Exponent {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_ExponentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_Exponent\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_ExponentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_InverseQ {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_InverseQColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_InverseQ\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_InverseQColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_Modulus {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_ModulusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_Modulus\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_ModulusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_P {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_PColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_P\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_PColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string XML_RSA_Q {
                get {
                    try {
                        return ((string)(this[this.tableVersion.XML_RSA_QColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'XML_RSA_Q\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.XML_RSA_QColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PurchaseLetterID {
                get {
                    try {
                        return ((int)(this[this.tableVersion.PurchaseLetterIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchaseLetterID\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.PurchaseLetterIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ActivationLetterID {
                get {
                    try {
                        return ((int)(this[this.tableVersion.ActivationLetterIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ActivationLetterID\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.ActivationLetterIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short CryptoProvider {
                get {
                    try {
                        return ((short)(this[this.tableVersion.CryptoProviderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CryptoProvider\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.CryptoProviderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short ProtectedStorage {
                get {
                    try {
                        return ((short)(this[this.tableVersion.ProtectedStorageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProtectedStorage\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.ProtectedStorageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Solt {
                get {
                    try {
                        return ((string)(this[this.tableVersion.SoltColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Solt\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.SoltColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnlockKeyMask {
                get {
                    try {
                        return ((string)(this[this.tableVersion.UnlockKeyMaskColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnlockKeyMask\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.UnlockKeyMaskColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IncludeHash {
                get {
                    try {
                        return ((bool)(this[this.tableVersion.IncludeHashColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IncludeHash\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.IncludeHashColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AssemblyQName
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableVersion.AssemblyQNameColumn]));
                    }
                    catch (global::System.InvalidCastException e)
                    {
                        throw new global::System.Data.StrongTypingException("The value for column \'AssemblyQName\' in table \'Version\' is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableVersion.AssemblyQNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VersionID {
                get {
                    return ((int)(this[this.tableVersion.VersionIDColumn]));
                }
                set {
                    this[this.tableVersion.VersionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProductID {
                get {
                    try {
                        return ((int)(this[this.tableVersion.ProductIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProductID\' in table \'Version\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableVersion.ProductIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProductRow ProductRow {
                get {
                    return ((ProductRow)(this.GetParentRow(this.Table.ParentRelations["ProductVersion"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProductVersion"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public EMailConfigRow EMailConfigRow {
                get {
                    return ((EMailConfigRow)(this.GetParentRow(this.Table.ParentRelations["EMailConfigVersion"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["EMailConfigVersion"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMajorNull() {
                return this.IsNull(this.tableVersion.MajorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMajorNull() {
                this[this.tableVersion.MajorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinorNull() {
                return this.IsNull(this.tableVersion.MinorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinorNull() {
                this[this.tableVersion.MinorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBuildNull() {
                return this.IsNull(this.tableVersion.BuildColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBuildNull() {
                this[this.tableVersion.BuildColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRevisionNull() {
                return this.IsNull(this.tableVersion.RevisionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRevisionNull() {
                this[this.tableVersion.RevisionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableVersion.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableVersion.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_DNull() {
                return this.IsNull(this.tableVersion.RSA_DColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_DNull() {
                this[this.tableVersion.RSA_DColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_DPNull() {
                return this.IsNull(this.tableVersion.RSA_DPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_DPNull() {
                this[this.tableVersion.RSA_DPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_DQNull() {
                return this.IsNull(this.tableVersion.RSA_DQColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_DQNull() {
                this[this.tableVersion.RSA_DQColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_ExponentNull() {
                return this.IsNull(this.tableVersion.RSA_ExponentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_ExponentNull() {
                this[this.tableVersion.RSA_ExponentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_InverseQNull() {
                return this.IsNull(this.tableVersion.RSA_InverseQColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_InverseQNull() {
                this[this.tableVersion.RSA_InverseQColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_ModulusNull() {
                return this.IsNull(this.tableVersion.RSA_ModulusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_ModulusNull() {
                this[this.tableVersion.RSA_ModulusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_PNull() {
                return this.IsNull(this.tableVersion.RSA_PColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_PNull() {
                this[this.tableVersion.RSA_PColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRSA_QNull() {
                return this.IsNull(this.tableVersion.RSA_QColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRSA_QNull() {
                this[this.tableVersion.RSA_QColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRC2_KeyNull() {
                return this.IsNull(this.tableVersion.RC2_KeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRC2_KeyNull() {
                this[this.tableVersion.RC2_KeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefaultFileNameNull() {
                return this.IsNull(this.tableVersion.DefaultFileNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefaultFileNameNull() {
                this[this.tableVersion.DefaultFileNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSignatureNull() {
                return this.IsNull(this.tableVersion.SignatureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSignatureNull() {
                this[this.tableVersion.SignatureColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_DNull() {
                return this.IsNull(this.tableVersion.XML_RSA_DColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_DNull() {
                this[this.tableVersion.XML_RSA_DColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_DPNull() {
                return this.IsNull(this.tableVersion.XML_RSA_DPColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_DPNull() {
                this[this.tableVersion.XML_RSA_DPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_DQNull() {
                return this.IsNull(this.tableVersion.XML_RSA_DQColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_DQNull() {
                this[this.tableVersion.XML_RSA_DQColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_ExponentNull() {
                return this.IsNull(this.tableVersion.XML_RSA_ExponentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_ExponentNull() {
                this[this.tableVersion.XML_RSA_ExponentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_InverseQNull() {
                return this.IsNull(this.tableVersion.XML_RSA_InverseQColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_InverseQNull() {
                this[this.tableVersion.XML_RSA_InverseQColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_ModulusNull() {
                return this.IsNull(this.tableVersion.XML_RSA_ModulusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_ModulusNull() {
                this[this.tableVersion.XML_RSA_ModulusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_PNull() {
                return this.IsNull(this.tableVersion.XML_RSA_PColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_PNull() {
                this[this.tableVersion.XML_RSA_PColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXML_RSA_QNull() {
                return this.IsNull(this.tableVersion.XML_RSA_QColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXML_RSA_QNull() {
                this[this.tableVersion.XML_RSA_QColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPurchaseLetterIDNull() {
                return this.IsNull(this.tableVersion.PurchaseLetterIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPurchaseLetterIDNull() {
                this[this.tableVersion.PurchaseLetterIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActivationLetterIDNull() {
                return this.IsNull(this.tableVersion.ActivationLetterIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActivationLetterIDNull() {
                this[this.tableVersion.ActivationLetterIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCryptoProviderNull() {
                return this.IsNull(this.tableVersion.CryptoProviderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCryptoProviderNull() {
                this[this.tableVersion.CryptoProviderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProtectedStorageNull() {
                return this.IsNull(this.tableVersion.ProtectedStorageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProtectedStorageNull() {
                this[this.tableVersion.ProtectedStorageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoltNull() {
                return this.IsNull(this.tableVersion.SoltColumn);
            }
        }
    }
}

#pragma warning restore 1591
