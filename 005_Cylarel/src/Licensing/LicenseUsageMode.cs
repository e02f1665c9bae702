namespace Cylarel.Licensing
{
    /// <summary>
    /// Specifies the environment in which the license done by the protected application.
    /// </summary>
    public enum LicenseUsageMode
    {
        /// <summary>
        /// License validation is done at design-time. No messages are displayed at design-time when no valid license is found.  
        /// </summary>
        Designtime = 0,

        /// <summary>
        /// License validation is done at runtime. Messages are displayed at runtime when no valid license is found.  
        /// </summary>
        Runtime
    }
}
