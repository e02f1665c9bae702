/*
 * Lists the queue synchronization actions as an int-backed enum with fixed explicit values.
 */
using Cylarel.Licensing;
using System.Data.SqlClient;
using Cylarel.Licensing.LicenseManager.Database;
using Cylarel.Licensing.LicenseManager.Resources;

namespace Cylarel.Licensing.LicenseManager.ActivationServiceManagement
{
    /// <summary>
    /// Синхронизация очереди
    /// </summary>
    public enum SynchronizeAction : int
    {
        /// <summary>
        /// None is zero, so a field of this type that was never set reads as None.
        /// </summary>
        None = 0,
        CopyLocal = 1,
        ClearService = 2,
    }
}
