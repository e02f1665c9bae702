/// <summary>
/// Holds shared flags and status codes; the static constructor sets IsReady to true and assigns the
/// status values, and EnsureLoaded does nothing.
/// </summary>
internal static class LoaderFlags
{
    internal static readonly bool IsLoaded;
    internal static bool IsReady;
    internal static int StatusNone;
    internal static int StatusInvalid;
    internal static int StatusPending;
    internal static int StatusActive;
    static LoaderFlags()
    {
        IsReady = true;
        StatusNone = 0;
        StatusInvalid = unchecked(-(1));
        StatusPending = 2;
        StatusActive = 3;
    }

    internal static void EnsureLoaded()
    {
    }
}
