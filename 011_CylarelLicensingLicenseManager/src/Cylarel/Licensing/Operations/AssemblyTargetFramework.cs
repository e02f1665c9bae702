/*
 * Three target kinds, numbered 0 to 2 in declaration order.
 */
namespace Cylarel.Licensing.Operations
{
    public enum AssemblyTargetFramework
    {
        CompactFramework,
        FullFramework,
        NativeBinary
    }
}
