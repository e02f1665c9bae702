using System.ComponentModel;

/// <summary>
/// The licensing engine's own integrity check, run before the engine is loaded
/// (LicensedAssemblyLoader) and before a release date is read (ProductReleaseDateAttribute).
/// The check belongs to the engine, which ships as encrypted resources that are not in the repo:
/// with nothing to verify against, Verify refuses, and validation is never enabled.
/// </summary>
internal static class LicenseState
{
    /// <summary>
    /// Set once Verify has passed.
    /// </summary>
    internal static bool ValidationEnabled;

    /// <summary>
    /// Whether the check runs as soon as a ProductReleaseDateAttribute is built. Its value is the
    /// engine's and is not in the repo.
    /// </summary>
    internal static readonly bool ForceValidation;

    internal static void Verify()
    {
        throw new LicenseException(typeof(LicenseState));
    }
}
