/*
 * Builds data contexts on a given connection, with command timeout 0, meaning unlimited.
 */
using System.Data;

namespace FM.Core.Repositories.Impl
{
    public class FmDataContext : FmDataContextBase
    {
        public FmDataContext(IDbConnection connection)
            : base(connection)
        {
            CommandTimeout = 0;
        }
    }
}
