/// <summary>
/// Holds static flags and counters that its static constructor sets to fixed starting values, while
/// ProbeOnConstruct is never assigned and so stays false.
/// </summary>
internal static class RuntimeProbe {
  internal static readonly bool ProbeOnConstruct;
  internal static bool ProbeOnAccess;
  internal static int SpareCounter01;
  internal static int SpareCounter02;
  internal static int SpareCounter03;
  internal static int SpareCounter04;
  static RuntimeProbe() {
    ProbeOnAccess = true;
    SpareCounter01 = 0;
    SpareCounter02 = -1;
    SpareCounter03 = 2;
    SpareCounter04 = 3;
  }

  internal static void RunProbe() {}
}
