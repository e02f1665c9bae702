namespace Cylarel.Licensing
{
    /// <summary>
    /// The work state of a license, as the licensing engine reports it (see Validation.LicenseState).
    /// </summary>
    public interface ILicenseState
    {
        /// <summary>
        /// Specifies a string that describes the invalid validator.
        /// </summary>
        InvalidValidator InvalidValidator { get; }

        /// <summary>
        /// Specifies whether a license is considered with an evaluation work state.
        /// </summary>
        bool IsEvaluation { get; }

        /// <summary>
        /// Specifies whether an evaluation license is considered expired.
        /// </summary>
        bool IsEvaluationExpired { get; }

        /// <summary>
        /// Specifies whether a method used for licensing is allowed by the validation layer.
        /// </summary>
        bool IsMethodAllowed { get; }

        /// <summary>
        /// Specifies whether a license is considered expired.
        /// </summary>
        bool IsSubscriptionExpired { get; }

        /// <summary>
        /// Specifies whether a license is in a suspended work state.
        /// </summary>
        bool IsSuspended { get; }

        /// <summary>
        /// Specifies whether a license is not in any invalid work state.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Unlock key params.
        /// </summary>
        IUnlockKeyParams UnlockKeyParams { get; }
    }
}
