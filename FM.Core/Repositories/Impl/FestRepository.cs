/*
 * Keeps a stored catalog timestamp in server configuration and reconciles the FestRecords table
 * with an incoming FEST message through a staging table named TemporaryFestRecords.
 * PopulateTemporaryFestUpdateTable has to run first. It flattens each present catalog into (Id,
 * IsActive) rows, drops and recreates the staging table, and bulk-copies the rows into it. The two
 * Disable methods and GetNewIdsInTempTable then read that table with plain SQL, and
 * DeleteTemporaryFestUpdateTable drops it afterwards. Each database step opens its own data
 * context, and the staging table is an ordinary dbo table, so those separate connections all see
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using FM.Common;
using FM.Common.DataModel;

namespace FM.Core.Repositories.Impl
{
	public class FestRepository : IFestRepository
	{
		private readonly IServerConfigurationRepository serverConfigurationRepository;
		private readonly IDataContextProvider dataContextProvider;
		private const string Key = "System.FestDataVersion";
		/// <summary>
		/// The "s" pattern carries no fractional seconds or offset, so saving drops milliseconds
		/// and a parsed value comes back with DateTimeKind.Unspecified.
		/// </summary>
		private const string DateTimeFormat = "s"; // YYYY-MM-DDThh:mm:ss

		public FestRepository(IServerConfigurationRepository serverConfigurationRepository,
			IDataContextProvider dataContextProvider)
		{
			this.serverConfigurationRepository = serverConfigurationRepository;
			this.dataContextProvider = dataContextProvider;
		}

		public DateTime? GetLastHentetDato()
		{
			DateTime? retVal = null;

			var config = serverConfigurationRepository.GetConfig();
			DateTime result;
			// Returns null both when the key is absent and when its value does not parse exactly
			// in the "s" pattern, so a malformed stored value reads the same as no value.
			if (config.ContainsKey(Key) && DateTime.TryParseExact(config[Key], DateTimeFormat, null,
				System.Globalization.DateTimeStyles.None, out result))
			{
				retVal = result;
			}

			return retVal;
		}

		public void UpdateLastHentedDato(DateTime lastHentetDato)
		{
			serverConfigurationRepository.Save(new Dictionary<string, string>()
			{
				{Key, lastHentetDato.ToString(DateTimeFormat)}
			});
		}

		public void DisableRecordsNotActiveInTempFestTable()
		{
			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				// Only currently active rows are touched. An Id staged with IsActive=0 is
				// deactivated even if the same Id is also staged with IsActive=1.
				dataContext.ExecuteCommand(@"update dbo.FestRecords set IsActive=0 where IsActive=1 and Id in (select id from TemporaryFestRecords where IsActive=0)");
			}
		}

		public void DisableRecordsNotExistingInTempFestTable()
		{
			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				// The staging Id column is NOT NULL, which keeps NOT IN from silently matching
				// nothing.
				dataContext.ExecuteCommand(@"update dbo.FestRecords set IsActive=0 where IsActive=1 and Id not in (select id from TemporaryFestRecords)");
				// This runs after the deactivation and reactivates on mere presence in the staging
				// table, ignoring the staged IsActive value. If it runs after
				// DisableRecordsNotActiveInTempFestTable, it sets those rows back to 1.
				dataContext.ExecuteCommand(@"update dbo.FestRecords set IsActive=1 where IsActive=0 and Id in (select id from TemporaryFestRecords)");
			}
		}

		public IList<string> GetNewIdsInTempTable()
		{
			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				// ToList runs the query before the context is disposed. The query has no DISTINCT,
				// so an Id staged twice is returned twice.
				return dataContext
					.ExecuteQuery<string>(@"select t.id from TemporaryFestRecords t where not exists (select 1 from FestRecords f where f.Id = t.Id)")
					.ToList();
			}
		}

		public void PopulateTemporaryFestUpdateTable(Common.DataModel.M30.V2013_10_08.FEST message)
		{

			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				// The table has no key or unique constraint, so an Id that occurs in several
				// catalogs yields several rows.
				var table = new DataTable();
				table.Columns.Add("Id", typeof(string));
				table.Columns.Add("IsActive", typeof(bool));

				// BeginLoadData suspends notifications, index maintenance and constraints until
				// EndLoadData is called.
				table.BeginLoadData();
				// Only the catalog container is null-checked. A null inner list would throw in the
				// foreach inside AddRowsForKatalog.
				if (message.KatKodeverk != null)
				{
					AddRowsForKatalog(message.KatKodeverk.OppfKodeverk, table);
				}
				if (message.KatVarselSlv != null)
				{
					AddRowsForKatalog(message.KatVarselSlv.OppfVarselSlv, table);
				}
				if (message.KatInteraksjon != null)
				{
					AddRowsForKatalog(message.KatInteraksjon.OppfInteraksjon, table);
				}
				if (message.KatVilkar != null)
				{
					AddRowsForKatalog(message.KatVilkar.OppfVilkar, table);
				}
				if (message.KatByttegruppe != null)
				{
					AddRowsForKatalog(message.KatByttegruppe.OppfByttegruppe, table);
				}
				if (message.KatVirkestoff != null)
				{
					AddRowsForKatalog(message.KatVirkestoff.OppfVirkestoff, table);
				}
				if (message.KatHandelsvare != null)
				{
					AddRowsForKatalog(message.KatHandelsvare.OppfHandelsvare, table);
				}
				if (message.KatRefusjon != null)
				{
					AddRowsForKatalog(message.KatRefusjon.OppfRefusjon, table);
				}
				if (message.KatLegemiddelVirkestoff != null)
				{
					AddRowsForKatalog(message.KatLegemiddelVirkestoff.OppfLegemiddelVirkestoff, table);
				}
				if (message.KatLegemiddelMerkevare != null)
				{
					AddRowsForKatalog(message.KatLegemiddelMerkevare.OppfLegemiddelMerkevare, table);
				}
				if (message.KatDiagnose != null)
				{
					AddRowsForKatalog(message.KatDiagnose.OppfDiagnose, table);
				}
				if (message.KatLegemiddeldose != null)
				{
					AddRowsForKatalog(message.KatLegemiddeldose.OppfLegemiddeldose, table);
				}
				if (message.KatLegemiddelpakning != null)
				{
					AddRowsForKatalog(message.KatLegemiddelpakning.OppfLegemiddelpakning, table);
				}
				if (message.KatStrDosering != null)
				{
					AddRowsForKatalog(message.KatStrDosering.OppfStrDosering, table);
				}

				table.EndLoadData();

				// This drops any earlier staging table first, so the bulk copy always lands in a
				// freshly created, empty table.
				CreateTemporaryTable();

				// The cast requires the context's connection to be a SqlConnection; any other type
				// throws InvalidCastException.
				var sqlBulkCopy = new SqlBulkCopy((SqlConnection)dataContext.Connection);
				// Rows go to the server in batches of 10000, so 25000 rows are sent in three
				// batches. A timeout of 0 removes the time limit.
				sqlBulkCopy.BatchSize = 10000;
				sqlBulkCopy.BulkCopyTimeout = 0;
				sqlBulkCopy.DestinationTableName = "TemporaryFestRecords";
				sqlBulkCopy.ColumnMappings.Add("Id", "Id");
				sqlBulkCopy.ColumnMappings.Add("IsActive", "IsActive");

				sqlBulkCopy.WriteToServer(table);
			}
		}

		private void CreateTemporaryTable()
		{
			DeleteTemporaryFestUpdateTable();

			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				dataContext.ExecuteCommand(@"CREATE TABLE TemporaryFestRecords
                                    (
	                                    [Id] [nvarchar](50) NOT NULL,
	                                    [IsActive] [bit] NOT NULL
                                    )");
			}
		}


		public void DeleteTemporaryFestUpdateTable()
		{
			using (var dataContext = dataContextProvider.GetNewDataContext())
			{
				dataContext.ExecuteCommand(@"IF (EXISTS (SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND TABLE_NAME = 'TemporaryFestRecords'))
                                    BEGIN
                                        drop table TemporaryFestRecords
                                    END");
			}
		}

		static private void AddRowsForKatalog(IEnumerable<Common.DataModel.M30.V2013_10_08.typeEnkeltoppforingFest> katalog, DataTable table)
		{
			foreach (var item in katalog)
			{
				// IsActive is true only when Status.V is exactly "A"; any other value, including
				// lowercase, stores false. A null Status throws here.
				table.Rows.Add(item.Id, (item.Status.V == "A"));
			}
		}
	}
}
