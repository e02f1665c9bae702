namespace Cylarel.Licensing
{
    /// <summary>
    /// The hidden strings of the licensing library (property names, messages, patterns and keys). Their
    /// values are not in the repo: the members are declared so that the code compiles and hold no value.
    /// </summary>
    internal static class StringTable
    {
        internal static readonly string ActivateLicenseNullMessage;
        internal static readonly string ActivateLicenseParamName;
        internal static readonly string FloatingLicenseParametersKey;
        internal static readonly string HexCharacterGroup;
        internal static readonly string HexCharacterPattern;
        internal static readonly string HexCharacterPrefix;
        internal static readonly string HexFormat;
        internal static readonly string HttpsScheme;
        internal static readonly string RegisterLicenseNullMessage;
        internal static readonly string RegisterLicenseParamName;
        internal static readonly string RemoveLicenseNullMessage;
        internal static readonly string RemoveLicenseParamName;
        internal static readonly string aku;
        internal static readonly string akv;
        internal static readonly string akw;
        internal static readonly string akx;
        internal static readonly string aky;
        internal static readonly string akz;
        internal static readonly string ala;
        internal static readonly string alb;
        internal static readonly string alc;
    }
}
