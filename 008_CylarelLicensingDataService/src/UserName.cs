/*
 * Defines the UserName entity for an Entity Framework model. It has a string key Name, nullable
 * membership-style columns (credentials, contact details, status flags, activity dates and failure
 * counters), and navigation collections to Roles and Purchase. Every scalar setter runs the same
 * sequence: announce the change, pass the value through StructuralObject.SetValidValue, then
 * announce completion, so that tracked instances record their edits. Only the key setter skips
 * that sequence when the value is unchanged. Related entities are reached through the
 * RelationshipManager rather than stored fields.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Cylarel.Licensing.DataService
{
    #region Entities

    // These attributes bind the class to the UserName entity type in CylarelLicensingModel and
    // make it serializable by both the runtime serializer and data contracts. With
    // IsReference=true, the data contract serializer writes each shared instance once and refers
    // back to it afterwards, so a graph holding related entities is not written out repeatedly.
    [EdmEntityTypeAttribute(NamespaceName="CylarelLicensingModel", Name="UserName")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    #region UserName
    public class UserName : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new UserName object.
        /// </summary>
        /// <param name="name">Initial value of the Name property.</param>
        public static UserName CreateUserName(global::System.String name)
        {
            // Builds an entity that is not attached to any context. Only the key is filled, and
            // every other property keeps its default null until it is set.
            UserName userName = new UserName();
            // The assignment goes through the Name setter, so validation and change notification
            // apply. The new object's field starts null, so passing null makes the comparison
            // false, and Name stays null without ever reaching SetValidValue.
            userName.Name = name;
            return userName;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Name is the entity key and is declared non-nullable, so the model identifies each row by
        /// this string alone; two instances with the same Name stand for the same stored entity.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // This is the only setter that compares old and new values first. Assigning the
                // same name raises no notifications and leaves the tracked key untouched.
                if (_Name != value)
                {
                    // The changing notification must come before the field write, so that the
                    // change tracker sees the value that is about to be replaced. Moving it after
                    // the write would hand the tracker the new value in place of the original.
                    ReportPropertyChanging("Name");
                    // The false argument forbids null. Assigning null over an existing non-null
                    // name therefore throws here, after the changing notification has already been
                    // raised.
                    _Name = StructuralObject.SetValidValue(value, false);
                    // This closes the pair begun above and raises PropertyChanged for any
                    // listeners bound to the entity.
                    ReportPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Backing store for the key, read directly by the getter. Code inside the class that
        /// writes this field directly bypasses change tracking.
        /// </summary>
        private global::System.String _Name;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Password
        {
            get
            {
                return _Password;
            }
            set
            {
                // Unlike Name, this setter and the other optional ones report a change even when
                // the value is identical, so assigning the same value still raises both
                // notifications to the tracker.
                ReportPropertyChanging("Password");
                // The true argument permits null, matching the nullable column. Password, Salt,
                // ApplicationName, Email, Comment, PasswordQuestion and PasswordAnswer all use
                // this form, so Name is the only string property that must be non-null.
                _Password = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Password");
            }
        }
        private global::System.String _Password;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Salt
        {
            get
            {
                return _Salt;
            }
            set
            {
                ReportPropertyChanging("Salt");
                _Salt = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Salt");
            }
        }
        private global::System.String _Salt;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String ApplicationName
        {
            get
            {
                return _ApplicationName;
            }
            set
            {
                ReportPropertyChanging("ApplicationName");
                _ApplicationName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ApplicationName");
            }
        }
        private global::System.String _ApplicationName;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Email
        {
            get
            {
                return _Email;
            }
            set
            {
                ReportPropertyChanging("Email");
                _Email = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Email");
            }
        }
        private global::System.String _Email;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String Comment
        {
            get
            {
                return _Comment;
            }
            set
            {
                ReportPropertyChanging("Comment");
                _Comment = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comment");
            }
        }
        private global::System.String _Comment;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PasswordQuestion
        {
            get
            {
                return _PasswordQuestion;
            }
            set
            {
                ReportPropertyChanging("PasswordQuestion");
                _PasswordQuestion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordQuestion");
            }
        }
        private global::System.String _PasswordQuestion;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String PasswordAnswer
        {
            get
            {
                return _PasswordAnswer;
            }
            set
            {
                ReportPropertyChanging("PasswordAnswer");
                _PasswordAnswer = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("PasswordAnswer");
            }
        }
        private global::System.String _PasswordAnswer;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> IsApproved
        {
            get
            {
                return _IsApproved;
            }
            set
            {
                ReportPropertyChanging("IsApproved");
                // For nullable value types, SetValidValue takes no nullability flag. Null simply
                // clears the value, so a flag that was never set reads as null rather than false.
                _IsApproved = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsApproved");
            }
        }
        private Nullable<global::System.Boolean> _IsApproved;

        /// <summary>
        /// The date properties store whatever DateTime they are given. Nothing here sets or checks
        /// its Kind, so any time zone convention is up to the callers.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> LastActivityDate
        {
            get
            {
                return _LastActivityDate;
            }
            set
            {
                ReportPropertyChanging("LastActivityDate");
                _LastActivityDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastActivityDate");
            }
        }
        private Nullable<global::System.DateTime> _LastActivityDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> LastLoginDate
        {
            get
            {
                return _LastLoginDate;
            }
            set
            {
                ReportPropertyChanging("LastLoginDate");
                _LastLoginDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastLoginDate");
            }
        }
        private Nullable<global::System.DateTime> _LastLoginDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> LastPasswordChangedDate
        {
            get
            {
                return _LastPasswordChangedDate;
            }
            set
            {
                ReportPropertyChanging("LastPasswordChangedDate");
                _LastPasswordChangedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastPasswordChangedDate");
            }
        }
        private Nullable<global::System.DateTime> _LastPasswordChangedDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private Nullable<global::System.DateTime> _CreationDate;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> IsOnLine
        {
            get
            {
                return _IsOnLine;
            }
            set
            {
                ReportPropertyChanging("IsOnLine");
                _IsOnLine = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOnLine");
            }
        }
        private Nullable<global::System.Boolean> _IsOnLine;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Boolean> IsLocked
        {
            get
            {
                return _IsLocked;
            }
            set
            {
                ReportPropertyChanging("IsLocked");
                _IsLocked = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLocked");
            }
        }
        private Nullable<global::System.Boolean> _IsLocked;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> LastLockedOutDate
        {
            get
            {
                return _LastLockedOutDate;
            }
            set
            {
                ReportPropertyChanging("LastLockedOutDate");
                _LastLockedOutDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastLockedOutDate");
            }
        }
        private Nullable<global::System.DateTime> _LastLockedOutDate;

        /// <summary>
        /// Each attempt count and its window start date are separate nullable columns. Nothing in
        /// this class increments, resets or links them, so the code that updates them must keep a
        /// count consistent with its window start.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> FailedPasswordAttemptCount
        {
            get
            {
                return _FailedPasswordAttemptCount;
            }
            set
            {
                ReportPropertyChanging("FailedPasswordAttemptCount");
                _FailedPasswordAttemptCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FailedPasswordAttemptCount");
            }
        }
        private Nullable<global::System.Int32> _FailedPasswordAttemptCount;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> FailedPasswordAttemptWindowStart
        {
            get
            {
                return _FailedPasswordAttemptWindowStart;
            }
            set
            {
                ReportPropertyChanging("FailedPasswordAttemptWindowStart");
                _FailedPasswordAttemptWindowStart = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FailedPasswordAttemptWindowStart");
            }
        }
        private Nullable<global::System.DateTime> _FailedPasswordAttemptWindowStart;

        /// <summary>
        /// Failures on the password answer are counted apart from password failures, with their own
        /// count and their own window start.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> FailedPasswordAnswerAttemptCount
        {
            get
            {
                return _FailedPasswordAnswerAttemptCount;
            }
            set
            {
                ReportPropertyChanging("FailedPasswordAnswerAttemptCount");
                _FailedPasswordAnswerAttemptCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FailedPasswordAnswerAttemptCount");
            }
        }
        private Nullable<global::System.Int32> _FailedPasswordAnswerAttemptCount;

        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> FailedPasswordAnswerAttemptWindowStart
        {
            get
            {
                return _FailedPasswordAnswerAttemptWindowStart;
            }
            set
            {
                ReportPropertyChanging("FailedPasswordAnswerAttemptWindowStart");
                _FailedPasswordAnswerAttemptWindowStart = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FailedPasswordAnswerAttemptWindowStart");
            }
        }
        private Nullable<global::System.DateTime> _FailedPasswordAnswerAttemptWindowStart;

        /// <summary>
        /// Stored as a plain nullable integer. This class gives the numbers no meaning and accepts
        /// any value, including null.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> PasswordFormat
        {
            get
            {
                return _PasswordFormat;
            }
            set
            {
                ReportPropertyChanging("PasswordFormat");
                _PasswordFormat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PasswordFormat");
            }
        }
        private Nullable<global::System.Int32> _PasswordFormat;

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore leave the collection out of XML and SOAP output, while
        /// DataMember keeps it for data contract serializers. Only callers using data contracts
        /// receive the related roles along with the user.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "UsersInRoles", "Roles")]
        public EntityCollection<Roles> Roles
        {
            get
            {
                // The relationship and role names must match the CylarelLicensingModel model
                // exactly. A mismatch is only found at run time, when this getter is called.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Roles>("CylarelLicensingModel.UsersInRoles", "Roles");
            }
            // The setter lets a deserializer hand in an existing collection for the UsersInRoles
            // relationship.
            set
            {
                // A null value is ignored, so assigning null leaves the current related collection
                // in place instead of clearing it.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Roles>("CylarelLicensingModel.UsersInRoles", "Roles", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as Roles, over the FK_Purchase_UserName relationship. Since Name is the
        /// only key, it gives the purchases whose foreign key refers to this user's Name.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CylarelLicensingModel", "FK_Purchase_UserName", "Purchase")]
        public EntityCollection<Purchase> Purchase
        {
            get
            {
                // Each call goes through the RelationshipManager, which creates the collection on
                // the first request and returns that same collection afterwards. No field in this
                // class holds it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Purchase>("CylarelLicensingModel.FK_Purchase_UserName", "Purchase");
            }
            set
            {
                // As with Roles, assigning null is skipped rather than removing the user's
                // purchases.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Purchase>("CylarelLicensingModel.FK_Purchase_UserName", "Purchase", value);
                }
            }
        }

        #endregion
    }
    #endregion

    #endregion

}
