/*
 * Maps one CustomValues row of the CylarelLicensingModel entity model to an Entity Framework
 * EntityObject, so an object context can track it and WCF data contracts can carry it. The pair
 * LicenseID and Name forms the entity key. The other columns are two nullable strings, CustomValue
 * and Control, and three required Boolean flags. Each scalar setter wraps its store in
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees the edit. The
 * LicenseType navigation keeps no field of its own: it reads and writes through the entity's
 * RelationshipManager.
 */
namespace Cylarel.Licensing.DataService {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="CustomValues")]
    public class CustomValues : EntityObject {
        /// <summary>
        /// Create a new CustomValues object.
        /// </summary>
        public static CustomValues CreateCustomValues(global::System.Int32 licenseID, global::System.String name, global::System.Boolean clearWhenExtension, global::System.Boolean overrideWhenExtension, global::System.Boolean copyWhenUpgrade) {
            // Only the non-nullable columns are parameters, so CustomValue and Control stay null,
            // and the returned object is not attached to any context.
            CustomValues customValues = new CustomValues();
            customValues.LicenseID = licenseID;
            // Assignments here go through the property setters, so the Name setter's null check
            // applies: a null name throws at this line instead of yielding an object with a null
            // key part.
            customValues.Name = name;
            customValues.ClearWhenExtension = clearWhenExtension;
            customValues.OverrideWhenExtension = overrideWhenExtension;
            customValues.CopyWhenUpgrade = copyWhenUpgrade;
            return customValues;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 LicenseID {
            get {
                return _LicenseID;
            }
            set {
                // This key setter notifies only when the value differs, so reassigning the same
                // LicenseID never reaches the change tracker.
                if (_LicenseID != value) {
                    ReportPropertyChanging("LicenseID");
                    _LicenseID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LicenseID");
                }
            }
        }
        private global::System.Int32 _LicenseID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                // Name is the other half of the composite key and has the same guard; string !=
                // compares text, so an equal string from another instance counts as unchanged.
                if (_Name != value) {
                    ReportPropertyChanging("Name");
                    // The false argument rejects null, and the exception comes after
                    // ReportPropertyChanging has already run.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                }
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CustomValue {
            get {
                return _CustomValue;
            }
            set {
                // Non-key setters have no equality check, so assigning the value already held
                // still raises both notifications.
                ReportPropertyChanging("CustomValue");
                // The true argument accepts null, matching IsNullable=true on the attribute.
                _CustomValue = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomValue");
            }
        }
        private global::System.String _CustomValue;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ClearWhenExtension {
            // The three flags are non-nullable Booleans, so an object made with new rather than
            // the factory reports false for each until it is set.
            get {
                return _ClearWhenExtension;
            }
            set {
                ReportPropertyChanging("ClearWhenExtension");
                _ClearWhenExtension = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ClearWhenExtension");
            }
        }
        private global::System.Boolean _ClearWhenExtension;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OverrideWhenExtension {
            get {
                return _OverrideWhenExtension;
            }
            set {
                ReportPropertyChanging("OverrideWhenExtension");
                _OverrideWhenExtension = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverrideWhenExtension");
            }
        }
        private global::System.Boolean _OverrideWhenExtension;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Control {
            get {
                return _Control;
            }
            set {
                ReportPropertyChanging("Control");
                _Control = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Control");
            }
        }
        private global::System.String _Control;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CopyWhenUpgrade {
            get {
                return _CopyWhenUpgrade;
            }
            set {
                ReportPropertyChanging("CopyWhenUpgrade");
                _CopyWhenUpgrade = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CopyWhenUpgrade");
            }
        }
        private global::System.Boolean _CopyWhenUpgrade;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_CustomValues_LicenseType", "LicenseType")]
        public LicenseType LicenseType {
            // XmlIgnore and SoapIgnore keep the XML and SOAP serializers off this navigation.
            // DataMember still includes it in data contract output, where IsReference=true on the
            // class lets shared or cyclic references be written once.
            get {
                // Goes through the EntityReference for the FK_CustomValues_LicenseType
                // association; Value is null while no related LicenseType is present in it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_CustomValues_LicenseType", "LicenseType").Value;
            }
            // Assigning Value sets or replaces the related LicenseType, and assigning null removes
            // the relationship from this side.
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_CustomValues_LicenseType", "LicenseType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<LicenseType> LicenseTypeReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_CustomValues_LicenseType", "LicenseType");
            }
            set {
                // A null assignment is ignored, so this setter cannot clear the relationship; a
                // non-null reference object is bound through InitializeRelatedReference, which
                // lets a deserialized reference be attached to this entity.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicenseType>("CylarelLicensingModel.FK_CustomValues_LicenseType", "LicenseType", value);
                }
            }
        }
    }
}
