using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Cylarel.Licensing.DataService {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="EmailStopList")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class EmailStopList : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new EmailStopList object.
        /// </summary>
        /// <param name="customerID">Initial value of the CustomerID property.</param>
        public static EmailStopList CreateEmailStopList(global::System.Int32 customerID) {
            EmailStopList emailStopList = new EmailStopList();
            emailStopList.CustomerID = customerID;
            return emailStopList;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CustomerID {
            get {
                return _CustomerID;
            }
            set {
                if (_CustomerID != value) {
                    OnCustomerIDChanging(value);
                    ReportPropertyChanging("CustomerID");
                    _CustomerID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CustomerID");
                    OnCustomerIDChanged();
                }
            }
        }
        private global::System.Int32 _CustomerID;
        partial void OnCustomerIDChanging(int value);
        partial void OnCustomerIDChanged();
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_EmailStopList_Customer", "Customer")]
        public Customer Customer {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_EmailStopList_Customer", "Customer").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_EmailStopList_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<Customer> CustomerReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_EmailStopList_Customer", "Customer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("CylarelLicensingModel.FK_EmailStopList_Customer", "Customer", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="FloatingLicense")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class FloatingLicense : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new FloatingLicense object.
        /// </summary>
        /// <param name="licenseKey">Initial value of the LicenseKey property.</param>
        public static FloatingLicense CreateFloatingLicense(global::System.String licenseKey) {
            FloatingLicense floatingLicense = new FloatingLicense();
            floatingLicense.LicenseKey = licenseKey;
            return floatingLicense;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LicenseKey {
            get {
                return _LicenseKey;
            }
            set {
                if (_LicenseKey != value) {
                    OnLicenseKeyChanging(value);
                    ReportPropertyChanging("LicenseKey");
                    _LicenseKey = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("LicenseKey");
                    OnLicenseKeyChanged();
                }
            }
        }
        private global::System.String _LicenseKey;
        partial void OnLicenseKeyChanging(global::System.String value);
        partial void OnLicenseKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String LicenseInfo {
            get {
                return _LicenseInfo;
            }
            set {
                OnLicenseInfoChanging(value);
                ReportPropertyChanging("LicenseInfo");
                _LicenseInfo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LicenseInfo");
                OnLicenseInfoChanged();
            }
        }
        private global::System.String _LicenseInfo;
        partial void OnLicenseInfoChanging(global::System.String value);
        partial void OnLicenseInfoChanged();
        #endregion
        
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="IssuedKeys")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class IssuedKeys : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new IssuedKeys object.
        /// </summary>
        /// <param name="keyID">Initial value of the KeyID property.</param>
        /// <param name="unlockKey">Initial value of the UnlockKey property.</param>
        /// <param name="licenseID">Initial value of the LicenseID property.</param>
        public static IssuedKeys CreateIssuedKeys(global::System.Int32 keyID, global::System.String unlockKey, global::System.Int32 licenseID) {
            IssuedKeys issuedKeys = new IssuedKeys();
            issuedKeys.KeyID = keyID;
            issuedKeys.UnlockKey = unlockKey;
            issuedKeys.LicenseID = licenseID;
            return issuedKeys;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 KeyID {
            get {
                return _KeyID;
            }
            set {
                if (_KeyID != value) {
                    OnKeyIDChanging(value);
                    ReportPropertyChanging("KeyID");
                    _KeyID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("KeyID");
                    OnKeyIDChanged();
                }
            }
        }
        private global::System.Int32 _KeyID;
        partial void OnKeyIDChanging(int value);
        partial void OnKeyIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UnlockKey {
            get {
                return _UnlockKey;
            }
            set {
                OnUnlockKeyChanging(value);
                ReportPropertyChanging("UnlockKey");
                _UnlockKey = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UnlockKey");
                OnUnlockKeyChanged();
            }
        }
        private global::System.String _UnlockKey;
        partial void OnUnlockKeyChanging(global::System.String value);
        partial void OnUnlockKeyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LicenseID {
            get {
                return _LicenseID;
            }
            set {
                OnLicenseIDChanging(value);
                ReportPropertyChanging("LicenseID");
                _LicenseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LicenseID");
                OnLicenseIDChanged();
            }
        }
        private global::System.Int32 _LicenseID;
        partial void OnLicenseIDChanging(int value);
        partial void OnLicenseIDChanged();
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_IssuedKeys_LicenseType", "LicenseType")]
        public LicenseType LicenseType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "LicenseType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "LicenseType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<LicenseType> LicenseTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "LicenseType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicenseType>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "LicenseType", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="LastID")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class LastID : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new LastID object.
        /// </summary>
        /// <param name="tableName">Initial value of the TableName property.</param>
        /// <param name="lastID1">Initial value of the LastID1 property.</param>
        public static LastID CreateLastID(global::System.String tableName, global::System.Int32 lastID1) {
            LastID lastID = new LastID();
            lastID.TableName = tableName;
            lastID.LastID1 = lastID1;
            return lastID;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String TableName {
            get {
                return _TableName;
            }
            set {
                if (_TableName != value) {
                    OnTableNameChanging(value);
                    ReportPropertyChanging("TableName");
                    _TableName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("TableName");
                    OnTableNameChanged();
                }
            }
        }
        private global::System.String _TableName;
        partial void OnTableNameChanging(global::System.String value);
        partial void OnTableNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 LastID1 {
            get {
                return _LastID1;
            }
            set {
                OnLastID1Changing(value);
                ReportPropertyChanging("LastID1");
                _LastID1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastID1");
                OnLastID1Changed();
            }
        }
        private global::System.Int32 _LastID1;
        partial void OnLastID1Changing(int value);
        partial void OnLastID1Changed();
        #endregion
        
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="LicenseCustomValue")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class LicenseCustomValue : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new LicenseCustomValue object.
        /// </summary>
        /// <param name="purchaseID">Initial value of the PurchaseID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="clearWhenExtension">Initial value of the ClearWhenExtension property.</param>
        /// <param name="overrideWhenExtension">Initial value of the OverrideWhenExtension property.</param>
        /// <param name="copyWhenUpgrade">Initial value of the CopyWhenUpgrade property.</param>
        public static LicenseCustomValue CreateLicenseCustomValue(global::System.Int32 purchaseID, global::System.String name, global::System.Boolean clearWhenExtension, global::System.Boolean overrideWhenExtension, global::System.Boolean copyWhenUpgrade) {
            LicenseCustomValue licenseCustomValue = new LicenseCustomValue();
            licenseCustomValue.PurchaseID = purchaseID;
            licenseCustomValue.Name = name;
            licenseCustomValue.ClearWhenExtension = clearWhenExtension;
            licenseCustomValue.OverrideWhenExtension = overrideWhenExtension;
            licenseCustomValue.CopyWhenUpgrade = copyWhenUpgrade;
            return licenseCustomValue;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PurchaseID {
            get {
                return _PurchaseID;
            }
            set {
                if (_PurchaseID != value) {
                    OnPurchaseIDChanging(value);
                    ReportPropertyChanging("PurchaseID");
                    _PurchaseID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PurchaseID");
                    OnPurchaseIDChanged();
                }
            }
        }
        private global::System.Int32 _PurchaseID;
        partial void OnPurchaseIDChanging(int value);
        partial void OnPurchaseIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                if (_Name != value) {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CustomValue {
            get {
                return _CustomValue;
            }
            set {
                OnCustomValueChanging(value);
                ReportPropertyChanging("CustomValue");
                _CustomValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomValue");
                OnCustomValueChanged();
            }
        }
        private global::System.String _CustomValue;
        partial void OnCustomValueChanging(global::System.String value);
        partial void OnCustomValueChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean ClearWhenExtension {
            get {
                return _ClearWhenExtension;
            }
            set {
                OnClearWhenExtensionChanging(value);
                ReportPropertyChanging("ClearWhenExtension");
                _ClearWhenExtension = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClearWhenExtension");
                OnClearWhenExtensionChanged();
            }
        }
        private global::System.Boolean _ClearWhenExtension;
        partial void OnClearWhenExtensionChanging(global::System.Boolean value);
        partial void OnClearWhenExtensionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean OverrideWhenExtension {
            get {
                return _OverrideWhenExtension;
            }
            set {
                OnOverrideWhenExtensionChanging(value);
                ReportPropertyChanging("OverrideWhenExtension");
                _OverrideWhenExtension = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverrideWhenExtension");
                OnOverrideWhenExtensionChanged();
            }
        }
        private global::System.Boolean _OverrideWhenExtension;
        partial void OnOverrideWhenExtensionChanging(global::System.Boolean value);
        partial void OnOverrideWhenExtensionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Control {
            get {
                return _Control;
            }
            set {
                OnControlChanging(value);
                ReportPropertyChanging("Control");
                _Control = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Control");
                OnControlChanged();
            }
        }
        private global::System.String _Control;
        partial void OnControlChanging(global::System.String value);
        partial void OnControlChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CopyWhenUpgrade {
            get {
                return _CopyWhenUpgrade;
            }
            set {
                OnCopyWhenUpgradeChanging(value);
                ReportPropertyChanging("CopyWhenUpgrade");
                _CopyWhenUpgrade = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CopyWhenUpgrade");
                OnCopyWhenUpgradeChanged();
            }
        }
        private global::System.Boolean _CopyWhenUpgrade;
        partial void OnCopyWhenUpgradeChanging(global::System.Boolean value);
        partial void OnCopyWhenUpgradeChanged();
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseCustomValue_Purchase", "Purchase")]
        public Purchase Purchase {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "Purchase").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "Purchase").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<Purchase> PurchaseReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "Purchase");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "Purchase", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="LicenseFormat")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class LicenseFormat : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new LicenseFormat object.
        /// </summary>
        /// <param name="formatID">Initial value of the FormatID property.</param>
        public static LicenseFormat CreateLicenseFormat(global::System.Int32 formatID) {
            LicenseFormat licenseFormat = new LicenseFormat();
            licenseFormat.FormatID = formatID;
            return licenseFormat;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> LicenseID {
            get {
                return _LicenseID;
            }
            set {
                OnLicenseIDChanging(value);
                ReportPropertyChanging("LicenseID");
                _LicenseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LicenseID");
                OnLicenseIDChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _LicenseID;
        partial void OnLicenseIDChanging(global::System.Nullable<int> value);
        partial void OnLicenseIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FormatID {
            get {
                return _FormatID;
            }
            set {
                if (_FormatID != value) {
                    OnFormatIDChanging(value);
                    ReportPropertyChanging("FormatID");
                    _FormatID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FormatID");
                    OnFormatIDChanged();
                }
            }
        }
        private global::System.Int32 _FormatID;
        partial void OnFormatIDChanging(int value);
        partial void OnFormatIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Attribute {
            get {
                return _Attribute;
            }
            set {
                OnAttributeChanging(value);
                ReportPropertyChanging("Attribute");
                _Attribute = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Attribute");
                OnAttributeChanged();
            }
        }
        private global::System.String _Attribute;
        partial void OnAttributeChanging(global::System.String value);
        partial void OnAttributeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Validator {
            get {
                return _Validator;
            }
            set {
                OnValidatorChanging(value);
                ReportPropertyChanging("Validator");
                _Validator = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Validator");
                OnValidatorChanged();
            }
        }
        private global::System.String _Validator;
        partial void OnValidatorChanging(global::System.String value);
        partial void OnValidatorChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Label {
            get {
                return _Label;
            }
            set {
                OnLabelChanging(value);
                ReportPropertyChanging("Label");
                _Label = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Label");
                OnLabelChanged();
            }
        }
        private global::System.String _Label;
        partial void OnLabelChanging(global::System.String value);
        partial void OnLabelChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Control {
            get {
                return _Control;
            }
            set {
                OnControlChanging(value);
                ReportPropertyChanging("Control");
                _Control = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Control");
                OnControlChanged();
            }
        }
        private global::System.String _Control;
        partial void OnControlChanging(global::System.String value);
        partial void OnControlChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> Readonly {
            get {
                return _Readonly;
            }
            set {
                OnReadonlyChanging(value);
                ReportPropertyChanging("Readonly");
                _Readonly = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Readonly");
                OnReadonlyChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _Readonly;
        partial void OnReadonlyChanging(global::System.Nullable<bool> value);
        partial void OnReadonlyChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DefaultValue {
            get {
                return _DefaultValue;
            }
            set {
                OnDefaultValueChanging(value);
                ReportPropertyChanging("DefaultValue");
                _DefaultValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DefaultValue");
                OnDefaultValueChanged();
            }
        }
        private global::System.String _DefaultValue;
        partial void OnDefaultValueChanging(global::System.String value);
        partial void OnDefaultValueChanged();
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseFormat_LicenseType", "LicenseType")]
        public LicenseType LicenseType {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseType").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<LicenseType> LicenseTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicenseType>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseType", value);
                }
            }
        }
        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="LicenseRule")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class LicenseRule : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new LicenseRule object.
        /// </summary>
        /// <param name="formatID">Initial value of the FormatID property.</param>
        /// <param name="purchaseID">Initial value of the PurchaseID property.</param>
        public static LicenseRule CreateLicenseRule(global::System.Int32 formatID, global::System.Int32 purchaseID) {
            LicenseRule licenseRule = new LicenseRule();
            licenseRule.FormatID = formatID;
            licenseRule.PurchaseID = purchaseID;
            return licenseRule;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FormatID {
            get {
                return _FormatID;
            }
            set {
                if (_FormatID != value) {
                    OnFormatIDChanging(value);
                    ReportPropertyChanging("FormatID");
                    _FormatID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FormatID");
                    OnFormatIDChanged();
                }
            }
        }
        private global::System.Int32 _FormatID;
        partial void OnFormatIDChanging(int value);
        partial void OnFormatIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PurchaseID {
            get {
                return _PurchaseID;
            }
            set {
                if (_PurchaseID != value) {
                    OnPurchaseIDChanging(value);
                    ReportPropertyChanging("PurchaseID");
                    _PurchaseID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PurchaseID");
                    OnPurchaseIDChanged();
                }
            }
        }
        private global::System.Int32 _PurchaseID;
        partial void OnPurchaseIDChanging(int value);
        partial void OnPurchaseIDChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String RuleValue {
            get {
                return _RuleValue;
            }
            set {
                OnRuleValueChanging(value);
                ReportPropertyChanging("RuleValue");
                _RuleValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RuleValue");
                OnRuleValueChanged();
            }
        }
        private global::System.String _RuleValue;
        partial void OnRuleValueChanging(global::System.String value);
        partial void OnRuleValueChanged();
        #endregion
        
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseRule_Purchase", "Purchase")]
        public Purchase Purchase {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseRule_Purchase", "Purchase").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseRule_Purchase", "Purchase").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReference<Purchase> PurchaseReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseRule_Purchase", "Purchase");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Purchase>("CylarelLicensingModel.FK_LicenseRule_Purchase", "Purchase", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
