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
        private readonly IServiceLocator serviceLocator;

        private readonly IXDocumentSigner documentSigner;

        private readonly IProvideSqlConnection sqlConnection;

        public WcfConfigurationWizardService(IServiceLocator serviceLocator, IXDocumentSigner documentSigner, IProvideSqlConnection sqlConnection)
        {
            this.serviceLocator = serviceLocator;
            this.documentSigner = documentSigner;
            this.sqlConnection = sqlConnection;
        }

        public void Ping()
        {
        }

        public VerifyConnectionStringResult VerifyConnectionString(string connectionString)
        {
            string result = null;
            string result2 = null;

            if (string.IsNullOrWhiteSpace(connectionString))
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.Empty, null, result, result2);
            }

            string initialCatalog;
            SqlConnectionStringBuilder sqlConnectionStringBuilder;

            try
            {
                sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                initialCatalog = sqlConnectionStringBuilder.InitialCatalog;
                sqlConnectionStringBuilder.InitialCatalog = string.Empty;
            }
            catch (Exception ex)
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.Malformed, ex.Message, result, result2);
            }

            if (string.IsNullOrWhiteSpace(initialCatalog))
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.NameEmpty, null, result, result2);
            }

            try
            {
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

                            result = sqlDataReader2.GetString(0).Trim();
                            result2 = sqlDataReader2.GetString(1);
                        }
                    }

                    SqlDataReader sqlDataReader;

                    try
                    {
                        sqlConnection2.ChangeDatabase(initialCatalog);
                    }
                    catch (Exception)
                    {
                        SqlCommand sqlCommand2 = sqlConnection2.CreateCommand();
                        sqlCommand2.CommandText = string.Format("Create database [{0}]", initialCatalog.Replace("]", "]]"));

                        try
                        {
                            sqlCommand2.ExecuteNonQuery();
                            sqlCommand2.CommandText = string.Format("Drop database [{0}]", initialCatalog.Replace("]", "]]"));
                            sqlCommand2.ExecuteNonQuery();

                            return new VerifyConnectionStringResult(ConnectionStringValidationResult.OK, null, result, result2);
                        }
                        catch (Exception ex2)
                        {
                            return new VerifyConnectionStringResult(ConnectionStringValidationResult.PermissionsError, ex2.Message, result, result2);
                        }
                    }

                    SqlCommand sqlCommand3 = sqlConnection2.CreateCommand();
                    sqlCommand3.CommandText = "select * from sys.objects where type_desc='USER_TABLE'";

                    try
                    {
                        sqlDataReader = sqlCommand3.ExecuteReader();
                    }
                    catch (Exception ex3)
                    {
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.NoUserPermissions, ex3.Message, result, result2);
                    }

                    if (!sqlDataReader.HasRows)
                    {
                        sqlDataReader.Close();
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.OK, null, result, result2);
                    }

                    sqlDataReader.Close();
                    sqlCommand3.CommandText = string.Format("select [value] from {0} where [id] ='{1}'", "SystemConfiguration", "Status");

                    try
                    {
                        sqlDataReader = sqlCommand3.ExecuteReader();
                    }
                    catch (Exception ex4)
                    {
                        return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, ex4.Message, result, result2);
                    }

                    if (sqlDataReader.HasRows)
                    {
                        sqlDataReader.Read();
                        string @string = sqlDataReader.GetString(0);
                        sqlDataReader.Close();

                        switch (@string)
                        {
                            case "1":
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.RunningSchemaFound, null, result, result2);

                            case "2":
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.StagingSchemaFound, null, result, result2);

                            default:
                                return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, string.Format("Invalid value of status '{0}'", @string), result, result2);
                        }
                    }

                    return new VerifyConnectionStringResult(ConnectionStringValidationResult.UnsupportedStatusFound, "SystemConfiguration table found but no Status record", result, result2);
                }
                finally
                {
                    sqlConnection2.Close();
                }
            }
            catch (Exception ex5)
            {
                return new VerifyConnectionStringResult(ConnectionStringValidationResult.ConnectionProblem, ex5.Message, result, result2);
            }
        }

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
                    sqlCommand.CommandText = string.Format("Create database [{0}]", initialCatalog.Replace("]", "]]"));

                    try
                    {
                        sqlCommand.ExecuteNonQuery();
                        connection.ChangeDatabase(initialCatalog);
                    }
                    catch
                    {
                    }

                    bool flag = IsSqlServerExpress(connection);
                    SqlScriptRunner sqlScriptRunner = null;
                    string databaseName = string.Format("{0}.{1}.1", initialCatalog, "Documents");
                    SqlScriptRunner sqlScriptRunner2 = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseSettings_2014.sql", initialCatalog), connection);

                    if (flag)
                    {
                        sqlScriptRunner = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseSettings_2014.sql", databaseName), connection);
                    }

                    SqlScriptRunner sqlScriptRunner3 = new SqlScriptRunner(LoadSqlScript("CompleteSchema.CreateSchema.sql", initialCatalog), connection);
                    SqlScriptRunner sqlScriptRunner4 = new SqlScriptRunner(LoadSqlScript("CompleteSchema.InsertValues.sql", initialCatalog), connection);
                    SqlScriptRunner sqlScriptRunner5 = new SqlScriptRunner(LoadSqlScript("CompleteSchema.DatabaseMaintenanceScripts.sql", initialCatalog), connection);

                    using (new RequestScope())
                    {
                        TransactionScope transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions
                        {
                            IsolationLevel = IsolationLevel.ReadCommitted,
                            Timeout = TimeSpan.FromMinutes(10.0)
                        });

                        try
                        {
                            sqlScriptRunner2.Execute();
                            sqlScriptRunner3.Execute();

                            if (sqlScriptRunner != null)
                            {
                                sqlScriptRunner.Execute();
                            }

                            connection.ChangeDatabase(initialCatalog);
                            sqlScriptRunner4.Execute();
                            sqlScriptRunner5.Execute();

                            try
                            {
                                CreateFolderForMessages(connection, "Messaging.IncomingFolder");
                                CreateFolderForMessages(connection, "Messaging.OutgoingFolder");
                            }
                            catch (Exception ex)
                            {
                                tuple = new Tuple<bool, string>(true, ex.Message);
                            }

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
                tuple = new Tuple<bool, string>(false, ex2.Message);
            }

            return tuple;
        }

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

        private static void CreateFolderForMessages(SqlConnection connection, string folderConfigKey)
        {
            string incomingFolderForMessagesPath = GetIncomingFolderForMessagesPath(connection, folderConfigKey);

            if (!Directory.Exists(incomingFolderForMessagesPath))
            {
                Directory.CreateDirectory(incomingFolderForMessagesPath);
            }
        }

        private string LoadSqlScript(string resourceName, string databaseName)
        {
            string text = string.Empty;
            string text2 = GetType().Assembly.GetManifestResourceNames().FirstOrDefault((string x) => x.EndsWith(resourceName));

            if (!string.IsNullOrWhiteSpace(text2))
            {
                using (Stream manifestResourceStream = GetType().Assembly.GetManifestResourceStream(text2))
                {
                    if (manifestResourceStream != null)
                    {
                        using (StreamReader streamReader = new StreamReader(manifestResourceStream))
                        {
                            text = streamReader.ReadToEnd();
                        }
                    }
                }
            }

            return text.Replace("<%DatabaseName%>", databaseName);
        }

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
            repository.Update(user, true, true, false);

            if (signedDocument != null)
            {
                try
                {
                    X509Certificate2 cert = this.documentSigner.AssertSignatureIsValid(new XDocument(signedDocument), true);
                    repository.AssociateUserWithSmartCard(user.Id, cert.Thumbprint, cert.SubjectName.Name, cert.NotBefore, cert.NotAfter);
                }
                catch (Exception e)
                {
                    throw new DocumentSignatureException(e.Message);
                }
            }
        }

        public string GetServerInstallationPath()
        {
            return Assembly.GetExecutingAssembly().Location;
        }

        public void SetRfCertificateThumbprint(string connectionString, string certificateThumbprint)
        {
            CheckForStagingModeOnly();
            var dbSettings = new SqlConnectionStringBuilder(connectionString);
            using (var connection = GetConnection(dbSettings.ConnectionString))
            {
                var command = connection.CreateCommand();

                command.CommandText = "update systemconfiguration set value = @Value where id = 'RF.Certificate'";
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
