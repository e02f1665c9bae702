namespace Cylarel.Licensing.Common
{
    /// <summary>
    /// What an encryption project encrypts.
    /// </summary>
    public enum EncryptionType
    {
        Assembly,
        SourceCode
    }

    /// <summary>
    /// Whether the License Manager hosts the data service itself or uses a remote one.
    /// </summary>
    public enum DataServiceMode
    {
        LocalInternal,
        Remote
    }

    /// <summary>
    /// The database behind the hosted data service.
    /// </summary>
    public enum DatabaseProvider
    {
        EmbeddedDatabase,
        SqlServer2008
    }

    /// <summary>
    /// When a version's letter is sent; stored as an int in VersionLetter.LetterEvent. A new
    /// letter starts at 0.
    /// </summary>
    public enum LetterEvent
    {
        SendSale
    }

    /// <summary>
    /// The evaluation rule of an unlock key; its values are set by the licensing engine.
    /// </summary>
    public enum LicenseRules
    {
    }
}
