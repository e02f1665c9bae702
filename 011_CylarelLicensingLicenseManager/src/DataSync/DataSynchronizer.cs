/*
 * Declares sync actions between local and remote copies, and comparison outcomes.
 */
namespace Cylarel.Licensing.LicenseManager.DataSync {

    public enum SyncOperation {
        None,
        CopyToRemote,
        CopyToLocal,
        ImportToRemote,
        ImportToLocal,
        DeleteFromRemote,
        DeleteFromLocal
    }

    public enum CompareStatus {
        /// <summary>
        /// Equal is zero, so an unset value reads as Equal.
        /// </summary>
        Equal,
        DontExist,
        Different
    }
}
