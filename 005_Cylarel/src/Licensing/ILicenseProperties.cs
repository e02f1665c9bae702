using System;

namespace Cylarel.Licensing
{
    /// <summary>
    /// The values a license holds, as the licensing engine reports them (see Validation.LicenseProperties).
    /// </summary>
    public interface ILicenseProperties
    {
        bool DoForceValidation { get; }

        TimeSpan EvaluationTimeLeft { get; }

        DateTime? ExpiryDate { get; }

        int FloatingLicenseID { get; }

        bool FLValidateActivationKey { get; }

        int ProductCustomerID { get; }

        String ProductEdition { get; }

        int ProductLicenseID { get; }
    }
}
