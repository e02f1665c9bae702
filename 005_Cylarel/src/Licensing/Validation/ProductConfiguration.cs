using System.Collections.Generic;

namespace Cylarel.Licensing.Validation
{
    /// <summary>
    /// List of cryptographic algorithms which can be used for license data encryption.
    /// </summary>
    public enum SymmetricAlgorithmType
    {
        /// <summary>
        /// Values are implicit from 0, so reordering changes each member's number.
        /// </summary>
        Des,
        Rc2,
        Rijndael,
        TripleDes
    }

    /// <summary>
    /// Specifies which approach to take for custom profile information - combine with mancolicense.dat, or
    /// override mancolicense.dat settings.
    /// </summary>
    public enum CustomProfileMode
    {
        /// <summary>
        /// None is 0, so an unset field means neither combine nor override.
        /// </summary>
        None,
        Combine,
        Override
    }

    /// <summary>
    /// List of supported code languages.
    /// </summary>
    public enum CodeLanguage
    {
        CSharp,
        VisualBasic,
        CPP
    }
}
