/*
 * Defines the Entity Framework entity for a letter tied to a product version, keyed by LetterID,
 * with nullable ids for a version, an email configuration and a LetterEvent value. Its scalar
 * setters follow the same change-tracking pattern as Version: report changing, write through
 * SetValidValue, then report changed. The Version and EMailConfig navigation properties read and
 * write through the RelationshipManager. Version is the reference side of the
 * FK_VersionLetter_Version association, whose collection side is Version.VersionLetter.
 */
namespace Cylarel.Licensing.DataService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// IsReference lets a letter and the Version that lists it in its VersionLetter collection
    /// serialize as references to each other instead of being written again on each pass.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [EdmEntityType(NamespaceName="CylarelLicensingModel", Name="VersionLetter")]
    public class VersionLetter : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new VersionLetter object.
        /// </summary>
        /// <param name="letterID">Initial value of the LetterID property.</param>
        public static VersionLetter CreateVersionLetter(int letterID)
        {
            // Only the key is required; VersionID, EMailID and LetterEvent start as null, so a
            // letter made here is tied to no version or email configuration until one is set.
            return new VersionLetter { LetterID = letterID };
        }

        #endregion

        #region Primitive Properties
    
        [DataMember]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int LetterID
        {
            get
            {
                return _LetterID;
            }
            set
            {
                // Same guard as Version.VersionID: reassigning the current key raises no change
                // events, while the other setters here always report.
                if (_LetterID != value)
                {
                    ReportPropertyChanging("LetterID");
                    _LetterID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("LetterID");
                }
            }
        }
        private int _LetterID;
    
        /// <summary>
        /// Nullable id of the owning version, kept as a separate column next to the Version
        /// navigation property; null means no version id is stored.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                ReportPropertyChanging("VersionID");
                _VersionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VersionID");
            }
        }
        private Nullable<int> _VersionID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> EMailID
        {
            get
            {
                return _EMailID;
            }
            set
            {
                ReportPropertyChanging("EMailID");
                _EMailID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EMailID");
            }
        }
        private Nullable<int> _EMailID;
    
        /// <summary>
        /// Nullable int whose values are not interpreted in this class; null passes through
        /// SetValidValue unchanged.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<int> LetterEvent
        {
            get
            {
                return _LetterEvent;
            }
            set
            {
                ReportPropertyChanging("LetterEvent");
                _LetterEvent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LetterEvent");
            }
        }
        private Nullable<int> _LetterEvent;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Reference end of FK_VersionLetter_EMailConfig. Value is null when no configuration is
        /// loaded or attached, and assigning null clears the link.
        /// </summary>
        [XmlIgnore] 
        [SoapIgnore] 
        [DataMember] 
        [EdmRelationshipNavigationProperty("CylarelLicensingModel", "FK_VersionLetter_EMailConfig", "EMailConfig")]
        public EMailConfig EMailConfig
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "EMailConfig").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "EMailConfig").Value = value;
            }
        }

        /// <summary>
        /// EntityReference form for Load, IsLoaded or EntityKey access; a null assignment is
        /// ignored, and a non-null one is bound with InitializeRelatedReference.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<EMailConfig> EMailConfigReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<EMailConfig>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "EMailConfig");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<EMailConfig>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "EMailConfig", value);
                }
            }
        }
    
        /// <summary>
        /// Reference side of FK_VersionLetter_Version. Assigning a Version places this letter in
        /// that Version's VersionLetter collection through the RelationshipManager, and assigning
        /// null removes the link.
        /// </summary>
        [XmlIgnore] 
        [SoapIgnore] 
        [DataMember] 
        [EdmRelationshipNavigationProperty("CylarelLicensingModel", "FK_VersionLetter_Version", "Version")]
        public Version Version
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_VersionLetter_Version", "Version").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_VersionLetter_Version", "Version").Value = value;
            }
        }

        /// <summary>
        /// Same pattern as EMailConfigReference, for the version link: null is ignored, and a
        /// non-null reference is bound to this entity.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Version> VersionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Version>("CylarelLicensingModel.FK_VersionLetter_Version", "Version");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Version>("CylarelLicensingModel.FK_VersionLetter_Version", "Version", value);
                }
            }
        }

        #endregion
    }
}
