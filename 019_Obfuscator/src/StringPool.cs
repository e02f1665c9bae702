/// <summary>
/// The program's scrambled string pool. Its values are not in the repo: only the member that the
/// surviving files read is declared, without a value.
/// </summary>
internal static class StringPool {
    internal static readonly string PooledString211;
}
