using System;
using System.ComponentModel;
using System.Linq;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// Read-only view of the license values held by the native license. Every getter reads through
    /// to the native object on each call, so nothing is cached here and a value can differ between
    /// two reads.
    /// </summary>
    public class LicenseProperties : ILicenseProperties, INotifyPropertyChanged
    {
        private Type type;
        private NativeLicense native;

        internal LicenseProperties(NativeLicense native)
        {
            this.native = native;
        }

        /// <summary>
        /// Raises PropertyChanged for the named property. The handler is read once per test and
        /// once per call, so a handler removed on another thread between the two can make the call
        /// fail.
        /// </summary>
        internal void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Occurs when a license property changes state.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The final format of the Product version i.e a.b.c.d
        /// </summary>
        public string AssemblyVersionFormat
        {
            // Uses "as", so a missing value or one of another type comes back as null instead of
            // throwing.
            get { return this.native.GetValue(NativeProperty.AssemblyVersionFormat) as String; }
        }

        public System.Xml.XmlElement CustomerInformation
        {
            get { return this.native.GetValue(NativeProperty.CustomerInformation) as System.Xml.XmlElement; }
        }

        public bool DoForceValidation
        {
            // The direct cast to bool throws NullReferenceException if the native value is null,
            // and InvalidCastException if it holds another type.
            get { return (bool)this.native.GetValue(NativeProperty.DoForceValidation); }
        }

        /// <summary>
        /// Certain elements in Validator Manifest(VM) can be override(are overriddable), as  specified in ML.OverridableParams enum. This property stands for whether an override is possible for a License and is based on the OverridableParams values defined in the Manifest of the License.
        /// </summary>
        public bool DoOverride
        {
            get { return (bool)this.native.GetValue(NativeProperty.DoOverride); }
        }

        /// <summary>
        /// The number of evaluation runs left.
        /// </summary>
        public int EvaluationRunsLeft
        {
            // Unboxing needs the native value to be a boxed int exactly. A boxed long or short
            // throws InvalidCastException.
            get { return (int)this.native.GetValue(NativeProperty.EvaluationRunsLeft); }
        }

        /// <summary>
        ///When the license is evaluation (or expired), how much time specified in the license validation parameters has passed, which is used for cammulative evaluation.
        /// </summary>
        public TimeSpan EvaluationTimeLeft
        {
            // The native value must be a boxed TimeSpan. Null throws here, unlike the nullable
            // date getters.
            get { return (TimeSpan)this.native.GetValue(NativeProperty.EvaluationTimeLeft); }
        }

        /// <summary>
        /// Specifies the license expiration date and time. This property is set for both national and floating licenses for the expired license work state.
        /// </summary>
        public DateTime? ExpiryDate
        {
            // Casting to DateTime? lets a null native value come back as "no date" instead of
            // throwing.
            get { return (DateTime?)this.native.GetValue(NativeProperty.ExpiryDate); }
        }

        #region Floating License properties

        /// <summary>
        /// Specifies the Floating License ID.
        /// </summary>
        public int FloatingLicenseID
        {
            get { return (int)this.native.GetValue(NativeProperty.FloatingLicenseID); }
        }

        /// <summary>
        /// Value from the FL manifest(floating mode)
        /// </summary>
        public FloatingLicenseMode FloatingLicenseMode
        {
            // An enum unboxes from its own type or from a boxed int. An int with no named member
            // still passes through unchecked.
            get { return (FloatingLicenseMode)this.native.GetValue(NativeProperty.FloatingLicenseMode); }
        }


        /// <summary>
        ///Offline FL Parameters
        /// </summary>

        public ValidationParameters FloatingLicenseOfflineParameters
        {
            // A direct reference cast, so null passes through as null, and a value of any other
            // type throws InvalidCastException.
            get { return (ValidationParameters)this.native.GetValue(NativeProperty.FloatingLicenseOfflineParameters); }
        }

        #region service mode
        /// <summary>
        ///Value from the FL manifest(Service Address)
        /// </summary>
        public String FLServiceAddress
        {
            get { return this.native.GetValue(NativeProperty.FLServiceAddress) as String; }
        }

        public bool FLValidateActivationKey { get { return (bool)this.native.GetValue(NativeProperty.FLValidateActivationKey); } }

        public bool FLValidateActivationKeyOnline { get { return (bool)this.native.GetValue(NativeProperty.FLValidateActivationKeyOnline); } }
        #endregion

        #region Web service mode
        /// <summary>
        ///Value from the FL manifest(Web Service Address)
        /// </summary>
        public String FLWSAWSAddress
        {
            get { return this.native.GetValue(NativeProperty.FLWSAWSAddress) as String; }
        }
        /// <summary>
        /// Value from the FL manifest(simulataneous run count)
        /// </summary>

        public int FLWSimultaneousRuns { get { return (int)this.native.GetValue(NativeProperty.FLWSimultaneousRuns); } }
        #endregion

        #endregion

        /// <summary>
        ///Product Extension Key
        /// </summary>
        public bool IsExtension { get { return (bool)this.native.GetValue(NativeProperty.IsExtension); } }


        /// <summary>
        /// Specifies the license name.
        /// </summary>
        public String LicenseName
        {
            get { return this.native.GetValue(NativeProperty.LicenseName) as String; }
        }


        /// <summary>
        /// Like the other int getters, this throws if the native value is null or not a boxed int.
        /// </summary>
        public int NewExtensionID { get { return (int)this.native.GetValue(NativeProperty.NewExtensionID); } }

        /// <summary>
        /// Extension Key
        /// </summary>
        public int OldExtensionID { get { return (int)this.native.GetValue(NativeProperty.OldExtensionID); } }

        /// <summary>
        /// Specifies the product customer ID.
        /// </summary>
        public int ProductCustomerID
        {
            get { return (int)this.native.GetValue(NativeProperty.ProductCustomerID); }
        }

        /// <summary>
        /// Specifies the product edition.
        /// </summary>
        public String ProductEdition
        {
            get { return this.native.GetValue(NativeProperty.ProductEdition) as String; }
        }

        /// <summary>
        /// Specifies the product license ID.
        /// </summary>
        public int ProductLicenseID
        {
            get { return (int)this.native.GetValue(NativeProperty.ProductLicenseID); }
        }

        /// <summary>
        /// When the license is subscription, contains the subscription date and time.
        /// </summary>
        public DateTime? SubscriptionDate
        {
            // Null means no subscription date is set.
            get { return (DateTime?)this.native.GetValue(NativeProperty.SubscriptionDate); }
        }
        /// <summary>
        /// When the license is subscription, the amount of time (in days) until the expiry of the license. For subscription licenses, this property is set for both, the subscription expired and the simple work states.
        /// </summary>
        public TimeSpan SubscriptionDaysLeft
        {
            // A TimeSpan, so it carries time of day as well as days. Use its Days or TotalDays for
            // a day count.
            get { return (TimeSpan)this.native.GetValue(NativeProperty.SubscriptionDaysLeft); }
        }
    }
}
