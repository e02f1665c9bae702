namespace Cylarel.Licensing.DataService {
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Activations")]
    public class Activations : EntityObject {
        /// <summary>
        /// Create a new Activations object.
        /// </summary>
        /// <param name="activationID">Initial value of the ActivationID property.</param>
        public static Activations CreateActivations(int activationID) {
            Activations activations = new Activations();
            activations.ActivationID = activationID;
            return activations;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int ActivationID {
            get {
                return _ActivationID;
            }
            set {
                if ((_ActivationID != value)) {
                    this.ReportPropertyChanging("ActivationID");
                    this._ActivationID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ActivationID");
                }
            }
        }
        private int _ActivationID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> PurchaseID {
            get {
                return _PurchaseID;
            }
            set {
                this.ReportPropertyChanging("PurchaseID");
                this._PurchaseID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PurchaseID");
            }
        }
        private Nullable<int> _PurchaseID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ActivationKey {
            get {
                return _ActivationKey;
            }
            set {
                this.ReportPropertyChanging("ActivationKey");
                this._ActivationKey = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ActivationKey");
            }
        }
        private string _ActivationKey;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ActivationDate {
            get {
                return _ActivationDate;
            }
            set {
                this.ReportPropertyChanging("ActivationDate");
                this._ActivationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivationDate");
            }
        }
        private Nullable<global::System.DateTime> _ActivationDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string IpAddress {
            get {
                return _IpAddress;
            }
            set {
                this.ReportPropertyChanging("IpAddress");
                this._IpAddress = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IpAddress");
            }
        }
        private string _IpAddress;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Activations_Purchase", "Purchase")]
        public Purchase Purchase {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_Activations_Purchase", "Purchase").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_Activations_Purchase", "Purchase").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Purchase> PurchaseReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Purchase>("CylarelLicensingModel.FK_Activations_Purchase", "Purchase");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Purchase>("CylarelLicensingModel.FK_Activations_Purchase", "Purchase", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Attachments")]
    public class Attachments : EntityObject {
        /// <summary>
        /// Create a new Attachments object.
        /// </summary>
        /// <param name="eMailID">Initial value of the EMailID property.</param>
        /// <param name="attachmentID">Initial value of the AttachmentID property.</param>
        public static Attachments CreateAttachments(int eMailID, int attachmentID) {
            Attachments attachments = new Attachments();
            attachments.EMailID = eMailID;
            attachments.AttachmentID = attachmentID;
            return attachments;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int EMailID {
            get {
                return _EMailID;
            }
            set {
                this.ReportPropertyChanging("EMailID");
                this._EMailID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EMailID");
            }
        }
        private int _EMailID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int AttachmentID {
            get {
                return _AttachmentID;
            }
            set {
                if ((_AttachmentID != value)) {
                    this.ReportPropertyChanging("AttachmentID");
                    this._AttachmentID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AttachmentID");
                }
            }
        }
        private int _AttachmentID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string FileURI {
            get {
                return _FileURI;
            }
            set {
                this.ReportPropertyChanging("FileURI");
                this._FileURI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("FileURI");
            }
        }
        private string _FileURI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Attachments_EMailConfig", "EMailConfig")]
        public EMailConfig EMailConfig {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_Attachments_EMailConfig", "EMailConfig").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_Attachments_EMailConfig", "EMailConfig").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<EMailConfig> EMailConfigReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_Attachments_EMailConfig", "EMailConfig");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EMailConfig>("CylarelLicensingModel.FK_Attachments_EMailConfig", "EMailConfig", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Country")]
    public class Country : EntityObject {
        /// <summary>
        /// Create a new Country object.
        /// </summary>
        /// <param name="countryID">Initial value of the CountryID property.</param>
        public static Country CreateCountry(int countryID) {
            Country country = new Country();
            country.CountryID = countryID;
            return country;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CountryID {
            get {
                return _CountryID;
            }
            set {
                if ((_CountryID != value)) {
                    this.ReportPropertyChanging("CountryID");
                    this._CountryID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CountryID");
                }
            }
        }
        private int _CountryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShortName {
            get {
                return _ShortName;
            }
            set {
                this.ReportPropertyChanging("ShortName");
                this._ShortName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShortName");
            }
        }
        private string _ShortName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ISOCode {
            get {
                return _ISOCode;
            }
            set {
                this.ReportPropertyChanging("ISOCode");
                this._ISOCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ISOCode");
            }
        }
        private string _ISOCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_CountryRegion_Country", "CountryRegion")]
        public EntityCollection<CountryRegion> CountryRegion {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CountryRegion>("CylarelLicensingModel.FK_CountryRegion_Country", "CountryRegion");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CountryRegion>("CylarelLicensingModel.FK_CountryRegion_Country", "CountryRegion", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Customer_Country", "Customer")]
        public EntityCollection<Customer> Customer {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("CylarelLicensingModel.FK_Customer_Country", "Customer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("CylarelLicensingModel.FK_Customer_Country", "Customer", value);
                }
            }
        }
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="CountryRegion")]
    public class CountryRegion : EntityObject {
        /// <summary>
        /// Create a new CountryRegion object.
        /// </summary>
        /// <param name="stateID">Initial value of the StateID property.</param>
        public static CountryRegion CreateCountryRegion(int stateID) {
            CountryRegion countryRegion = new CountryRegion();
            countryRegion.StateID = stateID;
            return countryRegion;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> CountryID {
            get {
                return _CountryID;
            }
            set {
                this.ReportPropertyChanging("CountryID");
                this._CountryID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CountryID");
            }
        }
        private Nullable<int> _CountryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int StateID {
            get {
                return _StateID;
            }
            set {
                if ((_StateID != value)) {
                    this.ReportPropertyChanging("StateID");
                    this._StateID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StateID");
                }
            }
        }
        private int _StateID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                this.ReportPropertyChanging("Name");
                this._Name = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ShortName {
            get {
                return _ShortName;
            }
            set {
                this.ReportPropertyChanging("ShortName");
                this._ShortName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ShortName");
            }
        }
        private string _ShortName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_CountryRegion_Country", "Country")]
        public Country Country {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("CylarelLicensingModel.FK_CountryRegion_Country", "Country").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("CylarelLicensingModel.FK_CountryRegion_Country", "Country").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Country> CountryReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Country>("CylarelLicensingModel.FK_CountryRegion_Country", "Country");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Country>("CylarelLicensingModel.FK_CountryRegion_Country", "Country", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Customer_CountryRegion", "Customer")]
        public EntityCollection<Customer> Customer {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Customer>("CylarelLicensingModel.FK_Customer_CountryRegion", "Customer");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Customer>("CylarelLicensingModel.FK_Customer_CountryRegion", "Customer", value);
                }
            }
        }
    }
}
