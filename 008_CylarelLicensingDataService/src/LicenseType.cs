/*
 * Represents one license-type row of the CylarelLicensingModel as an Entity Framework
 * EntityObject. It is keyed by LicenseID and has a required VersionID plus an optional name,
 * description and activation-blocked flag. Each scalar lives in a private backing field. Every
 * setter runs the same sequence: partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged, partial Changed hook, so the object context's change tracking sees the
 * write. Navigation properties keep no fields; they fetch collections and references from the
 * entity's RelationshipManager by relationship name and target role.
 * DataContract(IsReference=true) lets data-contract serialization handle back-links such as
 * Purchase.LicenseType pointing here.
 */
namespace Cylarel.Licensing.DataService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="LicenseType")]
    public partial class LicenseType : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new LicenseType object.
        /// </summary>
        /// <param name="licenseID">Initial value of the LicenseID property.</param>
        /// <param name="versionID">Initial value of the VersionID property.</param>
        public static LicenseType CreateLicenseType(int licenseID, int versionID)
        {
            // Builds a detached instance with only the two non-nullable scalars set; the optional
            // ones stay null and no related entities are attached. CreateLicenseType(0, 3) leaves
            // LicenseID at its default 0 without any notification, because the key setter's
            // equality guard skips it, while VersionID goes through the full sequence.
            LicenseType licenseType = new LicenseType();
            licenseType.LicenseID = licenseID;
            licenseType.VersionID = versionID;
            return licenseType;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// A unique identifier for the license
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int LicenseID
        {
            get
            {
                return _LicenseID;
            }
            set
            {
                // Only the key setter compares first. Assigning an equal key, such as 7 to an
                // entity already keyed 7, returns without hooks or change notifications. The
                // non-key setters below report every assignment, even of an unchanged value.
                if (_LicenseID != value)
                {
                    // The Changing hook runs while the field still holds the old value, so a
                    // partial implementation can inspect the incoming one. If no other part of
                    // this partial class implements the hook, the compiler removes the call.
                    OnLicenseIDChanging(value);
                    ReportPropertyChanging("LicenseID");
                    // For an int, SetValidValue returns the value as given. The write sits between
                    // the two Report calls so tracking brackets the before and after states.
                    _LicenseID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LicenseID");
                    OnLicenseIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for LicenseID, written through the property so that changes pass through
        /// the notification sequence.
        /// </summary>
        private int _LicenseID;
        partial void OnLicenseIDChanging(int value);
        partial void OnLicenseIDChanged();

    
        /// <summary>
        /// Identifies the version the license is valid for
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public int VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                OnVersionIDChanging(value);
                ReportPropertyChanging("VersionID");
                _VersionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VersionID");
                OnVersionIDChanged();
            }
        }
        private int _VersionID;
        partial void OnVersionIDChanging(int value);
        partial void OnVersionIDChanged();

    
        /// <summary>
        /// An optional name for the license type
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing true for isNullable lets null through unchanged; Product.Name passes
                // false instead and throws on null.
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

    
        /// <summary>
        /// An optional description for the license type
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> ActivationBlocked
        {
            get
            {
                return _ActivationBlocked;
            }
            set
            {
                // A three-state flag: null, true and false are distinct stored values, so a caller
                // testing it has to decide how null counts, for example with GetValueOrDefault().
                OnActivationBlockedChanging(value);
                ReportPropertyChanging("ActivationBlocked");
                _ActivationBlocked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActivationBlocked");
                OnActivationBlockedChanged();
            }
        }
        private Nullable<bool> _ActivationBlocked;
        partial void OnActivationBlockedChanging(Nullable<bool> value);
        partial void OnActivationBlockedChanged();

    
        #endregion

        #region Navigation Properties

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_CustomValues_LicenseType", "CustomValues")]
        [DataMember()]
        public EntityCollection<CustomValues> CustomValues
        {
            get
            {
                // Each call asks the RelationshipManager for the CustomValues end of
                // FK_CustomValues_LicenseType. The manager owns the collection, so adding to or
                // removing from it changes the relationship rather than a field of this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CustomValues>("CylarelLicensingModel.FK_CustomValues_LicenseType", "CustomValues");
            }
            set
            {
                // A null assignment is ignored and the existing collection is kept. A non-null
                // collection is handed to InitializeRelatedCollection; this setter is also
                // reachable by data-contract deserialization because the property is a DataMember.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CustomValues>("CylarelLicensingModel.FK_CustomValues_LicenseType", "CustomValues", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseFormat_LicenseType", "LicenseFormat")]
        [DataMember()]
        public EntityCollection<LicenseFormat> LicenseFormat
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseFormat>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseFormat");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseFormat>("CylarelLicensingModel.FK_LicenseFormat_LicenseType", "LicenseFormat", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseType_Version", "Version")]
        [DataMember()]
        public Version Version
        {
            get
            {
                // A single-valued end: the getter unwraps the EntityReference's Value, which is
                // null when no Version is attached or loaded. A type named Version declared in
                // this namespace takes precedence over System.Version from the using directive.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_LicenseType_Version", "Version").Value;
            }
            // Unlike the collection setters there is no null check, so assigning null clears the
            // link to the related Version.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_LicenseType_Version", "Version").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Version> VersionReference
        {
            get
            {
                // Returns the EntityReference itself, for example so a caller can call Load() or
                // read its EntityKey; Browsable(false) keeps it out of designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_LicenseType_Version", "Version");
            }
            set
            {
                // Same null-ignoring rule as the collection setters; a non-null reference goes to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Version>("CylarelLicensingModel.FK_LicenseType_Version", "Version", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Purchase_LicenseType", "Purchase")]
        [DataMember()]
        public EntityCollection<Purchase> Purchase
        {
            get
            {
                // Purchase.LicenseType reads the opposite end of the same FK_Purchase_LicenseType
                // relationship name used here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Purchase>("CylarelLicensingModel.FK_Purchase_LicenseType", "Purchase");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Purchase>("CylarelLicensingModel.FK_Purchase_LicenseType", "Purchase", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_IssuedKeys_LicenseType", "IssuedKeys")]
        [DataMember()]
        public EntityCollection<IssuedKeys> IssuedKeys
        {
            get
            {
                // XmlIgnore and SoapIgnore keep the navigation properties out of XML and SOAP
                // serialization, while DataMember still includes them in data-contract
                // serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<IssuedKeys>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "IssuedKeys");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<IssuedKeys>("CylarelLicensingModel.FK_IssuedKeys_LicenseType", "IssuedKeys", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
