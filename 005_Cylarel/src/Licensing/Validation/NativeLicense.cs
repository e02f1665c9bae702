using System;
using System.Reflection;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// The licensing engine's license state or properties object, as ValidationProxy returns it.
    /// LicenseState and LicenseProperties read its values by name.
    /// </summary>
    internal class NativeLicense
    {
        private object m_oNative;

        internal NativeLicense(object aoNative)
        {
            m_oNative = aoNative;
        }

        /// <summary>
        /// Returns the value of the engine's property of that name, or null when it has none.
        /// </summary>
        internal object GetValue(NativeProperty aeProperty)
        {
            PropertyInfo oProperty = m_oNative.GetType().GetProperty(aeProperty.ToString());
            return oProperty == null ? null : oProperty.GetValue(m_oNative, null);
        }
    }

    /// <summary>
    /// The values that LicenseState and LicenseProperties read from a NativeLicense.
    /// </summary>
    internal enum NativeProperty
    {
        AssemblyVersionFormat,
        CustomerInformation,
        DoForceValidation,
        DoOverride,
        EvaluationRunsLeft,
        EvaluationTimeLeft,
        ExpirationReason,
        ExpiryDate,
        FLServiceAddress,
        FLValidateActivationKey,
        FLValidateActivationKeyOnline,
        FLWSAWSAddress,
        FLWSimultaneousRuns,
        FloatingLicenseID,
        FloatingLicenseMode,
        FloatingLicenseOfflineParameters,
        InvalidValidator,
        IsEvaluation,
        IsEvaluationExpired,
        IsExtension,
        IsMethodAllowed,
        IsSubscriptionExpired,
        IsSuspended,
        IsValid,
        LicenseName,
        NewExtensionID,
        OldExtensionID,
        ProductCustomerID,
        ProductEdition,
        ProductLicenseID,
        SubscriptionDate,
        SubscriptionDaysLeft,
        SubscriptionExpirationReason,
        UnlockKeyParams
    }
}
