namespace Cylarel.Licensing
{
    /// <summary>
    /// Specifies the reason a license is considered expired. The values are the licensing engine's,
    /// which is not in the repo; no code here names one.
    /// </summary>
    public enum ExpirationReason
    {
    }
}
