/*
 * Backs a setup wizard that checks a SQL Server connection string, builds a database from SQL
 * scripts embedded in the assembly, creates an admin user and stores a certificate thumbprint in
 * configuration. VerifyConnectionString connects to the server without a catalog, reads the server
 * version, then sorts the named database into a result: missing but creatable, empty, or holding a
 * SystemConfiguration Status of running or staging. InstallDatabaseSchema, CreateSuperUser and
 * SetRfCertificateThumbprint first call CheckForStagingModeOnly, which throws only when the
 * located ISystemInStagingMode reports that staging is off. Schema installation runs its scripts
 * in a fixed order inside one TransactionScope, then creates message folders from paths read back
 * from SystemConfiguration.
 */
using FM.Common;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Transactions;
using System.Xml.Linq;
using UserModels = FM.Common.DataModel;


namespace FM.Core.AppServer
{
    public class WcfConfigurationWizardService : IWcfConfigurationWizardService
    {
        /// <summary>
        /// Resolves the user repository and the staging-mode flag at call time, not at
        /// construction.
        /// </summary>
        private readonly IServiceLocator serviceLocator;

        /// <summary>
        /// Validates the signed document passed to CreateSuperUser and returns its signing
        /// certificate.
        /// </summary>
        private readonly IXDocumentSigner documentSigner;

        /// <summary>
        /// Opens every connection this class uses, including the server-level connection in
        /// VerifyConnectionString.
        /// </summary>
        private readonly IProvideSqlConnection sqlConnection;

        public WcfConfigurationWizardService(IServiceLocator serviceLocator, IXDocumentSigner documentSigner, IProvideSqlConnection sqlConnection)
        {
            this.serviceLocator = serviceLocator;
            this.documentSigner = documentSigner;
            this.sqlConnection = sqlConnection;
        }

        /// <summary>
        /// Empty body: a call that returns only shows that the service answered.
        /// </summary>
        public void Ping()
        {
        }

        /// <summary>
        /// Each outcome is a VerifyConnectionStringResult; the version fields stay null on any
        /// return made before the version query has run.
        /// </summary>
        public VerifyConnectionStringResult VerifyConnectionString(string connectionString)
        {
            string serverVersionDescription = null;
            string serverVersionNumber = null;

            if (string.IsNullOrWhiteSpace(connectionString))
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.Empty, null, serverVersionDescription, serverVersionNumber);
            }

            string initialCatalog;
            SqlConnectionStringBuilder sqlConnectionStringBuilder;

            try
            {
                sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                initialCatalog = sqlConnectionStringBuilder.InitialCatalog;
                // The catalog is cleared so the connection goes to the server itself and works
                // even when the named database does not exist. For example, "Data Source=s;Initial
                // Catalog=Foo" keeps "Foo" in initialCatalog and connects without it.
                sqlConnectionStringBuilder.InitialCatalog = string.Empty;
            }
            catch (Exception ex)
            {
                // Any parse failure of the connection string is reported as Malformed with the
                // parser's message.
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.Malformed, ex.Message, serverVersionDescription, serverVersionNumber);
            }

            // A string that parses but names no database cannot be checked further.
            if (string.IsNullOrWhiteSpace(initialCatalog))
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.NameEmpty, null, serverVersionDescription, serverVersionNumber);
            }

            try
            {
                // Failures here, and any exception not caught by an inner handler, fall through to
                // the outer catch and become ConnectionProblem.
                SqlConnection sqlConnection2 = sqlConnection.OpenConnection(sqlConnectionStringBuilder.ConnectionString);

                try
                {
                    SqlCommand sqlCommand = sqlConnection2.CreateCommand();
                    sqlCommand.CommandText = "Select @@Version, ServerProperty('ProductVersion')";

                    using (SqlDataReader sqlDataReader2 = sqlCommand.ExecuteReader())
                    {
                        if (sqlDataReader2.HasRows)
                        {
                            sqlDataReader2.Read();

                            // Trim removes the leading and trailing whitespace around the
                            // @@Version text.
                            serverVersionDescription = sqlDataReader2.GetString(0).Trim();
                            serverVersionNumber = sqlDataReader2.GetString(1);
                        }
                    }

                    SqlDataReader sqlDataReader;

                    try
                    {
                        // A failed switch is taken to mean the database is missing or unreachable
                        // under this login.
                        sqlConnection2.ChangeDatabase(initialCatalog);
                    }
                    catch (Exception)
                    {
                        SqlCommand sqlCommand2 = sqlConnection2.CreateCommand();
                        // Closing brackets are doubled so the name stays one quoted identifier:
                        // "a]b" becomes [a]]b].
                        sqlCommand2.CommandText = string.Format("Create database [{0}]", initialCatalog.Replace("]", "]]"));

                        try
                        {
                            // Creating and then dropping the database proves the login may create
                            // it without leaving it behind; a failure in either step returns
                            // PermissionsError.
                            sqlCommand2.ExecuteNonQuery();
                            sqlCommand2.CommandText = string.Format("Drop database [{0}]", initialCatalog.Replace("]", "]]"));
                            sqlCommand2.ExecuteNonQuery();

                            return new VerifyConnectionStringResult(ConnectionStringValidationResult.OK, null, serverVersionDescription, serverVersionNumber);
                        }
                        catch (Exception ex2)
                        {
                            return new VerifyConnectionStringResult(ConnectionStringValidationResult.PermissionsError, ex2.Message, serverVersionDescription, serverVersionNumber);
                        }
                    }

                    SqlCommand sqlCommand3 = sqlConnection2.CreateCommand();
                    // The database exists, so its user tables are listed; none at all means an
                    // empty database, which is OK.
                    sqlCommand3.CommandText = "select * from sys.objects where type_desc='USER_TABLE'";

                    try
                    {
                        sqlDataReader = sqlCommand3.ExecuteReader();
                    }
                    catch (Exception ex3)
                    {
                        // Being unable to list objects is reported as a lack of user permissions
                        // rather than a connection problem.
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.NoUserPermissions, ex3.Message, serverVersionDescription, serverVersionNumber);
                    }

                    if (!sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.OK, null, serverVersionDescription, serverVersionNumber);
                    }

                    sqlDataReader.Close();
                    // Produces "select [value] from SystemConfiguration where [id] ='Status'" from
                    // constants only; the same command object is reused.
                    sqlCommand3.CommandText = string.Format("select [value] from {0} where [id] ='{1}'", "SystemConfiguration", "Status");

                    try
                    {
                        sqlDataReader = sqlCommand3.ExecuteReader();
                    }
                    catch (Exception ex4)
                    {
                        // A database that has user tables but no readable SystemConfiguration
                        // table ends here.
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, ex4.Message, serverVersionDescription, serverVersionNumber);
                    }

                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Read();
                        string status = sqlDataReader.GetString(0);
                        sqlDataReader.Close();

                        // "1" means a running schema and "2" a staging schema; any other value is
                        // reported with that value in the message.
                        switch (status)
                        {
                            case "1":
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.RunningSchemaFound, null, serverVersionDescription, serverVersionNumber);

                            case "2":
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.StagingSchemaFound, null, serverVersionDescription, serverVersionNumber);

                            default:
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, string.Format("Invalid value of status '{0}'", status), serverVersionDescription, serverVersionNumber);
                        }
                    }

                    // The table exists but holds no Status row.
                    return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, "SystemConfiguration table found but no Status record", serverVersionDescription, serverVersionNumber);
                }
                finally
                {
                    // Runs on every return inside the try, including the early ones, so the server
                    // connection is always closed.
                    sqlConnection2.Close();
                }
            }
            catch (Exception ex5)
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.ConnectionProblem, ex5.Message, serverVersionDescription, serverVersionNumber);
            }
        }

        /// <summary>
        /// Returns (true, null) on full success, (true, message) when the schema was installed but
        /// a message folder could not be created, and (false, message) on any other failure. The
        /// staging check sits outside the try, so its exception reaches the caller instead of
        /// becoming a false result.
        /// </summary>
        public Tuple<bool, string> InstallDatabaseSchema(string connectionString)
        {
            Tuple<bool, string> tuple = new Tuple<bool, string>(true, null);
            CheckForStagingModeOnly();

            try
            {
                SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                string initialCatalog = sqlConnectionStringBuilder.InitialCatalog;
                sqlConnectionStringBuilder.InitialCatalog = string.Empty;

                using (SqlConnection connection = GetConnection(sqlConnectionStringBuilder.ConnectionString))
                {
                    SqlCommand sqlCommand = connection.CreateCommand();
                    // If the database already exists, the create fails and the empty catch also
                    // skips ChangeDatabase; the scripts still target the catalog through the name
                    // substituted into them.
                    sqlCommand.CommandText = string.Format("Create database [{0}]", initialCatalog.Replace("]", "]]"));

                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                        connection.ChangeDatabase(initialCatalog);
                    }
                    catch
                    {
                    }

                    bool isSqlServerExpress = IsSqlServerExpress(connection);
                    SqlScriptRunner documentsDatabaseSettingsRunner = null;
                    // Name of the separate documents database, such as "Foo.Documents.1" for
                    // catalog "Foo"; its settings script is run only on Express.
                    string databaseName = string.Format("{0}.{1}.1", initialCatalog, "Documents");
                    // All scripts are loaded and their placeholders filled before the transaction
                    // starts; a resource that cannot be found yields an empty script.
                    SqlScriptRunner databaseSettingsRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseSettings_2014.sql", initialCatalog), connection);

                    if (isSqlServerExpress)
                    {
                        documentsDatabaseSettingsRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseSettings_2014.sql", databaseName), connection);
                    }

                    SqlScriptRunner createSchemaRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.CreateSchema.sql", initialCatalog), connection);
                    SqlScriptRunner insertValuesRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.InsertValues.sql", initialCatalog), connection);
                    SqlScriptRunner maintenanceScriptsRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseMaintenanceScripts.sql", initialCatalog), connection);

                    using (new RequestScope())
                    {
                        // RequiresNew gives the install its own transaction, not joined to any
                        // ambient one, with read-committed isolation and a ten-minute timeout.
                        TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions
                        {
                            IsolationLevel = IsolationLevel.ReadCommitted,
                            Timeout = TimeSpan.FromMinutes(10.0)
                        });

                        try
                        {
                            // Order: database settings, schema, documents database settings, then
                            // an explicit switch to the catalog so the inserts and maintenance
                            // scripts run inside it.
                            databaseSettingsRunner.Execute();
                            createSchemaRunner.Execute();

                            if (documentsDatabaseSettingsRunner != null)
                            {
                                documentsDatabaseSettingsRunner.Execute();
                            }

                            connection.ChangeDatabase(initialCatalog);
                            insertValuesRunner.Execute();
                            maintenanceScriptsRunner.Execute();

                            // Folder failures are kept only as a message and do not stop the
                            // transaction from completing.
                            try
                            {
                                CreateFolderForMessages(connection, "Messaging.IncomingFolder");
                                CreateFolderForMessages(connection, "Messaging.OutgoingFolder");
                            }
                            catch (Exception ex)
                            {
                                tuple = new Tuple<bool, string>(true, ex.Message);
                            }

                            // Reached only when every script succeeded; disposing the scope
                            // without Complete rolls the transaction back.
                            transactionScope.Complete();
                        }
                        finally
                        {
                            if (transactionScope != null)
                            {
                                transactionScope.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // Covers a bad connection string, connection failures and script errors alike.
                tuple = new Tuple<bool, string>(false, ex2.Message);
            }

            return tuple;
        }

        /// <summary>
        /// Engine edition 4 is SQL Server Express; if the query returns no row, the method still
        /// answers true.
        /// </summary>
        private static bool IsSqlServerExpress(SqlConnection connection)
        {
            bool result = true;
            using (SqlCommand sqlCommand = new SqlCommand("SELECT SERVERPROPERTY('EngineEdition')", connection))
            {
                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                {
                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Read();
                        result = (sqlDataReader.GetInt32(0) == 4);
                    }
                    return result;
                }
            }
        }

        private SqlConnection GetConnection(string connectionString)
        {
            return this.sqlConnection.OpenConnection(connectionString);
        }

        /// <summary>
        /// Reads one SystemConfiguration value by Id using a parameter; the result is an empty
        /// string when no row matches.
        /// </summary>
        private static string GetIncomingFolderForMessagesPath(SqlConnection connection, string folderConfigKey)
        {
            string result = "";
            using (SqlCommand sqlCommand = new SqlCommand("select Value from SystemConfiguration where Id=@Id", connection))
            {
                sqlCommand.Parameters.AddWithValue("@Id", folderConfigKey);
                using (SqlDataReader sqlDataReader = sqlCommand.ExecuteReader())
                {
                    if (sqlDataReader.Read())
                    {
                        result = sqlDataReader.GetString(sqlDataReader.GetOrdinal("Value"));
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// An empty path from a missing configuration row makes CreateDirectory throw, which
        /// InstallDatabaseSchema turns into the message of a (true, message) result.
        /// </summary>
        private static void CreateFolderForMessages(SqlConnection connection, string folderConfigKey)
        {
            string incomingFolderForMessagesPath = GetIncomingFolderForMessagesPath(connection, folderConfigKey);

            if (!Directory.Exists(incomingFolderForMessagesPath))
            {
                Directory.CreateDirectory(incomingFolderForMessagesPath);
            }
        }

        /// <summary>
        /// Matches on the resource name's ending, because manifest names carry a namespace prefix,
        /// and takes the first match. Every "&lt;%DatabaseName%&gt;" in the script is replaced with
        /// databaseName; a missing resource gives an empty string.
        /// </summary>
        private string LoadSqlScript(string resourceName, string databaseName)
        {
            string script = string.Empty;
            string fullResourceName = GetType().Assembly.GetManifestResourceNames().FirstOrDefault((string x) => x.EndsWith(resourceName));

            if (!string.IsNullOrWhiteSpace(fullResourceName))
            {
                using (Stream manifestResourceStream = GetType().Assembly.GetManifestResourceStream(fullResourceName))
                {
                    if (manifestResourceStream != null)
                    {
                        using (StreamReader streamReader = new StreamReader(manifestResourceStream))
                        {
                            script = streamReader.ReadToEnd();
                        }
                    }
                }
            }

            return script.Replace("<%DatabaseName%>", databaseName);
        }

        /// <summary>
        /// The argument checks run before the staging check, so bad input fails first even in
        /// running mode.
        /// </summary>
        public void CreateSuperUser(string username, string password, XElement signedDocument)
        {
            if (string.IsNullOrWhiteSpace(username))
            {
                throw new ArgumentFaultException("The super user username is null or whitespace.");
            }

            if (string.IsNullOrWhiteSpace(password))
            {
                throw new ArgumentFaultException("The super user password is null or whitespace.");
            }

            CheckForStagingModeOnly();
            // The new user is enabled, has only the Admin role and an empty
            // HealthcareProfessional, and gets a fresh sequential GUID as EpjPassword.
            UserModels.User user = new UserModels.User
            {
                Id = SequentialGuid.NewGuid(),
                Enabled = true,
                UserName = username,
                EpjPassword = SequentialGuid.NewGuid().ToString(),
                Password = password,
                Role = new List<string>
                {
                    "Admin"
                },
                HealthcareProfessional = new UserModels.MsgHead.V2006_05_24.HealthcareProfessional()
            };

            var repository = this.serviceLocator.Get<IUserRepository>();
            // The user is saved before the signature is checked, so a bad signature throws after
            // the user already exists.
            repository.Update(user, true, true, false);

            // The smart card link is optional; with no document, only the user is created.
            if (signedDocument != null)
            {
                try
                {
                    X509Certificate2 cert = this.documentSigner.AssertSignatureIsValid(new XDocument(signedDocument), true);
                    repository.AssociateUserWithSmartCard(user.Id, cert.Thumbprint, cert.SubjectName.Name, cert.NotBefore, cert.NotAfter);
                }
                catch (Exception e)
                {
                    // Any failure in validation or in linking the card is rethrown as
                    // DocumentSignatureException, keeping only the message.
                    throw new DocumentSignatureException(e.Message);
                }
            }
        }

        public string GetServerInstallationPath()
        {
            // Returns the file path of the assembly holding this code, not a directory.
            return Assembly.GetExecutingAssembly().Location;
        }

        public void SetRfCertificateThumbprint(string connectionString, string certificateThumbprint)
        {
            CheckForStagingModeOnly();
            // Unlike the other methods, the catalog is kept, so the update runs against the
            // configured database.
            var dbSettings = new SqlConnectionStringBuilder(connectionString);
            using (var connection = GetConnection(dbSettings.ConnectionString))
            {
                var command = connection.CreateCommand();

                command.CommandText = "update systemconfiguration set value = @Value where id = 'RF.Certificate'";
                // A null thumbprint is stored as an empty string; if no RF.Certificate row exists,
                // nothing is updated and no error is raised.
                command.Parameters.AddWithValue("@Value", (object)certificateThumbprint ?? string.Empty);

                command.ExecuteNonQuery();
            }
        }

        private void CheckForStagingModeOnly()
        {
            if (IsInRunningMode())
            {
                throw new MethodOnlyAvailableInStagingModeFaultException();
            }
        }

        /// <summary>
        /// If the staging flag cannot be resolved or read, the system is treated as staging, so the
        /// guarded methods are allowed to run.
        /// </summary>
        private bool IsInRunningMode()
        {
            try
            {
                return !this.serviceLocator.Get<ISystemInStagingMode>().Staging;
            }
            catch
            {
                return false;
            }
        }
    }

}
