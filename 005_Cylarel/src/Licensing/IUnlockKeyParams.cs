namespace Cylarel.Licensing
{
    /// <summary>
    /// The values an activation key was generated for.
    /// </summary>
    public interface IUnlockKeyParams
    {
        /// <summary>
        /// Gets the encoded customer ID for which the activation key was generated.
        /// </summary>
        string CustomerID { get; }

        /// <summary>
        /// Gets the activation license ID for the which the activation key was generated.
        /// </summary>
        string LicenseID { get; }

        /// <summary>
        /// Gets the encoded product edition for which the activation key was generated.
        /// </summary>
        string ProductEdition { get; }

        /// <summary>
        /// Gets the encoded user data for which the activation key was generated.
        /// </summary>
        string UserData { get; }
    }
}
