/*
 * Keeps a log of update runs in the FestUpdateLog table. Writes go through parameterized SQL on a
 * connection opened per call, and reads go through a LINQ to SQL data context created fresh per
 * call. A run is created with CreateNewLog, which returns its id, and is later overwritten as a
 * whole with UpdateLog. A null WasUpdateSuccessful marks a run still in progress, while true or
 * false marks a finished run. The read methods pick runs by StartTime, newest first.
 */
using FM.Common.ClientServerApi;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
	public class FestUpdateLogRepository : IFestUpdateLogRepository
	{
		private readonly IDataContextProvider dataContextProvider;
		private readonly IDatabaseConfiguration databaseConfiguration;
		private readonly IProvideSqlConnection sqlConnection;

		public FestUpdateLogRepository(
			 IDataContextProvider dataContextProvider,
			 IDatabaseConfiguration databaseConfiguration,
			 IProvideSqlConnection sqlConnection)
		{
			this.dataContextProvider = dataContextProvider;
			this.databaseConfiguration = databaseConfiguration;
			this.sqlConnection = sqlConnection;
		}


		public Guid CreateNewLog(Guid userId, DateTime? festUpdateTime, string progressText, bool isIncrementalUpdate, bool isAutomaticUpdate)
		{
			using (SqlConnection conn = GetConnection())
			using (SqlTransaction tx = conn.BeginTransaction())
			{
				// The id is made here rather than by the database, so it can be returned to the
				// caller without a second query.
				Guid newLogId = SequentialGuid.NewGuid();
				// StartTime comes from the database server clock via GETDATE(), not from the
				// client. WasUpdateSuccessful is not written here, so its value comes from the
				// column default.
				using (SqlCommand getCmd = new SqlCommand(
					@"INSERT INTO FestUpdateLog(Id, StartTime, UserId, FestUpdateTime, ProgressText, IsIncrementalUpdate, IsAutomaticUpdate)
                                     VALUES (@Id, GETDATE(), @UserId, @FestUpdateTime, @ProgressText, @IsIncrementalUpdate, @IsAutomaticUpdate)",
					conn,
					tx))
				{
					SqlParameter idParam = getCmd.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
					SqlParameter userIdParam = getCmd.Parameters.Add("@UserId", SqlDbType.UniqueIdentifier);
					SqlParameter festUpdateTimeParam = getCmd.Parameters.Add("@FestUpdateTime", SqlDbType.DateTime);
					SqlParameter progressTextParam = getCmd.Parameters.Add("@ProgressText", SqlDbType.NVarChar, Int32.MaxValue);
					SqlParameter isIncrementalParam = getCmd.Parameters.Add("@IsIncrementalUpdate", SqlDbType.Bit);
					SqlParameter isAutomaticParam = getCmd.Parameters.Add("@IsAutomaticUpdate", SqlDbType.Bit);

					idParam.Value = newLogId;
					userIdParam.Value = userId;
					// ADO.NET needs DBNull.Value to send SQL NULL, so null inputs are mapped to it
					// explicitly.
					festUpdateTimeParam.Value = festUpdateTime == null ? (object)DBNull.Value : festUpdateTime.Value;
					progressTextParam.Value = progressText == null ? (object)DBNull.Value : progressText;
					isIncrementalParam.Value = isIncrementalUpdate;
					isAutomaticParam.Value = isAutomaticUpdate;

					getCmd.ExecuteNonQuery();
				}
				tx.Commit();

				return newLogId;
			}
		}

		/// <summary>
		/// Overwrites every column of the row whose Id is log.Id, so the item must be fully filled,
		/// for example one read back with GetUpdateLog. An Id that matches no row updates nothing
		/// and raises no error.
		/// </summary>
		public void UpdateLog(FestUpdateLogItem log)
		{
			using (SqlConnection conn = GetConnection())
			using (SqlTransaction tx = conn.BeginTransaction())
			{
				using (SqlCommand getCmd = new SqlCommand(
					@"UPDATE FestUpdateLog 
                                     SET StartTime = @StartTime, 
                                         UserId = @UserId, 
                                         FestUpdateTime = @FestUpdateTime, 
                                         ProgressText = @ProgressText, 
                                         IsIncrementalUpdate = @IsIncrementalUpdate, 
                                         IsAutomaticUpdate = @IsAutomaticUpdate, 
                                         WasUpdateSuccessful = @WasUpdateSuccessful
                                     WHERE Id = @Id",
					conn,
					tx))
				{
					SqlParameter idParam = getCmd.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
					SqlParameter startTimeParam = getCmd.Parameters.Add("@StartTime", SqlDbType.DateTime);
					SqlParameter userIdParam = getCmd.Parameters.Add("@UserId", SqlDbType.UniqueIdentifier);
					SqlParameter festUpdateTimeParam = getCmd.Parameters.Add("@FestUpdateTime", SqlDbType.DateTime);
					SqlParameter progressTextParam = getCmd.Parameters.Add("@ProgressText", SqlDbType.NVarChar, Int32.MaxValue);
					SqlParameter isIncrementalParam = getCmd.Parameters.Add("@IsIncrementalUpdate", SqlDbType.Bit);
					SqlParameter isAutomaticParam = getCmd.Parameters.Add("@IsAutomaticUpdate", SqlDbType.Bit);
					SqlParameter wasUpdateSuccessfulParam = getCmd.Parameters.Add("@WasUpdateSuccessful", SqlDbType.Bit);

					idParam.Value = log.Id;
					startTimeParam.Value = log.StartTime;
					userIdParam.Value = log.UserId;
					// DateTime.MinValue is treated like null, because SqlDbType.DateTime cannot
					// hold dates before 1753 and sending it would fail.
					festUpdateTimeParam.Value = log.FestUpdateTime == null || log.FestUpdateTime == DateTime.MinValue ? (object)DBNull.Value : log.FestUpdateTime.Value;
					progressTextParam.Value = log.ProgressText == null ? (object)DBNull.Value : log.ProgressText;
					isIncrementalParam.Value = log.IsIncrementalUpdate;
					isAutomaticParam.Value = log.IsAutomaticUpdate;
					// Null keeps the run marked as in progress; a value is written as a bit.
					wasUpdateSuccessfulParam.Value = log.WasUpdateSuccessful != null ? (object)log.WasUpdateSuccessful.GetValueOrDefault() : DBNull.Value;

					getCmd.ExecuteNonQuery();
				}
				tx.Commit();
			}
		}

		public FestUpdateLogItem GetUpdateLog(Guid logId)
		{
			// Returns null when no row has this id.
			return this.dataContextProvider.GetNewDataContext().FestUpdateLogEntities
																.Where(updateLog => updateLog.Id.Equals(logId))
																.Select(updateLog => new FestUpdateLogItem(updateLog.Id, updateLog.StartTime, updateLog.UserId, updateLog.FestUpdateTime, updateLog.ProgressText, updateLog.IsIncrementalUpdate, updateLog.IsAutomaticUpdate, updateLog.WasUpdateSuccessful))
																.FirstOrDefault();
		}

		/// <summary>
		/// Returns the newest run by StartTime as Item1 and the one before it as Item2. With one
		/// row Item2 is null, and with no rows both are null.
		/// </summary>
		public Tuple<FestUpdateLogItem, FestUpdateLogItem> GetLatestUpdatesInfo()
		{
			var query = this.dataContextProvider.GetNewDataContext().FestUpdateLogEntities
																	.OrderByDescending(updateLog => updateLog.StartTime);

			var updateLogs = query.Select(updateLog => new FestUpdateLogItem(updateLog.Id, updateLog.StartTime, updateLog.UserId, updateLog.FestUpdateTime, updateLog.ProgressText, updateLog.IsIncrementalUpdate, updateLog.IsAutomaticUpdate, updateLog.WasUpdateSuccessful))
									.Take(2)
									.ToList();

			FestUpdateLogItem latestLog = updateLogs.Any() ? updateLogs.First() : null;
			FestUpdateLogItem prevToLatestLog = updateLogs.Count() > 1 ? updateLogs[1] : null;

			return new Tuple<FestUpdateLogItem, FestUpdateLogItem>(latestLog, prevToLatestLog);
		}

		public FestUpdateLogItem GetLatestSuccessfulUpdateLog()
		{
			Table<FestUpdateLogEntity> updateLogs = this.dataContextProvider.GetNewDataContext().FestUpdateLogEntities;

			// Casting to DateTime? makes Max return null when there are no successful rows instead
			// of throwing, which the check below relies on.
			DateTime? maxDate = updateLogs.Where(y => y.WasUpdateSuccessful.Equals(true))
											.Max(x => (DateTime?)x.StartTime);

			if (maxDate == null)
				return null;

			// A second query fetches the successful row at that StartTime; if several share it,
			// FirstOrDefault returns one of them. Example: successful runs at 10:00 and 12:00 give
			// maxDate 12:00 and that row.
			return updateLogs.Where(updateLog => updateLog.WasUpdateSuccessful == true && updateLog.StartTime.Equals(maxDate))
											.Select(updateLog => new FestUpdateLogItem(updateLog.Id, updateLog.StartTime, updateLog.UserId, updateLog.FestUpdateTime, updateLog.ProgressText, updateLog.IsIncrementalUpdate, updateLog.IsAutomaticUpdate, updateLog.WasUpdateSuccessful))
											.FirstOrDefault();
		}

		/// <summary>
		/// Only the newest run by StartTime is considered. If it has finished (WasUpdateSuccessful
		/// is set), the result is null even when an older run still has no outcome.
		/// </summary>
		public string GetInfoForUpdateInProgress()
		{
			var latestUpdateLog = this.dataContextProvider.GetNewDataContext().FestUpdateLogEntities
																				.OrderByDescending(y => y.StartTime)
																				.FirstOrDefault();

			if (latestUpdateLog == null
				|| latestUpdateLog.WasUpdateSuccessful != null)
				return null;

			return latestUpdateLog.ProgressText;
		}

		/// <summary>
		/// True once any run is both successful and not incremental; successful incremental runs
		/// alone give false.
		/// </summary>
		public bool HasFullUpdateBeenMade()
		{
			return this.dataContextProvider.GetNewDataContext().FestUpdateLogEntities
									.Where(updateLog => updateLog.WasUpdateSuccessful == true && updateLog.IsIncrementalUpdate == false)
									.Select(updateLog => updateLog.Id)
									.Any();
		}

		/// <summary>
		/// Opens a new connection on every call; callers dispose it through using.
		/// </summary>
		protected SqlConnection GetConnection()
		{
			return this.sqlConnection.OpenConnection(this.databaseConfiguration.DatabaseConnectionString);
		}
	}
}
