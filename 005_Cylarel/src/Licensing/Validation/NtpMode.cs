/*
 * Names NTP association modes as explicit integers zero through five.
 */
namespace Cylarel.Licensing.Validation
{
    public enum NtpMode
    {
        SymmetricActive = 0,
        SymmetricPassive = 1,
        Client = 2,
        Server = 3,
        Broadcast = 4,
        Unknown = 5
    }
}
