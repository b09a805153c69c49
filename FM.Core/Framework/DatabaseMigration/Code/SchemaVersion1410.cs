/*
 * Rebuilds the FamilyName and GivenName rows in DocumentLinks from stored HealthcareProfessional
 * documents as schema migration 1410. It deletes the existing rows with those two names, reads
 * every HealthcareProfessional document, decompresses and parses its XML, and bulk-inserts one
 * link for each non-blank name. All commands share the data context's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel;
using FM.Core.Framework.Compression;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using System.Data.SqlClient;

namespace FM.Core.Framework.DatabaseMigration.Code
{
  [DatabaseSchemaMigrationForVersion(1410)]
  // ReSharper disable once InconsistentNaming
  public class SchemaVersion1410 : DatabaseSchemaMigrationTaskBase
  {
    private readonly IDataContextProvider dataContextProvider;
    private readonly ICompressManager compressManager;

    public SchemaVersion1410(IDataContextProvider dataContextProvider, ICompressManager compressManager)
      : base("Optimize user search performance [Schema Update #1410]", 200)
    {
      this.dataContextProvider = dataContextProvider;
      this.compressManager = compressManager;
    }

    public override void Execute(int version)
    {
      var connection = (SqlConnection)dataContextProvider.GetNewDataContext().Connection;

      // Deleting first keeps a rerun from duplicating the links.
      DeleteOldLinks(connection);
      var allRows = GetRows(connection);

      // Materialising the lazy rows finishes and closes the reader before SqlBulkCopy uses the
      // same connection.
      var allItems = allRows.ToArray();

      const int timeout = 3600;
      // Rows are sent to the server in batches of 1000, with the same one-hour timeout as the
      // commands.
      var bulkCopy = new SqlBulkCopy(connection)
      {
        BatchSize = 1000,
        BulkCopyTimeout = timeout,
        DestinationTableName = "DocumentLinks"
      };

      bulkCopy.WriteToServer(allItems.ConvertToDataTable("DocumentLinks"));
    }

    private static void DeleteOldLinks(SqlConnection connection)
    {
      const int timeout = 3600;
      using (var deleteLinks = new SqlCommand("delete from DocumentLinks where Name in ('GivenName','FamilyName')", connection))
      {
        deleteLinks.CommandTimeout = timeout;
        deleteLinks.ExecuteNonQuery();
      }
    }

    /// <summary>
    /// Lazily yields up to two links per document, family name first; documents with no data or
    /// with blank names yield none. The first column is read as the document id.
    /// </summary>
    private IEnumerable<LinkItem> GetRows(SqlConnection connection)
    {
      const int timeout = 3600;
      using (var cmd = new SqlCommand("select * from Documents where Type='HealthcareProfessional'", connection))
      {
        cmd.CommandTimeout = timeout;
        using (var dr = cmd.ExecuteReader())
        while (dr.Read())
        {
          var id = dr.GetGuid(0);
          var hcp = GetAsHealthcareProfessional(dr);
          if (hcp != null && !string.IsNullOrWhiteSpace(hcp.FamilyName))
          {
            yield return new LinkItem(id, "FamilyName", hcp.FamilyName);
          }
          if (hcp != null && !string.IsNullOrWhiteSpace(hcp.GivenName))
          {
            yield return new LinkItem(id, "GivenName", hcp.GivenName);
          }
        }
      }
    }

    private HealthcareProfessional GetAsHealthcareProfessional(SqlDataReader dr)
    {
      var data = GetDeCompressedData(dr);
      if (!string.IsNullOrEmpty(data))
      {
        return XElement.Parse(data).TypeCastXElementToT<HealthcareProfessional>();
      }

      return null;
    }

    private string GetDeCompressedData(SqlDataReader dr)
    {
      // A null Compression is treated as "0". Uncompressed text is used only for "0". Otherwise,
      // or when that text is null, the compressed bytes are decompressed with the Compression
      // value, and null is returned when neither column holds data.
      var compression = dr.IsDBNull(dr.GetOrdinal("Compression")) ? "0" : dr.GetString(dr.GetOrdinal("Compression"));
      if (compression == "0" && !dr.IsDBNull(dr.GetOrdinal("DataUncompressed")))
      {
        return dr.GetString(dr.GetOrdinal("DataUncompressed"));
      }

      if (!dr.IsDBNull(dr.GetOrdinal("DataCompressed")))
      {
        return compressManager.DeCompress(dr.GetSqlBinary(dr.GetOrdinal("DataCompressed")).Value, compression);
      }

      return null;
    }

    private class LinkItem
    {
      /// <summary>
      /// Id is 0 for every item; only the document id, name and value vary.
      /// </summary>
      public int Id { get { return 0; } }
      public Guid DocumentId { get; private set; }
      public string Name { get; private set; }
      public string Value { get; private set; }

      public LinkItem(Guid documentId, string name, string value)
      {
        DocumentId = documentId;
        Name = name;
        Value = value;
      }
    }
  }
}
