/*
 * Fills in the healthcare professional type on users' healthcare professional documents as the
 * migration for schema version 1821. Execute reads one row per user, and GetDecompressedData turns
 * each row into a Document that holds its text. The XML is parsed, and when the type is missing or
 * invalid it is set from the user's role through roleMapping. The XML is then written back in the
 * same storage form it was read in. Changed documents collect in a list that SavePendingDocuments
 * sends in batches on the connection the reader is still using.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Framework.Compression;
using FM.Core.Repositories.Impl;
using CS = FM.Common.DataModel.MsgHead.V2006_05_24.CS;

namespace FM.Core.Framework.DatabaseMigration.Code
{
    [DatabaseSchemaMigrationForVersion(SchemaVersion)]
    public class SchemaVersion1821 : DatabaseSchemaMigrationTaskBase
    {
        private const int SchemaVersion = 1821;
        /// <summary>
        /// Number of changed documents gathered before one multi-statement UPDATE is sent; for
        /// example, 120 changes are written as batches of 50, 50 and 20.
        /// </summary>
        private const int WriteBatchSize = 50;
        private const string ColId = "Id";
        private const string ColCompression = "Compression";
        private const string ColDataCompressed = "DataCompressed";
        private const string ColDataUncompressed = "DataUncompressed";
        /// <summary>
        /// One row's data. IsUncompressed decides which column SetData fills and which column
        /// SavePendingDocuments updates, so the XML goes back to the column it came from.
        /// </summary>
        private class Document
        {
            private readonly ICompressManager compressManager;
            public string DataUncompressed { get; set; }
            public byte[] DataCompressed { get; set; }
            public string Compression { get; set; }
            public bool IsUncompressed { get; set; }
            public Guid Id { get; set; }

            public Document(ICompressManager compressManager)
            {
                this.compressManager = compressManager;
            }

            public HealthcareProfessional AsHealthcareProfessional()
            {
                // Empty or null text, as when both data columns were NULL, yields null and the
                // caller skips the row.
                if (!string.IsNullOrEmpty(DataUncompressed))
                {
                    return ObjectRepositoryCastingSupport.TypeCastXElementToT<HealthcareProfessional>(XElement.Parse(DataUncompressed));
                }
                return null;
            }

            public void SetData(HealthcareProfessional hcp)
            {
                // Plain rows are stored as text; all others are compressed again through
                // compressManager.
                if (IsUncompressed)
                {
                    DataUncompressed = hcp.ToString();
                }
                else
                {
                    DataCompressed = compressManager.Compress(hcp.ToString());
                }
            }
        }

        private readonly IDataContextProvider dataContextProvider;
        private readonly ICompressManager compressManager;
        /// <summary>
        /// Lookup is by the trimmed Role value from the query. A role with no entry, such as Nurse,
        /// leaves the document unchanged.
        /// </summary>
        private readonly Dictionary<string, CodedString> roleMapping = new Dictionary<string, CodedString>()
        {
            {User.Roles.Doctor, CodingSystems.TypeHealthcareProfessional.Lege},
            {User.Roles.Dentist, CodingSystems.TypeHealthcareProfessional.Tannlege},
            {User.Roles.Helsesoster, CodingSystems.TypeHealthcareProfessional.Sykepleier},
            {User.Roles.Midwife, CodingSystems.TypeHealthcareProfessional.Jordmor},
        };

        public SchemaVersion1821(IDataContextProvider dataContextProvider, ICompressManager compressManager)
            : base(string.Format("Add TypeHealthCareProfessional to M1s [Schema Update #{0}]", SchemaVersion), 200)
        {
            this.dataContextProvider = dataContextProvider;
            this.compressManager = compressManager;
        }
        public override void Execute(int version)
        {
            // The reader and every batched update command share this connection.
            var conn = (SqlConnection)dataContextProvider.GetNewDataContext().Connection;

            // Fetch all healthcare professional documents
            var cmd = new SqlCommand(@"SELECT * FROM
                        (SELECT doc.Id, u.UserName, 
                                doc.Compression, doc.DataCompressed, doc.DataUncompressed, 
                                rp.Role, ROW_NUMBER() OVER (PARTITION BY u.Id ORDER BY rp.Prio ASC) rn
                        FROM Users u
                        JOIN Documents doc ON u.HealthCareProfessionalDocumentId = doc.Id
                        JOIN UserRoles r ON r.UserId = u.Id
                        JOIN (VALUES 
                                ('Doctor', 1), 
                                ('Dentist', 2), 
                                ('Helsesoster', 3), 
                                ('Nurse', 4), 
                                ('Midwife', 5)) rp (Role, Prio) ON rp.Role = r.Role
                        ) tmp WHERE rn = 1", conn) { CommandTimeout = 3600 };

            var dr = cmd.ExecuteReader();

            // The ordinal is looked up once, outside the loop.
            int colRole = dr.GetOrdinal("Role");

            var pendingM1s = new List<Document>();
            int totalCounter = 0;

            // Updated the Document xml to include the HCP type
            while (dr.Read())
            {
                Document doc = GetDecompressedData(dr);

                // hcp is null when the document has no readable XML.
                HealthcareProfessional hcp = doc?.AsHealthcareProfessional();
                if (hcp != null)
                {
                    // Verify that we do not already have an HCP type
                    if (hcp.TypeHealthcareProfessional == null ||  !CodingSystems.UserType.IsValidType(hcp.TypeHealthcareProfessional))
                    {
                        string role = dr.GetString(colRole).Trim();      // Extract the users role to determine the HCP type

                        // Role could be "Nurse", but "Nurse" shouldn't have an HCP type
                        if (!roleMapping.ContainsKey(role))             
                        {
                            continue;
                        }
                        // The coded value from roleMapping is cast to the CS alias that the
                        // property takes.
                        hcp.TypeHealthcareProfessional = (CS)roleMapping[role];
                        doc.SetData(hcp);
                        pendingM1s.Add(doc);
                        // Counts every queued document across batches; SavePendingDocuments uses
                        // it to number its parameters.
                        totalCounter++;

                        // Flushing here keeps each command at no more than WriteBatchSize
                        // statements.
                        if (pendingM1s.Count >= WriteBatchSize)
                        {
                            SavePendingDocuments(conn, pendingM1s, totalCounter);
                        }
                    }
                }
            }

            // Writes the last, partial batch left when the reader runs out.
            if (pendingM1s.Count > 0)
            {
                SavePendingDocuments(conn, pendingM1s, totalCounter);
            }
            dr.Close();
        }

        private void SavePendingDocuments(SqlConnection conn, List<Document> pendingM1s, int currentTotalCounter)
        {
            var cmdSingle = conn.CreateCommand();
            // First parameter index for this batch. For example, with totalCounter 100 and 50
            // pending, the names run from @id_50/@data_50 to @id_99/@data_99, so every name in the
            // command is distinct.
            int startCounter = currentTotalCounter - pendingM1s.Count;
            for (int i = 0; i < pendingM1s.Count; i++)
            {
                Document m1 = pendingM1s[i];

                string parId = string.Format("@id_{0}", startCounter + i);
                string parData = string.Format("@data_{0}", startCounter + i);
                string column;
                object value;
                if (m1.IsUncompressed)
                {
                    column = ColDataUncompressed;
                    value = m1.DataUncompressed;
                }
                else
                {
                    column = ColDataCompressed;
                    value = m1.DataCompressed;
                }

                // Each document appends one UPDATE statement and two parameters, so a full batch
                // sends 50 statements and 100 parameters.
                cmdSingle.CommandText += string.Format("UPDATE Documents SET {0}={1} WHERE {2}={3};", column, parData, ColId, parId);
                cmdSingle.Parameters.AddWithValue(parData, value);
                cmdSingle.Parameters.AddWithValue(parId, m1.Id);
            }

            // One round trip runs the whole batch. Clearing the list that Execute shares makes the
            // next batch start empty.
            cmdSingle.ExecuteNonQuery();
            pendingM1s.Clear();
        }

        private Document GetDecompressedData(SqlDataReader dr)
        {
            var document = new Document(compressManager);
            // A NULL Compression is treated as "0".
            document.Compression = dr.IsDBNull(dr.GetOrdinal(ColCompression)) ? "0" : dr.GetString(dr.GetOrdinal(ColCompression));
            // A row counts as plain only when Compression is "0" and DataUncompressed is not NULL.
            // A "0" row with only DataCompressed goes down the compressed path and is written back
            // to DataCompressed.
            document.IsUncompressed = document.Compression == "0" && !dr.IsDBNull(dr.GetOrdinal(ColDataUncompressed));
            document.DataCompressed = dr.IsDBNull(dr.GetOrdinal(ColDataCompressed)) ? null : dr.GetSqlBinary(dr.GetOrdinal(ColDataCompressed)).Value;
            if (document.IsUncompressed)
            {
                document.DataUncompressed = dr.GetString(dr.GetOrdinal(ColDataUncompressed));
            }
            else if (document.DataCompressed != null)
            {
                // When both data columns are NULL, DataUncompressed stays null and the row is
                // skipped.
                document.DataUncompressed = compressManager.DeCompress(document.DataCompressed, document.Compression);
            }
            document.Id = dr.GetGuid(dr.GetOrdinal(ColId));
            return document;
        }

    }
}
