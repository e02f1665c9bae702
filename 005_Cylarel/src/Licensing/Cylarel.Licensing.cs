namespace Cylarel.Licensing
{
    /// <summary>
    /// List of possible validation intervals.
    /// </summary>
    public enum ValidationIntervalType
    {
        /// <summary>
        /// Implicit values 0 to 4 match the service-side list's numbers, so keep this order.
        /// </summary>
        Daily,
        Weekly,
        Monthly,
        Random,
        Custom
    }

}
