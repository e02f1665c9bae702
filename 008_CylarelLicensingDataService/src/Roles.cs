/*
 * Maps a role row of the CylarelLicensingModel to an Entity Framework EntityObject whose key is
 * the pair Name and ApplicationName, so each pair identifies one role. Both key setters skip
 * unchanged values and reject null through SetValidValue. The UserName collection reaches user
 * entities through the UsersInRoles relationship.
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
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="Roles")]
    public partial class Roles : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Roles object.
        /// </summary>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="applicationName">Initial value of the ApplicationName property.</param>
        public static Roles CreateRoles(string name, string applicationName)
        {
            // Sets both halves of the composite key. A new Roles starts with both fields null, so
            // non-null arguments such as CreateRoles("Admin", "App") pass the equality guard, and
            // a null argument also skips the setter and stays null.
            Roles roles = new Roles();
            roles.Name = name;
            roles.ApplicationName = applicationName;
            return roles;
        }

        #endregion

        #region Primitive Properties

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String inequality compares contents, not references, so assigning another equal
                // "Admin" string does nothing. On a new instance, assigning null also skips the
                // setter without throwing, because the field is already null.
                if (_Name != value)
                {
                    OnNameChanging(value);
                    ReportPropertyChanging("Name");
                    // The false argument throws on null, but only when the guard lets the
                    // assignment through, i.e. when the current name is non-null.
                    _Name = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Name");
                    OnNameChanged();
                }
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public string ApplicationName
        {
            get
            {
                return _ApplicationName;
            }
            set
            {
                if (_ApplicationName != value)
                {
                    OnApplicationNameChanging(value);
                    ReportPropertyChanging("ApplicationName");
                    // Same rule as Name: null is rejected here only if the current application
                    // name is non-null, since an equal null is skipped by the guard.
                    _ApplicationName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ApplicationName");
                    OnApplicationNameChanged();
                }
            }
        }
        private string _ApplicationName;
        partial void OnApplicationNameChanging(string value);
        partial void OnApplicationNameChanged();

    
        #endregion

        #region Navigation Properties

    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "UsersInRoles", "UserName")]
        [DataMember()]
        public EntityCollection<UserName> UserName
        {
            get
            {
                // The collection at the UserName end of UsersInRoles lists the user entities
                // linked to this role and is owned by the RelationshipManager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserName>("CylarelLicensingModel.UsersInRoles", "UserName");
            }
            set
            {
                // Null is ignored; a non-null collection is attached with
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserName>("CylarelLicensingModel.UsersInRoles", "UserName", value);
                }
            }
        }

        #endregion
    }

    #endregion

    
}
