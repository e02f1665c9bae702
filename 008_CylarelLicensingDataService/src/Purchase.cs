/*
 * Maps a purchase row of the CylarelLicensingModel to an Entity Framework EntityObject. Only
 * PurchaseID is required; every other scalar is nullable: customer and license identifiers, date,
 * income, comments, allowed activations, user name, subscription end date and suspension flag.
 * Each setter wraps the field write in partial Changing/Changed hooks and
 * ReportPropertyChanging/ReportPropertyChanged so the object context tracks edits. Navigation
 * properties reach Activations, LicenseCustomValue and LicenseRule collections and single
 * Customer, LicenseType and UserName references through the RelationshipManager. Each reference
 * comes as a pair: one property returns the related entity and one the EntityReference wrapping
 * it.
 */
namespace Cylarel.Licensing.DataService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;


    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Purchase")]
    public partial class Purchase : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Purchase object.
        /// </summary>
        /// <param name="purchaseID">Initial value of the PurchaseID property.</param>
        public static Purchase CreatePurchase(int purchaseID)
        {
            // Only the key is set. Every other property starts as null, including CustomerID and
            // LicenseID, and no related entities are attached. Because _PurchaseID defaults to 0,
            // CreatePurchase(0) raises no change notification at all.
            Purchase purchase = new Purchase();
            purchase.PurchaseID = purchaseID;
            return purchase;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// A unique identifier for the purchase
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int PurchaseID
        {
            get
            {
                return _PurchaseID;
            }
            set
            {
                // Equal-key assignments are skipped entirely. The nullable non-key setters below
                // have no such check and report every assignment.
                if (_PurchaseID != value)
                {
                    OnPurchaseIDChanging(value);
                    ReportPropertyChanging("PurchaseID");
                    _PurchaseID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PurchaseID");
                    OnPurchaseIDChanged();
                }
            }
        }
        private int _PurchaseID;
        partial void OnPurchaseIDChanging(int value);
        partial void OnPurchaseIDChanged();

    
        /// <summary>
        /// Identifies the customer this purchase is associated with
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> CustomerID
        {
            get
            {
                return _CustomerID;
            }
            set
            {
                // For Nullable<int>, SetValidValue passes null through, so CustomerID can be
                // cleared. This setter does not touch the Customer navigation property, which goes
                // through the FK_Purchase_Customer reference.
                OnCustomerIDChanging(value);
                ReportPropertyChanging("CustomerID");
                _CustomerID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CustomerID");
                OnCustomerIDChanged();
            }
        }
        private Nullable<int> _CustomerID;
        partial void OnCustomerIDChanging(Nullable<int> value);
        partial void OnCustomerIDChanged();

    
        /// <summary>
        /// Identifies the type of license purchased
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> LicenseID
        {
            get
            {
                return _LicenseID;
            }
            set
            {
                // LicenseID is a plain nullable scalar here; no code in this class copies it to or
                // from the LicenseType navigation property further down.
                OnLicenseIDChanging(value);
                ReportPropertyChanging("LicenseID");
                _LicenseID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LicenseID");
                OnLicenseIDChanged();
            }
        }
        private Nullable<int> _LicenseID;
        partial void OnLicenseIDChanging(Nullable<int> value);
        partial void OnLicenseIDChanged();

    
        /// <summary>
        /// The date the purchase was recorded
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> PurchaseDate
        {
            get
            {
                return _PurchaseDate;
            }
            set
            {
                OnPurchaseDateChanging(value);
                ReportPropertyChanging("PurchaseDate");
                // The DateTime is stored as supplied; this class applies no time-zone or Kind
                // conversion before the write.
                _PurchaseDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PurchaseDate");
                OnPurchaseDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _PurchaseDate;
        partial void OnPurchaseDateChanging(Nullable<global::System.DateTime> value);
        partial void OnPurchaseDateChanged();

    
        /// <summary>
        /// The purchase revenue (so we know how successful our license was).  This would be the revenue from the internet-store sale
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<decimal> Income
        {
            get
            {
                return _Income;
            }
            set
            {
                OnIncomeChanging(value);
                ReportPropertyChanging("Income");
                // Null and 0 are different states for Income, so a purchase with no recorded
                // revenue (null) differs from one recorded as 0m, and totals must decide how to
                // treat null.
                _Income = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Income");
                OnIncomeChanged();
            }
        }
        private Nullable<decimal> _Income;
        partial void OnIncomeChanging(Nullable<decimal> value);
        partial void OnIncomeChanged();

    
        /// <summary>
        /// Optional Comments about the purchase.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Comments
        {
            get
            {
                return _Comments;
            }
            set
            {
                OnCommentsChanging(value);
                ReportPropertyChanging("Comments");
                // Passing true for isNullable keeps a null comment as null.
                _Comments = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comments");
                OnCommentsChanged();
            }
        }
        private string _Comments;
        partial void OnCommentsChanging(string value);
        partial void OnCommentsChanged();

    
        /// <summary>
        /// Number of times a given key-file per one username can be activated
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<int> ActivationsAllowed
        {
            get
            {
                return _ActivationsAllowed;
            }
            set
            {
                OnActivationsAllowedChanging(value);
                ReportPropertyChanging("ActivationsAllowed");
                // This setter applies no range check: null, 0 and negative counts are stored as
                // given. Within this class, a partial OnActivationsAllowedChanging implementation
                // is the point where a value could be inspected before it is stored.
                _ActivationsAllowed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ActivationsAllowed");
                OnActivationsAllowedChanged();
            }
        }
        private Nullable<int> _ActivationsAllowed;
        partial void OnActivationsAllowedChanging(Nullable<int> value);
        partial void OnActivationsAllowedChanged();

    
        /// <summary>
        /// Foreign key to UserNames table
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string UserName
        {
            get
            {
                return _UserName;
            }
            set
            {
                OnUserNameChanging(value);
                ReportPropertyChanging("UserName");
                // This scalar holds the name string. The related UserName entity is exposed as
                // UserName1 because a class cannot have two members with the same name, and no
                // code in this class keeps the two in step.
                _UserName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("UserName");
                OnUserNameChanged();
            }
        }
        private string _UserName;
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<global::System.DateTime> SubscriptionEndDate
        {
            get
            {
                return _SubscriptionEndDate;
            }
            set
            {
                OnSubscriptionEndDateChanging(value);
                ReportPropertyChanging("SubscriptionEndDate");
                // SubscriptionEndDate and IsSuspended are independent nullable values. Nothing in
                // this class derives one from the other or compares the end date with the current
                // time.
                _SubscriptionEndDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SubscriptionEndDate");
                OnSubscriptionEndDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _SubscriptionEndDate;
        partial void OnSubscriptionEndDateChanging(Nullable<global::System.DateTime> value);
        partial void OnSubscriptionEndDateChanged();

    
        /// <summary>
        /// If a subscription, indicates the suspended status
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<bool> IsSuspended
        {
            get
            {
                return _IsSuspended;
            }
            set
            {
                OnIsSuspendedChanging(value);
                ReportPropertyChanging("IsSuspended");
                _IsSuspended = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsSuspended");
                OnIsSuspendedChanged();
            }
        }
        private Nullable<bool> _IsSuspended;
        partial void OnIsSuspendedChanging(Nullable<bool> value);
        partial void OnIsSuspendedChanged();

    
        #endregion

        #region Navigation Properties

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Activations_Purchase", "Activations")]
        [DataMember()]
        public EntityCollection<Activations> Activations
        {
            get
            {
                // The RelationshipManager owns this FK_Activations_Purchase collection, so adding
                // an Activations entity to it records the link to this purchase.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Activations>("CylarelLicensingModel.FK_Activations_Purchase", "Activations");
            }
            set
            {
                // A null assignment is ignored, leaving the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Activations>("CylarelLicensingModel.FK_Activations_Purchase", "Activations", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Purchase_Customer", "Customer")]
        [DataMember()]
        public Customer Customer
        {
            get
            {
                // Unwraps the Customer reference's Value, which is null when no customer is linked
                // or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_Purchase_Customer", "Customer").Value;
            }
            // No null check: assigning null removes the link to the customer.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_Purchase_Customer", "Customer").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<Customer> CustomerReference
        {
            get
            {
                // Returns the EntityReference itself so a caller can, for example, call Load() or
                // read its EntityKey; Browsable(false) hides it from designer property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Customer>("CylarelLicensingModel.FK_Purchase_Customer", "Customer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Customer>("CylarelLicensingModel.FK_Purchase_Customer", "Customer", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseCustomValue_Purchase", "LicenseCustomValue")]
        [DataMember()]
        public EntityCollection<LicenseCustomValue> LicenseCustomValue
        {
            get
            {
                // LicenseCustomValue and LicenseRule follow the same collection pattern, each
                // through its own relationship ending in _Purchase.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseCustomValue>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "LicenseCustomValue");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseCustomValue>("CylarelLicensingModel.FK_LicenseCustomValue_Purchase", "LicenseCustomValue", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [SoapIgnore()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_LicenseRule_Purchase", "LicenseRule")]
        [DataMember()]
        public EntityCollection<LicenseRule> LicenseRule
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<LicenseRule>("CylarelLicensingModel.FK_LicenseRule_Purchase", "LicenseRule");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<LicenseRule>("CylarelLicensingModel.FK_LicenseRule_Purchase", "LicenseRule", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Purchase_LicenseType", "LicenseType")]
        [DataMember()]
        public LicenseType LicenseType
        {
            get
            {
                // Reads this purchase's end of FK_Purchase_LicenseType; LicenseType.Purchase reads
                // the other end of the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_Purchase_LicenseType", "LicenseType").Value;
            }
            // A LicenseType or null goes straight into the reference's Value, so null unlinks the
            // license type.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_Purchase_LicenseType", "LicenseType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<LicenseType> LicenseTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<LicenseType>("CylarelLicensingModel.FK_Purchase_LicenseType", "LicenseType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<LicenseType>("CylarelLicensingModel.FK_Purchase_LicenseType", "LicenseType", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Purchase_UserName", "UserName")]
        [DataMember()]
        public UserName UserName1
        {
            get
            {
                // In these type positions, UserName names the entity type, because C# ignores the
                // class's string property of that name in a type context. The value comes from the
                // FK_Purchase_UserName reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserName>("CylarelLicensingModel.FK_Purchase_UserName", "UserName").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserName>("CylarelLicensingModel.FK_Purchase_UserName", "UserName").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<UserName> UserName1Reference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserName>("CylarelLicensingModel.FK_Purchase_UserName", "UserName");
            }
            set
            {
                // Only a non-null EntityReference is passed to InitializeRelatedReference; null
                // leaves the current reference untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserName>("CylarelLicensingModel.FK_Purchase_UserName", "UserName", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
