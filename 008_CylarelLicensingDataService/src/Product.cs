/*
 * Maps a product row of the CylarelLicensingModel to an Entity Framework EntityObject with an
 * integer key, a required name, and an optional description and company. Scalar setters wrap each
 * field write in partial Changing/Changed hooks and ReportPropertyChanging/ReportPropertyChanged.
 * The one navigation property returns the product's Version entities from the RelationshipManager
 * through FK_Version_Product.
 */
namespace Cylarel.Licensing.DataService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;


    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Product")]
    public partial class Product : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Product object.
        /// </summary>
        /// <param name="productID">Initial value of the ProductID property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static Product CreateProduct(int productID, string name)
        {
            // Both values are required. A null name makes the Name setter throw, so
            // CreateProduct(1, null) fails before any object is returned.
            Product product = new Product();
            product.ProductID = productID;
            product.Name = name;
            return product;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// A unique identifier
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public int ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                // The key setter skips the whole sequence when the value is unchanged. A new
                // Product has ProductID 0, so CreateProduct(0, "x") raises no key notification.
                if (_ProductID != value)
                {
                    OnProductIDChanging(value);
                    ReportPropertyChanging("ProductID");
                    _ProductID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ProductID");
                    OnProductIDChanged();
                }
            }
        }
        private int _ProductID;
        partial void OnProductIDChanging(int value);
        partial void OnProductIDChanged();

    
        /// <summary>
        /// A descriptive name for the product - e.g. “Cozy Reader”
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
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
                // Passing false makes Entity Framework throw a ConstraintException on null, which
                // matches IsNullable = false on the attribute above.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

    
        /// <summary>
        /// An optional description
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
                // Description and Company pass true, so null is stored unchanged.
                _Description = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

    
        /// <summary>
        /// An optional name for the company distributing the product.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public string Company
        {
            get
            {
                return _Company;
            }
            set
            {
                OnCompanyChanging(value);
                ReportPropertyChanging("Company");
                // No equality check, so assigning the current Company value still raises both
                // notifications and both hooks.
                _Company = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Company");
                OnCompanyChanged();
            }
        }
        private string _Company;
        partial void OnCompanyChanging(string value);
        partial void OnCompanyChanged();

    
        #endregion

        #region Navigation Properties

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Version_Product", "Version")]
        [DataMember()]
        public EntityCollection<Version> Version
        {
            get
            {
                // The collection comes from the RelationshipManager under FK_Version_Product, so
                // adding a Version here records a relationship rather than filling a list stored
                // in this class.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Version>("CylarelLicensingModel.FK_Version_Product", "Version");
            }
            set
            {
                // Null assignments are dropped; otherwise InitializeRelatedCollection attaches the
                // supplied collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Version>("CylarelLicensingModel.FK_Version_Product", "Version", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
