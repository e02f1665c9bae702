/*
 * Defines the Entity Framework entity for one product version row: its four version number parts,
 * its owning product, optional key strings, its unlock key settings, and links to license types,
 * version letters and the product. Each scalar property wraps a private field. Its setter brackets
 * the write with ReportPropertyChanging and ReportPropertyChanged, so the ObjectContext change
 * tracker can see the change. Navigation properties keep no fields of their own; they read and
 * write through the entity's RelationshipManager, using association and role names that must match
 * the CylarelLicensingModel. CreateVersion sets every property marked IsNullable=false in one
 * call, so a new entity does not start with a required column left unset.
 */
namespace Cylarel.Licensing.DataService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Entity mapped to the Version type of the CylarelLicensingModel schema. It carries a product
    /// version's number parts, its key material and its unlock key settings. DataContract with
    /// IsReference keeps object identity when serialized, so a Version that LicenseType or
    /// VersionLetter entities point back to is written once and referenced, not repeated without
    /// end.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    [EdmEntityType(NamespaceName="CylarelLicensingModel", Name="Version")]
    public class Version : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Version object.
        /// </summary>
        /// <param name="versionID">Initial value of the VersionID property.</param>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="major">Initial value of the Major property.</param>
        /// <param name="minor">Initial value of the Minor property.</param>
        /// <param name="build">Initial value of the Build property.</param>
        /// <param name="revision">Initial value of the Revision property.</param>
        /// <param name="cryptoProvider">Initial value of the CryptoProvider property.</param>
        /// <param name="protectedStorage">Initial value of the ProtectedStorage property.</param>
        /// <param name="unlockKeyMask">Initial value of the UnlockKeyMask property.</param>
        /// <param name="includeHash">Initial value of the IncludeHash property.</param>
        /// <param name="isMobile">Initial value of the IsMobile property.</param>
        public static Version CreateVersion(int versionID, int productID, int major, int minor, int build, int revision, int cryptoProvider, int protectedStorage, string unlockKeyMask, bool includeHash, bool isMobile, int fileVersion, bool isWinStore)
        {
            // The object initializer runs each public setter in the order listed, so each one
            // raises its change notifications while the entity is not yet attached to a context. A
            // null unlockKeyMask makes the UnlockKeyMask setter throw, because that setter
            // validates with isNullable false. Nullable columns such as Description and the RSA
            // strings are left null here and can be set afterwards.
            return new Version 
                   {
                        VersionID = versionID, 
                        ProductID = productID, 
                        Major = major, 
                        Minor = minor, 
                        Build = build, 
                        Revision = revision, 
                        CryptoProvider = cryptoProvider, 
                        ProtectedStorage = protectedStorage, 
                        UnlockKeyMask = unlockKeyMask, 
                        IncludeHash = includeHash, 
                        IsMobile = isMobile,
                        FileVersion = fileVersion,
                        IsWinStore = isWinStore
                   };
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// Entity key of the version: EntityKeyProperty=true makes the context identify a tracked
        /// Version by this value, so two tracked Version objects cannot share the same VersionID.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember]
        public int VersionID
        {
            get
            {
                return _VersionID;
            }
            set
            {
                // Only a real change is reported, so assigning the key its current value raises no
                // change events. Every other setter in this class reports even when the value is
                // unchanged, and on an attached entity that marks the column modified.
                if (_VersionID != value)
                {
                    // Changing is reported before the field is written, so the tracker can capture
                    // the original value before it is overwritten. Changed is reported after the
                    // write, so listeners see the new value.
                    ReportPropertyChanging("VersionID");
                    // For a non-nullable value type, SetValidValue returns its argument as given,
                    // so any int, including zero or a negative number, is stored without a range
                    // check.
                    _VersionID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("VersionID");
                }
            }
        }
        private int _VersionID;
    
        /// <summary>
        /// Scalar id of the owning product, held as its own column next to the Product navigation
        /// property further down; this class has no code that copies one into the other.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // There is no equality guard here, unlike VersionID, so writing the same product
                // id again still raises both notifications and counts as a modification.
                ReportPropertyChanging("ProductID");
                _ProductID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProductID");
            }
        }
        private int _ProductID;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int Major
        {
            get
            {
                return _Major;
            }
            set
            {
                ReportPropertyChanging("Major");
                _Major = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Major");
            }
        }
        private int _Major;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int Minor
        {
            get
            {
                return _Minor;
            }
            set
            {
                ReportPropertyChanging("Minor");
                _Minor = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Minor");
            }
        }
        private int _Minor;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int Build
        {
            get
            {
                return _Build;
            }
            set
            {
                ReportPropertyChanging("Build");
                _Build = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Build");
            }
        }
        private int _Build;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int Revision
        {
            get
            {
                return _Revision;
            }
            set
            {
                ReportPropertyChanging("Revision");
                _Revision = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Revision");
            }
        }
        private int _Revision;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // SetValidValue with isNullable true lets null through unchanged, so an unset
                // description stays null rather than becoming an empty string.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
            }
        }
        private string _Description;
    
        /// <summary>
        /// RSA_D through RSA_Q store the parts of an RSA key pair, one nullable string column each.
        /// The parts are named like the RSAParameters fields: D, DP, DQ, Exponent, InverseQ,
        /// Modulus, P and Q. The entity does no format check or conversion, so callers read back
        /// exactly the text they wrote.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_D
        {
            get
            {
                return _RSA_D;
            }
            set
            {
                ReportPropertyChanging("RSA_D");
                _RSA_D = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_D");
            }
        }
        private string _RSA_D;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_DP
        {
            get
            {
                return _RSA_DP;
            }
            set
            {
                ReportPropertyChanging("RSA_DP");
                _RSA_DP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_DP");
            }
        }
        private string _RSA_DP;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_DQ
        {
            get
            {
                return _RSA_DQ;
            }
            set
            {
                ReportPropertyChanging("RSA_DQ");
                _RSA_DQ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_DQ");
            }
        }
        private string _RSA_DQ;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_Exponent
        {
            get
            {
                return _RSA_Exponent;
            }
            set
            {
                ReportPropertyChanging("RSA_Exponent");
                _RSA_Exponent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_Exponent");
            }
        }
        private string _RSA_Exponent;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_InverseQ
        {
            get
            {
                return _RSA_InverseQ;
            }
            set
            {
                ReportPropertyChanging("RSA_InverseQ");
                _RSA_InverseQ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_InverseQ");
            }
        }
        private string _RSA_InverseQ;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_Modulus
        {
            get
            {
                return _RSA_Modulus;
            }
            set
            {
                ReportPropertyChanging("RSA_Modulus");
                _RSA_Modulus = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_Modulus");
            }
        }
        private string _RSA_Modulus;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_P
        {
            get
            {
                return _RSA_P;
            }
            set
            {
                ReportPropertyChanging("RSA_P");
                _RSA_P = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_P");
            }
        }
        private string _RSA_P;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RSA_Q
        {
            get
            {
                return _RSA_Q;
            }
            set
            {
                ReportPropertyChanging("RSA_Q");
                _RSA_Q = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RSA_Q");
            }
        }
        private string _RSA_Q;
    
        /// <summary>
        /// Nullable string for RC2 key material, stored and returned as given, with no length or
        /// format check in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string RC2_Key
        {
            get
            {
                return _RC2_Key;
            }
            set
            {
                ReportPropertyChanging("RC2_Key");
                _RC2_Key = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("RC2_Key");
            }
        }
        private string _RC2_Key;
    
        /// <summary>
        /// DefaultFileName and Signature are optional strings; null is accepted and kept as null,
        /// and no other property here reads them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string DefaultFileName
        {
            get
            {
                return _DefaultFileName;
            }
            set
            {
                ReportPropertyChanging("DefaultFileName");
                _DefaultFileName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("DefaultFileName");
            }
        }
        private string _DefaultFileName;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string Signature
        {
            get
            {
                return _Signature;
            }
            set
            {
                ReportPropertyChanging("Signature");
                _Signature = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Signature");
            }
        }
        private string _Signature;
    
        /// <summary>
        /// The XML_RSA_ columns repeat the same eight RSA parts as a second set of nullable
        /// strings. Nothing in this class derives one set from the other, so a caller that changes
        /// one set has to write the other too if both are meant to match.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_D
        {
            get
            {
                return _XML_RSA_D;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_D");
                _XML_RSA_D = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_D");
            }
        }
        private string _XML_RSA_D;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_DP
        {
            get
            {
                return _XML_RSA_DP;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_DP");
                _XML_RSA_DP = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_DP");
            }
        }
        private string _XML_RSA_DP;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_DQ
        {
            get
            {
                return _XML_RSA_DQ;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_DQ");
                _XML_RSA_DQ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_DQ");
            }
        }
        private string _XML_RSA_DQ;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_Exponent
        {
            get
            {
                return _XML_RSA_Exponent;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_Exponent");
                _XML_RSA_Exponent = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_Exponent");
            }
        }
        private string _XML_RSA_Exponent;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_InverseQ
        {
            get
            {
                return _XML_RSA_InverseQ;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_InverseQ");
                _XML_RSA_InverseQ = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_InverseQ");
            }
        }
        private string _XML_RSA_InverseQ;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_Modulus
        {
            get
            {
                return _XML_RSA_Modulus;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_Modulus");
                _XML_RSA_Modulus = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_Modulus");
            }
        }
        private string _XML_RSA_Modulus;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_P
        {
            get
            {
                return _XML_RSA_P;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_P");
                _XML_RSA_P = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_P");
            }
        }
        private string _XML_RSA_P;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string XML_RSA_Q
        {
            get
            {
                return _XML_RSA_Q;
            }
            set
            {
                ReportPropertyChanging("XML_RSA_Q");
                _XML_RSA_Q = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("XML_RSA_Q");
            }
        }
        private string _XML_RSA_Q;
    
        /// <summary>
        /// CryptoProvider and ProtectedStorage are required int settings whose values are not
        /// interpreted anywhere in this class; the factory demands both, and zero is a valid stored
        /// value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int CryptoProvider
        {
            get
            {
                return _CryptoProvider;
            }
            set
            {
                ReportPropertyChanging("CryptoProvider");
                _CryptoProvider = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CryptoProvider");
            }
        }
        private int _CryptoProvider;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int ProtectedStorage
        {
            get
            {
                return _ProtectedStorage;
            }
            set
            {
                ReportPropertyChanging("ProtectedStorage");
                _ProtectedStorage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ProtectedStorage");
            }
        }
        private int _ProtectedStorage;
    
        /// <summary>
        /// The name is kept as it appears in the model. Renaming it would break the mapping to the
        /// CylarelLicensingModel column.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string Solt
        {
            get
            {
                return _Solt;
            }
            set
            {
                ReportPropertyChanging("Solt");
                _Solt = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Solt");
            }
        }
        private string _Solt;
    
        /// <summary>
        /// The only string property in this entity that is marked non-nullable. SetValidValue with
        /// isNullable false throws a ConstraintException on null, so a null mask is refused at
        /// assignment, before any save, while an empty string is accepted.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public string UnlockKeyMask
        {
            get
            {
                return _UnlockKeyMask;
            }
            set
            {
                ReportPropertyChanging("UnlockKeyMask");
                _UnlockKeyMask = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UnlockKeyMask");
            }
        }
        private string _UnlockKeyMask;
    
        /// <summary>
        /// IncludeHash, IsMobile and IsWinStore are plain bools that default to false on a new
        /// object unless set, as CreateVersion does.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public bool IncludeHash
        {
            get
            {
                return _IncludeHash;
            }
            set
            {
                ReportPropertyChanging("IncludeHash");
                _IncludeHash = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeHash");
            }
        }
        private bool _IncludeHash;
    
        /// <summary>
        /// AssemblyQName, ILKPSettings and AssemblyPublicKey are optional strings held as given;
        /// this class neither parses nor validates them.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string AssemblyQName
        {
            get
            {
                return _AssemblyQName;
            }
            set
            {
                ReportPropertyChanging("AssemblyQName");
                _AssemblyQName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssemblyQName");
            }
        }
        private string _AssemblyQName;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public bool IsMobile
        {
            get
            {
                return _IsMobile;
            }
            set
            {
                ReportPropertyChanging("IsMobile");
                _IsMobile = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMobile");
            }
        }
        private bool _IsMobile;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string ILKPSettings
        {
            get
            {
                return _ILKPSettings;
            }
            set
            {
                ReportPropertyChanging("ILKPSettings");
                _ILKPSettings = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ILKPSettings");
            }
        }
        private string _ILKPSettings;
    
        /// <summary>
        /// Unlike the other flags, this Nullable&lt;bool&gt; has three states: true, false and
        /// null. SetValidValue passes null through, so code that reads it has to handle null
        /// separately from false.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public Nullable<bool> IncludeSubscriptionDate
        {
            get
            {
                return _IncludeSubscriptionDate;
            }
            set
            {
                ReportPropertyChanging("IncludeSubscriptionDate");
                _IncludeSubscriptionDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeSubscriptionDate");
            }
        }
        private Nullable<bool> _IncludeSubscriptionDate;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember]
        public string AssemblyPublicKey
        {
            get
            {
                return _AssemblyPublicKey;
            }
            set
            {
                ReportPropertyChanging("AssemblyPublicKey");
                _AssemblyPublicKey = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AssemblyPublicKey");
            }
        }
        private string _AssemblyPublicKey;
    
        /// <summary>
        /// Required int column set by CreateVersion; like the version parts, it is stored without a
        /// range check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public int FileVersion
        {
            get
            {
                return _FileVersion;
            }
            set
            {
                ReportPropertyChanging("FileVersion");
                _FileVersion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FileVersion");
            }
        }
        private int _FileVersion;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember]
        public bool IsWinStore
        {
            get
            {
                return _IsWinStore;
            }
            set
            {
                ReportPropertyChanging("IsWinStore");
                _IsWinStore = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsWinStore");
            }
        }
        private bool _IsWinStore;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// Collection end of FK_LicenseType_Version. XmlIgnore and SoapIgnore keep it out of XML
        /// and SOAP serialization, while DataMember keeps it in DataContract serialization. The
        /// getter asks the RelationshipManager for the collection, which creates it on first
        /// request, so it does not return null; it holds only the related rows that have been
        /// loaded or added.
        /// </summary>
        [XmlIgnore] 
        [SoapIgnore] 
        [DataMember] 
        [EdmRelationshipNavigationProperty("CylarelLicensingModel", "FK_LicenseType_Version", "LicenseType")]
        public EntityCollection<LicenseType> LicenseType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseType>("CylarelLicensingModel.FK_LicenseType_Version", "LicenseType");
            }
            set
            {
                // A null assignment is ignored and the current collection stays. A non-null one is
                // handed to InitializeRelatedCollection, which binds a collection built elsewhere,
                // such as by deserialization, to this entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseType>("CylarelLicensingModel.FK_LicenseType_Version", "LicenseType", value);
                }
            }
        }
    
        /// <summary>
        /// Reference end of FK_Version_Product. The getter returns the EntityReference's Value,
        /// which is null when the product is neither loaded nor attached. The setter has no null
        /// check, so assigning null clears the link and assigning a Product re-points it.
        /// </summary>
        [XmlIgnore] 
        [SoapIgnore] 
        [DataMember] 
        [EdmRelationshipNavigationProperty("CylarelLicensingModel", "FK_Version_Product", "Product")]
        public Product Product
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("CylarelLicensingModel.FK_Version_Product", "Product").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("CylarelLicensingModel.FK_Version_Product", "Product").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, so callers can use Load, IsLoaded or EntityKey
        /// before reading Product. Browsable(false) hides it from property grids and designers.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<Product> ProductReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Product>("CylarelLicensingModel.FK_Version_Product", "Product");
            }
            set
            {
                // As with the collection, a null reference is ignored and a non-null one is bound
                // with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Product>("CylarelLicensingModel.FK_Version_Product", "Product", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_VersionLetter_Version, the same association that
        /// VersionLetter.Version uses from the other side. Adding a letter here and setting that
        /// letter's Version to this object describe one link, and the RelationshipManager keeps
        /// both ends in step.
        /// </summary>
        [XmlIgnore] 
        [SoapIgnore] 
        [DataMember] 
        [EdmRelationshipNavigationProperty("CylarelLicensingModel", "FK_VersionLetter_Version", "VersionLetter")]
        public EntityCollection<VersionLetter> VersionLetter
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<VersionLetter>("CylarelLicensingModel.FK_VersionLetter_Version", "VersionLetter");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<VersionLetter>("CylarelLicensingModel.FK_VersionLetter_Version", "VersionLetter", value);
                }
            }
        }

        #endregion
    }
}
