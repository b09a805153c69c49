/*
 * Stores message log rows, the message documents they point to and related patient identities in
 * SQL Server using parameterised ADO.NET commands. Derived classes open a connection with
 * GetConnection and pass it, with an optional transaction, to the helpers; each helper enlists its
 * command in that transaction when one is given. InsertMessage takes a document id, which
 * PersistMessageIfNeeded can supply after writing the compressed body, and InsertMessage itself
 * records patient identities through InsertAsyncPatientAsNeeded. UpdateStateAndFlag later changes
 * the state, flag and error text of an existing log row.
 */
using System;
using System.Collections.Generic;
using FM.Core.Framework.Compression;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.Framework.Logging;
using FM.Common.Utilities;

namespace FM.Core.Repositories
{
    /// <summary>
    /// UpdateStateAndFlag, InsertMessage and InsertAsyncPatientAsNeeded are static and use only the
    /// connection and transaction passed in, while the document helpers need the instance's
    /// compressor.
    /// </summary>
    public abstract class MessageLogRepositoryBase
    {
        private readonly IDatabaseConfiguration databaseConfiguration;
        private readonly IProvideSqlConnection sqlConnection;
        /// <summary>
        /// Used only by PersistMessageIfNeeded, both to compress document bodies and to name the
        /// algorithm stored with them.
        /// </summary>
        private readonly ICompressManager compressManager;

        protected MessageLogRepositoryBase(IDatabaseConfiguration databaseConfiguration, IProvideSqlConnection sqlConnection, ICompressManager compressManager)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.sqlConnection = sqlConnection;
            this.compressManager = compressManager;
        }

        /// <summary>
        /// Sets State, Flag, Modified and ErrorMessage of one MessageLogs row chosen by id; a null
        /// errorMessage writes SQL NULL and so clears any earlier error. An id that matches no row
        /// updates nothing and raises no error.
        /// </summary>
        protected static void UpdateStateAndFlag(SqlConnection conn, SqlTransaction tx, Guid id, MessageLogState state, MessageLogFlag flag, string errorMessage = null)
        {
            // The two constructor forms let the command join the caller's transaction when tx is
            // set and run without one otherwise.
            using (var cmd = tx != null ? new SqlCommand("update MessageLogs set State=@State, Flag=@Flag, Modified=GETDATE(), ErrorMessage=@ErrorMessage where Id=@Id", conn, tx) : new SqlCommand("update MessageLogs set State=@State, Flag=@Flag, Modified=GETDATE(), ErrorMessage=@ErrorMessage where Id=@Id", conn))
            {
                var pId = cmd.Parameters.Add("@Id", global::System.Data.SqlDbType.UniqueIdentifier);
                var pState = cmd.Parameters.Add("@State", global::System.Data.SqlDbType.NVarChar, 20);
                var pFlag = cmd.Parameters.Add("@Flag", global::System.Data.SqlDbType.NVarChar, 20);
                var pErrMsg = cmd.Parameters.Add("@ErrorMessage", global::System.Data.SqlDbType.NVarChar, -1);

                pId.Value = id;
                // Enum values are stored by their names, so renaming a MessageLogState or
                // MessageLogFlag member changes what is written.
                pState.Value = state.ToString();
                pFlag.Value = flag.ToString();
                pErrMsg.Value = errorMessage ?? (object)DBNull.Value;

                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one MessageLogs row, records patient identities for the document, and returns
        /// the row id. Example: an id of Guid.Empty yields a fresh sequential Guid that is both
        /// stored and returned, while a non-empty id is used and returned unchanged.
        /// </summary>
        protected static Guid InsertMessage(SqlConnection conn, SqlTransaction tx, Guid id, Guid parentId, Guid documentId, MessageLogMetadata metadata)
        {
            var messageId = id == Guid.Empty ? SequentialGuid.NewGuid() : id;
            
            using (var cmd = tx != null ? new SqlCommand("insert into MessageLogs(Id, ParentId, MessageId, MessageType, MessageGenDate, CommunicationParty, HealthcareProfessional, PatientFnr, PatientName, MessageDocumentId, State, Flag, Created, Modified, ServerProcessId, RefToParent) values (@Id, @ParentId, @MessageId, @MessageType, @MessageGenDate, @CommunicationParty, @HealthcareProfessional, @PatientFnr, @PatientName, @MessageDocumentId, @State, @Flag, GETDATE(), GETDATE(), @ProcessId, @RefToParent)", conn, tx) : new SqlCommand("insert into MessageLogs(Id, ParentId, MessageId, MessageType, MessageGenDate, CommunicationParty, HealthcareProfessional, PatientFnr, PatientName, MessageDocumentId, State, Flag, Created, Modified, ServerProcessId, RefToParent) values (@Id, @ParentId, @MessageId, @MessageType, @MessageGenDate, @CommunicationParty, @HealthcareProfessional, @PatientFnr, @PatientName, @MessageDocumentId, @State, @Flag, GETDATE(), GETDATE(), @ProcessId, @RefToParent)", conn))
            {
                var id_ = cmd.Parameters.Add("@Id", global::System.Data.SqlDbType.UniqueIdentifier);
                var parentId_ = cmd.Parameters.Add("@ParentId", global::System.Data.SqlDbType.UniqueIdentifier);
                var messageId_ = cmd.Parameters.Add("@MessageId", global::System.Data.SqlDbType.NVarChar, 50);
                var messageType = cmd.Parameters.Add("@MessageType", global::System.Data.SqlDbType.NVarChar, 50);
                var messageGenDate = cmd.Parameters.Add("@MessageGenDate", global::System.Data.SqlDbType.DateTime);
                var communicationParty = cmd.Parameters.Add("@CommunicationParty", global::System.Data.SqlDbType.NVarChar, 100);
                var healthcareProfessional = cmd.Parameters.Add("@HealthcareProfessional", global::System.Data.SqlDbType.NVarChar, 100);
                var patientFnr = cmd.Parameters.Add("@PatientFnr", global::System.Data.SqlDbType.NVarChar, 100);
                var patientName = cmd.Parameters.Add("@PatientName", global::System.Data.SqlDbType.NVarChar, 50);
                var documentId_ = cmd.Parameters.Add("@MessageDocumentId", global::System.Data.SqlDbType.UniqueIdentifier);
                var state = cmd.Parameters.Add("@State", global::System.Data.SqlDbType.Char, 1);
                var flag = cmd.Parameters.Add("@Flag", global::System.Data.SqlDbType.Char, 1);
                var processId = cmd.Parameters.Add("@ProcessId", global::System.Data.SqlDbType.Int);
                var refToParent = cmd.Parameters.Add("@RefToParent", global::System.Data.SqlDbType.NVarChar, 50);

                id_.Value = messageId;
                // An empty parentId becomes NULL, marking a log row with no parent.
                parentId_.Value = parentId == Guid.Empty ? (object)DBNull.Value : (object)parentId;
                // Missing text metadata is stored as an empty string; among the columns set here
                // only ParentId and MessageGenDate are written as NULL.
                messageId_.Value = metadata.MessageId ?? string.Empty;
                messageType.Value = metadata.MessageType ?? string.Empty;
                messageGenDate.Value = metadata.MessageGenDate.HasValue ? (object)metadata.MessageGenDate.Value : (object)DBNull.Value;
                communicationParty.Value = metadata.CommunicationParty ?? string.Empty;
                healthcareProfessional.Value = metadata.HealthcareProfessional ?? string.Empty;
                // Takes the first non-null of PatientFnr, PatientDnr, PatientHnr and PatientXxx in
                // that order; with only PatientHnr set, that value is stored.
                patientFnr.Value = metadata.PatientFnr ?? metadata.PatientDnr ?? metadata.PatientHnr ?? metadata.PatientXxx ?? string.Empty;
                patientName.Value = metadata.PatientName ?? string.Empty;
                documentId_.Value = documentId;
                // New rows start with a single space in State and Flag, which UpdateStateAndFlag
                // later replaces with enum names.
                state.Value = " ";
                flag.Value = " ";
                processId.Value = Process.GetCurrentProcess().Id;
                refToParent.Value = metadata.RefToParent ?? string.Empty;

                cmd.ExecuteNonQuery();
                // Runs after the log insert on the same connection and transaction, so under a
                // transaction both writes commit or roll back together.
                InsertAsyncPatientAsNeeded(conn, tx, documentId, metadata);
            }

            return messageId;
        }

        /// <summary>
        /// Adds AsyncMessagePatients rows for a document unless one of its non-empty identity
        /// values already exists in PatientIdents. Nothing is written when Idents is null or none
        /// of its entries has a non-empty Id.
        /// </summary>
        protected static void InsertAsyncPatientAsNeeded(SqlConnection conn, SqlTransaction tx, Guid documentId, MessageLogMetadata metadata)
        {
            var patientIdList = metadata.Idents?.Where(i => !string.IsNullOrEmpty(i.Id)).Select(i => i.Id).ToList();
            if (patientIdList != null && patientIdList.Count > 0)
            {
                // One parameter name per identity; values "A" and "B" give "@IdentityValue0,
                // @IdentityValue1" inside the IN list, keeping the values themselves out of the
                // SQL text.
                var idParameterNames = patientIdList.Select((value, index) => "@IdentityValue" + index).ToList();
                var sqlString = $"select count(*) from PatientIdents where IdentityValue in ({String.Join(", ", idParameterNames)})";
                using (var cmd = tx != null ? new SqlCommand(sqlString, conn, tx) : new SqlCommand(sqlString, conn))
                {
                    for (var index = 0; index < patientIdList.Count; index++)
                    {
                        cmd.Parameters.AddWithValue(idParameterNames[index], patientIdList[index]);
                    }

                    var result = cmd.ExecuteScalar();
                    // count(*) comes back as an int, so the cast holds; a single match skips the
                    // insert entirely.
                    if (result != null && (int)result > 0)
                    {
                        return;
                    }
                }

                string valuesPart = string.Empty;
                var insertParameters = new List<SqlParameter>();
                var row = 0;
                // Iterates all of metadata.Idents rather than the filtered list, writing one row
                // per ident; a null Id or TypeId.V is stored as an empty string.
                foreach (Ident ident in metadata.Idents)
                {
                    // Each ident adds a tuple that shares the single @DocumentId; two idents give
                    // "(@Id0, @IdentityValue0, @IdentityType0, @DocumentId) , (@Id1,
                    // @IdentityValue1, @IdentityType1, @DocumentId) ".
                    valuesPart += (valuesPart.Length > 0 ? ", " : string.Empty) + $"(@Id{row}, @IdentityValue{row}, @IdentityType{row}, @DocumentId) ";
                    // Every row gets its own sequential Guid as its Id.
                    insertParameters.Add(new SqlParameter("@Id" + row, (object)SequentialGuid.NewGuid()));
                    insertParameters.Add(new SqlParameter("@IdentityValue" + row, (object)ident.Id ?? string.Empty));
                    insertParameters.Add(new SqlParameter("@IdentityType" + row, (object)ident.TypeId.V ?? string.Empty));
                    row++;
                }

                // All identities go into one multi-row insert statement.
                var insertSql = $"insert into AsyncMessagePatients (Id, IdentityValue, IdentityType, documentId) values {valuesPart}";
                
                using (var cmd = tx != null ? new SqlCommand(insertSql, conn, tx) : new SqlCommand(insertSql, conn))
                {
                    cmd.Parameters.AddRange(insertParameters.ToArray());
                    cmd.Parameters.AddWithValue("@DocumentId", documentId);
                    cmd.ExecuteNonQuery();
                }
            } 
        }

        /// <summary>
        /// Serialises the element without indentation or added whitespace, then stores it through
        /// the string overload.
        /// </summary>
        protected Guid PersistMessageIfNeeded(SqlConnection conn, SqlTransaction tx, Guid documentId, XElement document)
        {
            return PersistMessageIfNeeded(conn, tx, documentId, document.ToString(SaveOptions.DisableFormatting));
        }

        /// <summary>
        /// Writes a compressed Documents row when documentId is empty or no row with that id
        /// exists, and returns the id in use. Example: Guid.Empty yields a new sequential Guid and
        /// an insert; an id that is already stored skips the insert and comes back unchanged.
        /// </summary>
        protected Guid PersistMessageIfNeeded(SqlConnection conn, SqlTransaction tx, Guid documentId, string document)
        {
            // Because of the short-circuit, an empty id never queries the database.
            if (documentId == Guid.Empty || IsNeeded(conn, tx, documentId))
            {
                documentId = documentId == Guid.Empty ? SequentialGuid.NewGuid() : documentId;
                // Here tx goes straight to the constructor, whether or not it is null.
                using (var cmd = new SqlCommand("insert into Documents(Id, Type, DataCompressed, Compression) values (@Id, @Type, @Data, @Compression)", conn, tx))
                {
                    var id = cmd.Parameters.Add("@Id", global::System.Data.SqlDbType.UniqueIdentifier);
                    var type = cmd.Parameters.Add("@Type", global::System.Data.SqlDbType.NVarChar, 50);
                    var data = cmd.Parameters.Add("@Data", global::System.Data.SqlDbType.VarBinary, -1);
                    var compression = cmd.Parameters.Add("@Compression", global::System.Data.SqlDbType.Char);

                    id.Value = documentId;
                    type.Value = "Message";
                    // The stored bytes come from the compressor, and its algorithm code is written
                    // alongside them so the bytes can be matched to the algorithm that produced
                    // them.
                    data.Value = compressManager.Compress(document);
                    compression.Value = compressManager.CompressionAlgorithm;

                    cmd.ExecuteNonQuery();

                }
            }

            return documentId;
        }

        /// <summary>
        /// Returns true when no Documents row has this id, because select 1 makes ExecuteScalar
        /// return null when nothing matches.
        /// </summary>
        private bool IsNeeded(SqlConnection conn, SqlTransaction tx, Guid documentId)
        {
            using (var cmd = new SqlCommand("select 1 from Documents where Id = @Id", conn, tx))
            {
                cmd.Parameters.Add("@Id", global::System.Data.SqlDbType.UniqueIdentifier).Value = documentId;

                return cmd.ExecuteScalar() == null;
            }
        }

        /// <summary>
        /// Opens a connection with the configured connection string and returns it to the caller,
        /// who owns it; none of the helpers here close the connections they receive.
        /// </summary>
        protected SqlConnection GetConnection()
        {
            return sqlConnection.OpenConnection(this.databaseConfiguration.DatabaseConnectionString);
        }
    }
}
