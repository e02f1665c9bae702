using System;
using System.ComponentModel;
using Cylarel.Licensing;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// Read-only view of the validity and expiry state, read live from the native license on each
    /// access.
    /// </summary>
    public class LicenseState : ILicenseState, INotifyPropertyChanged
    {
        private Type type;
        private NativeLicense native;

        internal LicenseState(NativeLicense native)
        {
            this.native = native;
        }

        /// <summary>
        /// Raises PropertyChanged for the named property. There is no handler snapshot, so
        /// unsubscribing from another thread can race this call.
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
        /// Specifies the reason a license is considered expired.
        /// </summary>
        public ExpirationReason ExpirationReason
        {
            // Unboxes from the enum type or its underlying int. Null throws.
            get { return (ExpirationReason)this.native.GetValue(NativeProperty.ExpirationReason); }
        }

        /// <summary>
        /// Specifies a string that describes the invalid validator.
        /// </summary>
        public InvalidValidator InvalidValidator
        {
            // Uses "as", so this is null when the native value is absent or not an
            // InvalidValidator.
            get { return this.native.GetValue(NativeProperty.InvalidValidator) as InvalidValidator; }
        }

        /// <summary>
        /// Specifies whether a license is considered with an evaluation work state.
        /// </summary>
        public bool IsEvaluation
        {
            // Each bool getter throws if the native value is null or not a boxed bool. Callers
            // cannot tell "unset" from an error.
            get { return (bool)this.native.GetValue(NativeProperty.IsEvaluation); }
        }

        /// <summary>
        /// Specifies whether an evaluation license is considered expired.
        /// </summary>
        public bool IsEvaluationExpired
        {
            get { return (bool)this.native.GetValue(NativeProperty.IsEvaluationExpired); }
        }

        /// <summary>
        /// Specifies whether a method used for licensing is allowed by the validation layer.
        /// </summary>
        public bool IsMethodAllowed
        {
            get { return (bool)this.native.GetValue(NativeProperty.IsMethodAllowed); }
        }

        /// <summary>
        /// Specifies whether a license is considered expired.
        /// </summary>
        public bool IsSubscriptionExpired
        {
            get { return (bool)this.native.GetValue(NativeProperty.IsSubscriptionExpired); }
        }

        /// <summary>
        /// Specifies whether a license is in a suspended work state.
        /// </summary>
        public bool IsSuspended
        {
            get { return (bool)this.native.GetValue(NativeProperty.IsSuspended); }
        }

        /// <summary>
        /// Specifies whether a license is not in any invalid work state.
        /// </summary>
        public bool IsValid
        {
            // Read separately from the other flags, so checking several of them in turn can see
            // values from different moments.
            get { return (bool)this.native.GetValue(NativeProperty.IsValid); }
        }

        /// <summary>
        /// Specifies the reason a license is considered expired.
        /// </summary>
        public ExpirationReason SubscriptionExpirationReason
        {
            get { return (ExpirationReason)this.native.GetValue(NativeProperty.SubscriptionExpirationReason); }
        }

        /// <summary>
        /// Unlock key params.
        /// </summary>
        public IUnlockKeyParams UnlockKeyParams
        {
            // Null when the native value is absent or does not implement IUnlockKeyParams.
            get { return this.native.GetValue(NativeProperty.UnlockKeyParams) as IUnlockKeyParams; }
        }
    }

    /// <summary>
    /// Holds the values an activation key was generated for. The fields are never assigned in this
    /// class, so every getter returns null unless they are set by reflection or through another
    /// assembly path.
    /// </summary>
    public class UnlockKeyParams : IUnlockKeyParams
    {
        private string _customerId;
        private string _licenseId;
        private string _productEdition;
        private string _userData;

        /// <summary>
        /// Gets the encoded customer ID for which the activation key was generated.
        /// </summary>
        public string CustomerID
        {
            get { return this._customerId; }
        }

        /// <summary>
        /// Gets the activation license ID for the which the activation key was generated.
        /// </summary>
        public string LicenseID
        {
            get { return this._licenseId; }
        }

        /// <summary>
        /// Gets the encoded product edition for which the activation key was generated.
        /// </summary>
        public string ProductEdition
        {
            get { return this._productEdition; }
        }

        /// <summary>
        /// Gets the encoded user data for which the activation key was generated.
        /// </summary>
        public string UserData
        {
            get { return this._userData; }
        }
    }
}
