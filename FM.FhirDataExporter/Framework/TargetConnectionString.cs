/*
 * Holds the target database connection string. A new value is accepted only after a test
 * connection opens and a query listing user tables runs; if either step throws, the previous value
 * stays.
 */
namespace FM.FhirDataExporter.Framework
{
    using System.Data;
    using System.Data.SqlClient;

    public class TargetConnectionString : ITargetConnectionString
    {
        string _connectionString;
        public string ConnectionString { get { return _connectionString; } }

        public void Initialize(string connectionString)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }

                var cmd = conn.CreateCommand();
                cmd.CommandText = "select * from sys.objects where type_desc='USER_TABLE'";
                // Only running the query matters here; its rows are never read.
                cmd.ExecuteReader();
            }
            _connectionString = connectionString;
        }
    }
}
