/*
 * Holds shared string constants of the kind IDbLocker.GetLock takes as lock names.
 */
namespace FM.Core.Repositories
{
    public static class DbLockNames
    {
        public const string FestUpdate = "FM.FestUpdate";
        public const string ReferenceNumber = "FM.ReferenceNumberLock";
        public const string MasterRole = "FM.MasterRoleLock";
    }
}
