/// <summary>
/// The names of the encrypted engine resources, of their key attributes, and of the engine members
/// that ValidationProxy reaches by reflection. They are hidden with the engine, which is not in the
/// repo: the members are declared so that the code compiles and hold no value.
/// </summary>
internal static class ResourceNames
{
    /// <summary>
    /// Each member is static readonly, so only this type's own static initialization can assign it,
    /// and other code in the assembly can only read it.
    /// </summary>
    internal static readonly string AssemblyFile;
    /// <summary>
    /// Members are kept in ordinal name order, with uppercase before lowercase, which puts the
    /// DES-prefixed names between AssemblyFile and DescriptorFile; keep that order when adding one.
    /// </summary>
    internal static readonly string DESAddValueToValidate;
    internal static readonly string DESCodeLanguageType;
    internal static readonly string DESCustomProfileModeType;
    internal static readonly string DESDeCompose;
    internal static readonly string DESDecryptByFileNameAndEulaAndEulaTypeParam2;
    internal static readonly string DESDecryptByFileNameAndEulaAndEulaTypeParam3;
    internal static readonly string DESDispose;
    internal static readonly string DESEnableActivationValidation;
    internal static readonly string DESEnumerateCustomValues;
    internal static readonly string DESEquals;
    internal static readonly string DESForceActivation;
    internal static readonly string DESGetActivationKey;
    internal static readonly string DESGetAttributes;
    internal static readonly string DESGetCryptoStreamForRead;
    internal static readonly string DESGetCustomProfile;
    internal static readonly string DESGetCustomProfileMode;
    internal static readonly string DESGetCustomProtectedStorageType;
    internal static readonly string DESGetCustomValue;
    internal static readonly string DESGetDES;
    internal static readonly string DESGetDataFromDecryptedArray;
    internal static readonly string DESGetDoubleCheckUnlockKey;
    internal static readonly string DESGetHardwareProfile;
    internal static readonly string DESGetHashCode;
    internal static readonly string DESGetIsWebApplication;
    internal static readonly string DESGetLicenseProperties;
    internal static readonly string DESGetLicenseState;
    internal static readonly string DESGetLicensedAssembly;
    internal static readonly string DESGetRC2;
    internal static readonly string DESGetRijndael;
    internal static readonly string DESGetTripleDES;
    internal static readonly string DESGetUnlockKey;
    internal static readonly string DESLoadEncryptedAssemblyByFileNameAndEulaAndEulaTypeParam3;
    internal static readonly string DESLoadEncryptedAssemblyByFileNameAndEulaAndEulaTypeParam5;
    internal static readonly string DESLoadEncryptedAssemblyByStreamAndEulaAndEulaType;
    internal static readonly string DESLoadFloatingLicense;
    internal static readonly string DESLoadFromStream;
    internal static readonly string DESProductID;
    internal static readonly string DESProtectedStorageType;
    internal static readonly string DESReleaseFloatingLicense;
    internal static readonly string DESReloadLicense;
    internal static readonly string DESRemoveCustomValue;
    internal static readonly string DESResetUnlockKeys;
    internal static readonly string DESSetActivationKey;
    internal static readonly string DESSetAttributes;
    internal static readonly string DESSetCallingAssembly;
    internal static readonly string DESSetCustomProfile;
    internal static readonly string DESSetCustomProfileMode;
    internal static readonly string DESSetCustomProtectedStorageType;
    internal static readonly string DESSetCustomValue;
    internal static readonly string DESSetDES;
    internal static readonly string DESSetDoubleCheckUnlockKey;
    internal static readonly string DESSetFeatureList;
    internal static readonly string DESSetLicensedAssembly;
    internal static readonly string DESSetLicensedAssemblyWithAuthenticatorToken;
    internal static readonly string DESSetRC2;
    internal static readonly string DESSetRijndael;
    internal static readonly string DESSetTripleDES;
    internal static readonly string DESSetUnlockKey;
    internal static readonly string DESSwitchToEvaluation;
    internal static readonly string DESSystemInfo;
    internal static readonly string DESToString;
    internal static readonly string DESValidateProductOnline;
    internal static readonly string DESVerifyCallingAssemblyName;
    internal static readonly string DESWrite;
    internal static readonly string DescriptorFile;
    internal static readonly string IVAttribute;
    internal static readonly string KeyAttribute;
}
