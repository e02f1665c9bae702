namespace Cylarel.Logger
{
    /// <summary>
    /// Severity of a log record, from the most detailed to the most severe; the order is what
    /// BasePublisher.CheckLevel compares.
    /// </summary>
    public enum LogLevel
    {
        Trace,
        Debug,
        Info,
        Warning,
        Error
    }
}
