/// <summary>
/// Process-wide start-up flags the command handlers touch. Touch marks the process as initialized;
/// tracing is off unless something turns it on.
/// </summary>
internal static class InitFlags
{
    internal static bool TraceEnabled;

    internal static bool IsInitialized;

    internal static void Touch()
    {
        IsInitialized = true;
    }
}
