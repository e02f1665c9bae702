namespace Cylarel.Logger
{
    /// <summary>
    /// Which records a publisher takes, measured against its own level.
    /// </summary>
    public enum PublishMode
    {
        /// <summary>Only records of exactly the publisher's level.</summary>
        Immediate,
        /// <summary>Records of the publisher's level and every higher one.</summary>
        Higher
    }
}
