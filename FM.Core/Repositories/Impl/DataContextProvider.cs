/*
 * Opens a single SQL connection lazily and gives out a new FmDataContext over it on each request,
 * so all contexts from one provider share that connection until Flush closes it. Extensions marks
 * DateTime values read from the database as local time.
 */
using System;
using System.Data.SqlClient;
using System.Threading;
using FM.Core.Exceptions;

namespace FM.Core.Repositories.Impl
{
    public static class Extensions
    {
        public static DateTime FixDbDt(this DateTime dt)
        {
            // SpecifyKind changes only the Kind, not the ticks: 12:00 Unspecified becomes 12:00
            // Local, with no time zone conversion.
            return DateTime.SpecifyKind(dt, DateTimeKind.Local);
        }

        public static DateTime? FixDbDt(this DateTime? dt)
        {
            // A null value stays null; otherwise the value is marked as local by the non-nullable
            // overload.
            if (!dt.HasValue)
                return null;
            return dt.GetValueOrDefault().FixDbDt();
        }
    }

    public class DataContextProvider : IDataContextProvider, IDisposable
    {
        private SqlConnection connection;
        private int threadid;
        private readonly IDatabaseConfiguration dbConfiguration;
        private readonly IProvideSqlConnection sqlConnection;

        public DataContextProvider(IDatabaseConfiguration dbConfiguration, IProvideSqlConnection sqlConnection)
        {
            this.dbConfiguration = dbConfiguration;
            this.sqlConnection = sqlConnection;
        }

        public FmDataContext GetNewDataContext()
        {
            // The connection is opened only on the first call, or on the first call after Flush;
            // every later call reuses it.
            if (connection == null)
            {
                try
                {
                    threadid = Thread.CurrentThread.ManagedThreadId;
                    connection = sqlConnection.OpenConnection(GetConnectionString());
                }
                catch (SqlException e)
                {
                    // Only the message is kept; the original SqlException is not attached to the
                    // new exception.
                    throw new DatabaseFaultException(e.Message);
                }
            }
            return new FmDataContext(connection);
        }

        void IDisposable.Dispose()
        {
            if (connection != null)
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Virtual, so a subclass can supply a different connection string than the configured one.
        /// </summary>
        protected virtual string GetConnectionString()
        {
            return dbConfiguration.DatabaseConnectionString;
        }

        public void Flush()
        {
            if (connection != null)
            {
                connection.Close();
                // Clearing the field makes the next GetNewDataContext open a new connection.
                // Contexts already handed out still hold the closed one.
                connection = null;
            }
        }
    }
}
