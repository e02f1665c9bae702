namespace Cylarel.Licensing
{
    /// <summary>
    /// How a floating license is granted (read from the license and from the floating license
    /// service's parameters).
    /// </summary>
    public enum FloatingLicenseMode
    {
        /// <summary>
        /// Each run asks the floating license service.
        /// </summary>
        Online,

        /// <summary>
        /// The seat is taken when the application domain opens and released when it closes.
        /// </summary>
        AppDomainOpenClose
    }
}
