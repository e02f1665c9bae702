/// <summary>
/// The load step that LicenseServiceProxy runs once before it looks its engine type up (011 calls
/// the same step LoaderFlags). The engine assemblies are already loaded by then, by the
/// LicenseKeyProvider through AssemblyLoader, so the step only marks itself done.
/// </summary>
internal static class ProtectionState
{
    internal static bool InitializedFlag;

    internal static void EnsureLoaded()
    {
        InitializedFlag = true;
    }
}
