/*
 * Maps one EMailConfig row to an Entity Framework entity. The row holds mail settings: sender,
 * subject and copy fields, SMTP server, port, credentials and SSL flag, a file path, and whether a
 * license file is included. EMailID is the entity key and the only required column; every other
 * scalar is nullable, so the factory sets just the ID and the rest start as null. Scalar setters
 * wrap each store in ReportPropertyChanging and ReportPropertyChanged for change tracking. The two
 * navigation collections, Attachments and VersionLetter, come from the RelationshipManager through
 * their foreign-key associations rather than from stored fields.
 */
namespace Cylarel.Licensing.DataService {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="EMailConfig")]
    public class EMailConfig : EntityObject {
        /// <summary>
        /// Create a new EMailConfig object.
        /// </summary>
        public static EMailConfig CreateEMailConfig(global::System.Int32 eMailID) {
            // Returns a detached entity with only the key set; nullable flags such as UseSSL stay
            // null rather than false, so callers decide what an unset flag means.
            EMailConfig eMailConfig = new EMailConfig();
            eMailConfig.EMailID = eMailID;
            return eMailConfig;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EMailID {
            get {
                return _EMailID;
            }
            set {
                // Only the key setter compares before notifying, so reassigning the same EMailID
                // skips the change notifications entirely.
                if (_EMailID != value) {
                    ReportPropertyChanging("EMailID");
                    _EMailID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EMailID");
                }
            }
        }
        /// <summary>
        /// The backing field defaults to 0, so an EMailConfig built with new rather than the
        /// factory has key 0 until it is set.
        /// </summary>
        private global::System.Int32 _EMailID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                // Non-key setters notify every time, even when the new value equals the old one,
                // and the true argument to SetValidValue lets null through.
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FromField {
            get {
                return _FromField;
            }
            set {
                ReportPropertyChanging("FromField");
                _FromField = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FromField");
            }
        }
        private global::System.String _FromField;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Subject {
            get {
                return _Subject;
            }
            set {
                ReportPropertyChanging("Subject");
                _Subject = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Subject");
            }
        }
        private global::System.String _Subject;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CC {
            get {
                return _CC;
            }
            set {
                // CC and BCC are single strings, not lists; whatever splits several addresses
                // apart is up to the code that reads them.
                ReportPropertyChanging("CC");
                _CC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CC");
            }
        }
        private global::System.String _CC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String BCC {
            get {
                return _BCC;
            }
            set {
                ReportPropertyChanging("BCC");
                _BCC = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("BCC");
            }
        }
        private global::System.String _BCC;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SmtpServer {
            get {
                return _SmtpServer;
            }
            set {
                // SmtpServer is free text: no host parsing happens here, and the port is kept
                // separately in SmtpPort.
                ReportPropertyChanging("SmtpServer");
                _SmtpServer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SmtpServer");
            }
        }
        private global::System.String _SmtpServer;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> SmtpPort {
            // A nullable Int16, so it holds values from -32768 to 32767, or null when no port is
            // stored.
            get {
                return _SmtpPort;
            }
            set {
                ReportPropertyChanging("SmtpPort");
                // The Nullable<short> overload of SetValidValue passes the value through, null
                // included.
                _SmtpPort = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SmtpPort");
            }
        }
        private Nullable<global::System.Int16> _SmtpPort;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> UseSmtpAuthentication {
            get {
                return _UseSmtpAuthentication;
            }
            set {
                // UseSmtpAuthentication is tri-state, with null distinct from false; a check such
                // as == true treats an unset value as off.
                ReportPropertyChanging("UseSmtpAuthentication");
                _UseSmtpAuthentication = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseSmtpAuthentication");
            }
        }
        private Nullable<global::System.Boolean> _UseSmtpAuthentication;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SmtpUser {
            get {
                return _SmtpUser;
            }
            set {
                // SmtpUser and SmtpPassword are independent nullable strings, and nothing here
                // ties them to UseSmtpAuthentication.
                ReportPropertyChanging("SmtpUser");
                _SmtpUser = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SmtpUser");
            }
        }
        private global::System.String _SmtpUser;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String SmtpPassword {
            get {
                return _SmtpPassword;
            }
            set {
                ReportPropertyChanging("SmtpPassword");
                _SmtpPassword = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SmtpPassword");
            }
        }
        private global::System.String _SmtpPassword;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String FilePath {
            get {
                return _FilePath;
            }
            set {
                // FilePath has no validation here; null and an empty string are both accepted and
                // stay distinct values.
                ReportPropertyChanging("FilePath");
                _FilePath = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("FilePath");
            }
        }
        private global::System.String _FilePath;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> IncludeLicenseFile {
            get {
                return _IncludeLicenseFile;
            }
            set {
                // IncludeLicenseFile is a nullable Boolean like UseSSL, so callers see three
                // states: true, false and unset.
                ReportPropertyChanging("IncludeLicenseFile");
                _IncludeLicenseFile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeLicenseFile");
            }
        }
        private Nullable<global::System.Boolean> _IncludeLicenseFile;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> UseSSL {
            get {
                return _UseSSL;
            }
            set {
                ReportPropertyChanging("UseSSL");
                _UseSSL = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UseSSL");
            }
        }
        private Nullable<global::System.Boolean> _UseSSL;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Attachments_EMailConfig", "Attachments")]
        public EntityCollection<Attachments> Attachments {
            // XmlIgnore and SoapIgnore keep the XML and SOAP serializers off this collection.
            // DataMember keeps it in data contract output, where IsReference=true on the class
            // lets shared entities and cycles be written once.
            get {
                // Returns the live EntityCollection for the FK_Attachments_EMailConfig
                // association. It holds only the related Attachments that are attached or loaded,
                // which is not necessarily every matching row in the store.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Attachments>("CylarelLicensingModel.FK_Attachments_EMailConfig", "Attachments");
            }
            set {
                // A null assignment is ignored, so setting null cannot clear the collection; a
                // non-null collection is bound through InitializeRelatedCollection, which lets a
                // deserialized collection be attached to this entity.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Attachments>("CylarelLicensingModel.FK_Attachments_EMailConfig", "Attachments", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_VersionLetter_EMailConfig", "VersionLetter")]
        public EntityCollection<VersionLetter> VersionLetter {
            get {
                // Follows the same pattern for VersionLetter rows through
                // FK_VersionLetter_EMailConfig. To change which letters belong to this
                // configuration, add or remove items on the returned collection rather than
                // assigning a new one.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VersionLetter>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "VersionLetter");
            }
            set {
                // As with Attachments, a null value is skipped and a non-null value goes to
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VersionLetter>("CylarelLicensingModel.FK_VersionLetter_EMailConfig", "VersionLetter", value);
                }
            }
        }
    }
}
