/*
 * Supplies an opened SqlConnection for a given connection string.
 */
using System.Data.SqlClient;

namespace FM.Core.Repositories
{
    public interface IProvideSqlConnection
    {
        SqlConnection OpenConnection(string connectionString);
    }
}
