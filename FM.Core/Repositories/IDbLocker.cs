/*
 * Takes named database locks with a timeout, optionally on a caller's connection and transaction.
 * It also releases locks and checks whether a name is locked; Release takes no name.
 */
using System.Data.SqlClient;

namespace FM.Core.Repositories
{
    public interface IDbLocker
    {
        bool GetLock(string lockName, int timeout);
        bool GetLock(SqlConnection connection, SqlTransaction transaction, string lockName, int timeout);
        void Release();
        bool IsLocked(string lockName);
    }
}
