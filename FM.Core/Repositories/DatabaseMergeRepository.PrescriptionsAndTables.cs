/*
 * Merges prescriptions and patient-related rows from a secondary database into the primary one
 * behind the data context. Raw SQL readers collect each treatment's prescriptions and a patient's
 * RF-ids grouped by treatment. MergePrescriptionsForSingleTreatment reconciles the two sides into
 * the list to keep, and CopyPrescriptionData soft-deletes a clashing primary prescription before
 * copying the secondary one. The table helpers run INSERT ... SELECT or UPDATE statements that
 * read [secondary].dbo tables and translate ids through TemporaryPatientMapping and
 * TemporaryUserMapping, so those tables must already be filled in the primary database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Repositories.Impl;
namespace FM.Core.Repositories
{
	public partial class DatabaseMergeRepository : IDatabaseMergeRepository
	{
		/// <summary>
		/// Seventeen setting keys held in one static list shared by every instance: twelve
		/// 'System.ForceFestRecordLinkRebuild' keys with a catalogue suffix, and five other
		/// 'System.Force' keys.
		/// </summary>
		private static readonly IList<string> UpdateFestConstants = new List<string> {
			"System.ForceFestRecordLinkRebuildKatVirkestoff",
			"System.ForceFestRecordLinkRebuildKatLegemiddelMerkevare",
			"System.ForceFestRecordLinkRebuildKatLegemiddelpakning",
			"System.ForceFestRecordLinkRebuildKatLegemiddelVirkestoff",
			"System.ForceFestRecordLinkRebuildKatHandelsvare",
			"System.ForceFestRecordLinkRebuildKatDiagnose",
			"System.ForceFestRecordLinkRebuildKatRefusjon",
			"System.ForceFestRecordLinkRebuildKatVilkar",
			"System.ForceFestRecordLinkRebuildKatVarselSlv",
			"System.ForceFestRecordLinkRebuildKatKodeverk",
			"System.ForceFestRecordLinkRebuildKatLegemiddeldose",
			"System.ForceFestRecordLinkRebuildKatByttegruppe",
			"System.ForceFixKortdosePackages",
			"System.ForceInteractionDataRebuild",
			"System.ForceKortdoseReIndex",
			"System.ForceMedicationSearchReIndex",
			"System.ForceProductTreeReIndex"
		};

		/// <summary>
		/// Makes the secondary prescription the version the primary database ends up with. A
		/// primary prescription with the same RF-id is soft-deleted first, and then the secondary
		/// one is copied by PrescriptionId into primaryTreatmentId. Only the first primary match is
		/// flagged, and with no match the copy runs at once.
		/// </summary>
		private void CopyPrescriptionData(global::FM.Core.Repositories.Impl.FmDataContext primaryDb, PrescriptionInfo secondaryPrescription, Guid primaryTreatmentId, Guid? lastPrescriptionId, string secondaryDatabase, bool isHeadOfHistoryChain)
		{
			//Tving merging med nyeste versjon av reseptene
			var prescription = primaryDb.PrescriptionEntities.Where(item => item.ReseptRfId == secondaryPrescription.ReseptRfId).FirstOrDefault();
			if (prescription != null)
			{
				prescription.DeletedBy = userRepository.GetSystemUserId();
				prescription.DeletedForReason = VibItemDeletionReason.ByOwnInitiative.V;
				prescription.DeletedTime = clock.Now;
				prescription.IsDeleted = true;

				// The flag is written here, before the copy step gets the same context.
				primaryDb.SubmitChanges();
			}

			CopyPrescriptionDataForOnePrescription(primaryDb, secondaryPrescription.PrescriptionId, lastPrescriptionId, primaryTreatmentId, isHeadOfHistoryChain, secondaryDatabase);
		}


		/// <summary>
		/// Returns the prescriptions to keep for one treatment by pairing each primary prescription
		/// with a secondary one that has the same PrescriptionId or RF-id. Example: primary P (RF
		/// 'A', iRp, 10:00) and secondary S (RF 'A', iRp, 11:00) give the sorted list [P, S]. Both
		/// are iRp and P is not newer, so P is removed and [S] is returned.
		/// </summary>
		public static IList<PrescriptionInfo> MergePrescriptionsForSingleTreatment(IList<PrescriptionInfo> primaryPrescriptions, IList<PrescriptionInfo> secondaryPrescriptions, IDictionary<Guid, IList<string>> primaryRfIds)
		{
			// Sorted by Created so the history chain keeps its order. Remove works through
			// PrescriptionInfo.Equals (RF-id plus Created); a secondary copy equal to its primary
			// non-iRp pair is removed by reference, so the primary copy stays.
			var result = new List<PrescriptionInfo>(new List<PrescriptionInfo>(primaryPrescriptions.Concat(secondaryPrescriptions)).OrderBy(x => x.Created)).ToList();

			// The cross-treatment filter needs the primary treatment id, taken from the first
			// primary prescription, so it is skipped when the primary side is empty.
			if (primaryPrescriptions.Any())
			{
				var primaryTreatmentId = primaryPrescriptions.First().TreatmentId;
				//Hvis rf-id allerede eksisterer i primaerdatabasen skal vi ikke kopiere den til primaerdatabasen. Dette kan inntreffe hvis primaerpasienten har rf-id'er som ligger lengre bak i
				//historikkkjeden over flere behandlinger enn det vi fant over naar vi sjekket pasienter
				foreach (var secondaryPrescription in secondaryPrescriptions)
				{
					// primaryRfIds maps each primary treatment of the patient to its RF-ids. A
					// secondary prescription whose RF-id already sits under a different primary
					// treatment is dropped, because the primary database holds it there.
					if (primaryRfIds.Any(x => x.Key!=primaryTreatmentId && x.Value.Contains(secondaryPrescription.ReseptRfId)))
						result.Remove(secondaryPrescription);
				}

			}
			
			foreach (var primaryPrescription in primaryPrescriptions)
			{
				var secondaryPrescription = secondaryPrescriptions.FirstOrDefault(x => x.PrescriptionId == primaryPrescription.PrescriptionId || x.ReseptRfId == primaryPrescription.ReseptRfId);
				if (secondaryPrescription == null)
					continue;

				//Hvis begge versjonene er iRp velg den nyeste
				if (primaryPrescription.PrescriptionType == "iRp" && secondaryPrescription.PrescriptionType == "iRp")
				{
					// Keeps the newer version. The one with the smaller Created is removed, and on
					// equal Created the primary copy is removed.
					var item = primaryPrescription.Created > secondaryPrescription.Created ? secondaryPrescription : primaryPrescription;
					result.Remove(item);
				}
				
				//Hvis kun primaryPrescription er iRp fjernes denne
				else if (primaryPrescription.PrescriptionType == "iRp" && secondaryPrescription.PrescriptionType != "iRp")
					result.Remove(primaryPrescription);

				//Hvis kun secondaryPrescription er iRp fjernes denne og primaryPrescription beholdes. Er secondaryPrescription hode i historikkjeden og
				//secondary databasen har flere versjoner, settes primaryPrescription inn paa plassen til secondaryPrescription
				else if (primaryPrescription.PrescriptionType != "iRp" && secondaryPrescription.PrescriptionType == "iRp")
				{
					// When the secondary iRp copy heads its history chain and the secondary side
					// has more than one prescription, the primary copy takes the secondary's slot
					// in the Created order. Otherwise the secondary copy is just dropped.
					if (secondaryPrescription.IsHeadOfHistoryChain && secondaryPrescriptions.Count > 1)
					{
						//legg til primaryPrescription og fjern secondaryPrescription
						if (result.Any(x => ReferenceEquals(x, secondaryPrescription)))
						{
							// The primary copy is removed before IndexOf, because removing an item
							// ahead of the secondary one shifts its index. The ReferenceEquals
							// check skips the swap when the RF-id filter has already dropped the
							// secondary copy.
							result.Remove(primaryPrescription);
							result[result.IndexOf(secondaryPrescription)] = primaryPrescription;
						}
					}
					else
					{
						//fjern secondaryPrescription
						result.Remove(secondaryPrescription);
					}

				}
				
				//Hvis begge er like fjerner vi den som finnes i secondaryDatabase
				else
					result.RemoveAll(x => ReferenceEquals(x, secondaryPrescription));
			}

			return result;
		}

		/// <summary>
		/// Reads one PrescriptionInfo per prescription, with Created and PrescriptionType taken
		/// from its earliest version. If two versions share that earliest time, the prescription
		/// appears once per such version. The context's connection must be an open SqlConnection,
		/// or ExecuteReader throws.
		/// </summary>
		private static IList<PrescriptionInfo> GetPrescriptionsForTreatment(FmDataContext db, Guid treatmentId, bool isPrimary)
		{
			var results = new List<PrescriptionInfo>();

			using (var cmd = new SqlCommand(
				@"SELECT p.Id, p.ReseptRfId, p.LastVibItemId, p.IsHeadOfHistoryChain, v.Created, v.PrescriptionType
                                 FROM Prescriptions p
                                    JOIN PrescriptionVersions v ON v.PrescriptionId = p.Id
                                 WHERE p.TreatmentId = @treatmentId
                                   AND v.Created = (SELECT MIN(v2.Created) FROM PrescriptionVersions v2 WHERE v2.PrescriptionId = v.PrescriptionId)", db.Connection as SqlConnection))
			{
				cmd.Parameters.AddWithValue("@treatmentId", treatmentId);
				using (SqlDataReader Rdr = cmd.ExecuteReader())
				{
					while (Rdr.Read())
					{
						var prescriptionId = (Guid)Rdr[0];
						var reseptRfId = (string)Rdr[1];
						Guid? lastVibItemId = Rdr.IsDBNull(2) ? (Guid?)null : (Guid?)Rdr[2];
						bool isHeadOfHistoryChain = (bool)Rdr[3];
						var created = (DateTime)Rdr[4];
						var prescriptionType = (string)Rdr[5];

						results.Add(new PrescriptionInfo(prescriptionId, reseptRfId, lastVibItemId, isHeadOfHistoryChain, created, prescriptionType, isPrimary, treatmentId));
					}
				}
			}

			return results;
		}

        /// <summary>
        /// Maps each treatment of the patient to the distinct RF-ids of its prescriptions. A
        /// patient without prescriptions gives an empty map.
        /// </summary>
        private static IDictionary<Guid, IList<string>> GetRfIdsForPatient(FmDataContext db, Guid patientId)
		{
			var results = new Dictionary<Guid, IList<string>>();
			var prevTreatmentId = Guid.Empty;
			using (var cmd = new SqlCommand(
				@"SELECT DISTINCT TreatmentId, ReseptRfId
                                 FROM Patients pt
                                    JOIN Treatments t ON t.PatientId = pt.Id
                                    JOIN Prescriptions p ON p.TreatmentId = t.Id
                                 WHERE pt.Id = @patientId
                                 ORDER BY TreatmentId", db.Connection as SqlConnection))
			{
				cmd.Parameters.AddWithValue("@patientId", patientId);
				using (SqlDataReader Rdr = cmd.ExecuteReader())
				{
					while (Rdr.Read())
					{
						var treatmentId = (Guid)Rdr[0];
					    var reseptRfId = (string) Rdr[1];
					    // A list is started only when the treatment id changes, which depends on
					    // ORDER BY TreatmentId. Unordered rows that revisit a treatment would
					    // replace its list and lose the RF-ids already read.
					    if (treatmentId != prevTreatmentId)
						{
							results[treatmentId] = new List<string>();
							prevTreatmentId = treatmentId;
						}
						
						results[treatmentId].Add(reseptRfId);					}
				}
			}

			return results;
		}
		
		/// <summary>
		/// Copies a table's rows for whole secondary patients in one INSERT ... SELECT rooted at
		/// [secondary].dbo.Patients p, where joins must bring in the source under tablePrefix. With
		/// mappedPatients, only patients mapped to a primary patient are read; otherwise only those
		/// with no mapping or no primary id. A non-empty where follows the WHERE condition
		/// directly, so it must start with AND.
		/// </summary>
		private void CopyPatientTable<TEntity>(Table<TEntity> table, string joins, string tablePrefix, IList<string> skipColumns, string secondaryDatabase, Guid mergeLogId, string startLogMessage, string endLogMessage, bool mappedPatients = false, string where = "", bool distinct = false, bool convertPatientMapping = false, bool existField = false) where TEntity : class
		{
			mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Debug, startLogMessage, String.Empty);
			// existField: rows the primary database already holds (same Id) are not copied again.
			if (existField)
				where += $" AND NOT EXISTS (SELECT 1 FROM {table.GetTableNameForEntity()} existing WHERE existing.Id = {tablePrefix}.Id)";

			var tableName = table.GetTableNameForEntity();
			var distinctString = distinct ? "DISTINCT" : "";
			var columns = table.GetTableColumnsAsString(skipColumns: skipColumns);
			var prefixedColumns = table.GetTableColumnsAsString(tablePrefix, skipColumns);
			if (mappedPatients)
			{
				// PatientId is appended to both column lists and filled with the mapped primary
				// patient id, so it must be in skipColumns or it would be named twice.
				var patientColumn = convertPatientMapping ? ", PatientId" : string.Empty;
				var patientValue = convertPatientMapping ? ", tmpPat.PrimaryPatientId" : string.Empty;
				table.Context.ExecuteCommand(String.Format(
							@"INSERT INTO {3} ({0}{7})
                            SELECT {6} {1}{8}
                            FROM [{2}].dbo.Patients p 
                                 JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = p.Id 
                                {4} 
                            WHERE tmpPat.PrimaryPatientId IS NOT NULL
                              {5}", columns, prefixedColumns, EscapeDatabaseName(secondaryDatabase), tableName, joins, where, distinctString, patientColumn, patientValue));
			}
			else
			{
				table.Context.ExecuteCommand(String.Format(
							@"INSERT INTO {3} ({0})
                            SELECT {6} {1}
                            FROM [{2}].dbo.Patients p 
                                LEFT OUTER JOIN TemporaryPatientMapping tmpPat ON tmpPat.SecondaryPatientId = p.Id 
                                {4} 
                            WHERE (tmpPat.SecondaryPatientId IS NULL OR tmpPat.PrimaryPatientId IS NULL)
                              {5}", columns, prefixedColumns, EscapeDatabaseName(secondaryDatabase), tableName, joins, where, distinctString));
			}

			mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Debug, endLogMessage, String.Empty);
		}

		/// <summary>
		/// Copies one secondary treatment's rows into the primary database under primaryPatientId,
		/// where joins must reach alias t and the source under tablePrefix. The text passes
		/// String.Format and then ExecuteCommand. {{0}} survives as {0} for treatmentId, and the
		/// '{1}' placed in the PatientId slot becomes the primaryPatientId parameter.
		/// </summary>
		private static void CopyMappedPatientTreatmentData<TEntity>(Table<TEntity> table, string joins, string tablePrefix, IList<string> userIdColumns, string secondaryDatabase, Guid primaryPatientId, Guid treatmentId, bool distinct = false, string where = "") where TEntity : class
		{
			var tableName = table.GetTableNameForEntity();
			var distinctString = distinct ? "DISTINCT" : "";
			var prefixedColumns = table.GetTableColumns(tablePrefix).ToList();
			var columns = table.GetTableColumns().ToList();

			var patientIdIndex = columns.IndexOf("PatientId");
			if (patientIdIndex >= 0)
				prefixedColumns[patientIdIndex] = "{1}";

			var i = 1;
			var userJoins = "";
			// Each listed user column in the table is read through its own LEFT JOIN, so an
			// unmapped user becomes NULL. Example: prefix 'x' with [CreatedBy, ChangedBy] gives
			// u1.PrimaryUserId and u2.PrimaryUserId, joined on x.CreatedBy and x.ChangedBy. i
			// grows only on a match, so absent columns leave no gap.
			if (userIdColumns != null && userIdColumns.Any())
			{
				foreach (var userIdColumn in userIdColumns)
				{
					var index = prefixedColumns.IndexOf(String.Format("{0}.{1}", tablePrefix, userIdColumn));
					if (index >= 0)
					{
						prefixedColumns[index] = String.Format("u{0}.PrimaryUserId", i);
						userJoins += String.Format("LEFT JOIN TemporaryUserMapping u{0} ON u{0}.SecondaryUserId = {1}.{2} ", i++, tablePrefix, userIdColumn);
					}
				}
			}

			if (!string.IsNullOrEmpty(where))
				where = "AND " + where;
			table.Context.ExecuteCommand(String.Format(
							@"INSERT INTO {3} ({0})
                            SELECT {5} {1}
                            FROM [{2}].dbo.Patients p 
                            {4}
                            {6}
                            WHERE t.Id = {{0}} {7}",
						String.Join(",",columns), String.Join(",",prefixedColumns), EscapeDatabaseName(secondaryDatabase), tableName, joins, distinctString, userJoins, where), treatmentId, primaryPatientId);
		}

		/// <summary>
		/// Copies the rows that belong to one secondary prescription, rooted at
		/// [secondary].dbo.Prescriptions r. It maps user columns like the treatment variant but
		/// keeps PatientId as read.
		/// </summary>
		private static void CopyMappedPatientPrescriptionData<TEntity>(Table<TEntity> table, string joins, string tablePrefix, IList<string> userIdColumns, string secondaryDatabase, Guid prescriptionId, bool distinct = false, string where = "") where TEntity : class
		{
			var tableName = table.GetTableNameForEntity();
			var distinctString = distinct ? "DISTINCT" : "";
			var prefixedColumns = table.GetTableColumns(tablePrefix).ToList();
			var columns = table.GetTableColumns().ToList();

			var i = 1;
			var userJoins = "";
			if (userIdColumns != null && userIdColumns.Any())
			{
				foreach (var userIdColumn in userIdColumns)
				{
					var index = prefixedColumns.IndexOf(String.Format("{0}.{1}", tablePrefix, userIdColumn));
					if (index >= 0)
					{
						prefixedColumns[index] = String.Format("u{0}.PrimaryUserId", i);
						userJoins += String.Format("LEFT JOIN TemporaryUserMapping u{0} ON u{0}.SecondaryUserId = {1}.{2} ", i++, tablePrefix, userIdColumn);
					}
				}
			}

			if (!string.IsNullOrEmpty(where))
				where = "AND " + where;
			table.Context.ExecuteCommand(String.Format(
							@"INSERT INTO {3} ({0})
                            SELECT {5} {1}
                            FROM [{2}].dbo.Prescriptions r 
                            {4}
                            {6}
                            WHERE r.Id = {{0}} {7}",
						String.Join(",", columns), String.Join(",", prefixedColumns), EscapeDatabaseName(secondaryDatabase), tableName, joins, distinctString, userJoins, where), prescriptionId);
		}

		/// <summary>
		/// Rewrites one user-id column in a primary table to the mapped primary user, matching rows
		/// to their secondary counterparts on joinColumnName. The inner joins leave a row unchanged
		/// when its secondary value has no mapping or the row has no counterpart.
		/// </summary>
		private static void UpdateUserId(DataContext db, string secondaryDatabase, string tableName, string updateColumnName, string joinColumnName = "Id")
		{	
			db.ExecuteCommand(String.Format (
							@"UPDATE prim
                          SET {1} = t.PrimaryUserId
                          FROM [{0}].dbo.{2} s
                             JOIN TemporaryUserMapping t ON t.SecondaryUserId = s.{1}
	                         JOIN {2} prim ON s.{3} = prim.{3}", EscapeDatabaseName(secondaryDatabase), updateColumnName, tableName, joinColumnName));
		}

		/// <summary>
		/// Only items whose HerId the primary table lacks are inserted, so for a shared HerId the
		/// primary row wins.
		/// </summary>
		private void CopyAddresseRegisterItems(Table<AdresseRegisterItemEntity> table, string secondaryDatabase, Guid mergeLogId)
		{
			mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Debug, i18N.DbMergeStartCopyAddresseRegisterItems, String.Empty);

			table.Context.ExecuteCommand(String.Format(
							@"INSERT INTO AdresseRegisterItems ({0})
	                        SELECT {1} FROM [{2}].dbo.AdresseRegisterItems s
	                        WHERE NOT EXISTS (SELECT * FROM AdresseRegisterItems WHERE HerId = s.HerId)", 
						table.GetTableColumnsAsString(), table.GetTableColumnsAsString("s"), EscapeDatabaseName(secondaryDatabase)));

			mergeLogRepository.Log(mergeLogId, MergeLogSeverity.Debug, i18N.DbMergeEndCopyAddresseRegisterItems, String.Empty);
		}
        
	}
}
