/*
 * Restores prescription items that a discharge replaced, walking chains of prescription rows in
 * which each row's LastVibItemId points to the older row it replaced. RestoreVibItemFromDischarge
 * finds the discharge audit, removes the chain items newer than the audited subject, rolls the
 * subject back to its audited version and undoes a deletion made after the audit.
 * CompleteDischargeForItems walks the same chains but sets each item's discharge state to
 * NonDischarged instead of removing it. DeleteAll, allowed only in staging mode, empties the
 * prescription and message tables and deletes the documents they referenced.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Businesslogic;
using FM.Core.Businesslogic.StateMachine;
using FM.Core.Repositories.Impl;
using FM.Core.Exceptions;
using Newtonsoft.Json;

namespace FM.Core.Repositories
{
	public partial class VibItemRepository : IVibItemRepository
	{
		#region Item history restoring

		/// <summary>
		/// Restores prescription item from discharge in audit
		/// </summary>
		/// <param name="restoreAuditId">Audit id of item that needs to be restored</param>
		/// <param name="prescriptionId">Id of the last in the chain version of the item tht needs to be restored</param>
		/// <returns>Restored item at the version of the date when audit event occured</returns>
		public VibItem RestoreVibItemFromDischarge(Guid restoreAuditId, Guid prescriptionId)
		{
			// ret stays null unless the audit is a discharge and a chain is found for
			// prescriptionId.
			VibItem ret = null;
			var audit = auditManager.LoadAuditInfo(restoreAuditId);
			if (audit != null && audit.Operation == PrescriptionOperation.DischargedPrescription)
			{
				var db = this.dataContextProvider.GetNewDataContext();
				var lastOnAudit = audit.CurrentSubjects?.FirstOrDefault(s => s.SourceId == prescriptionId);
				if (lastOnAudit != null)
				{
					var onChain = new List<Guid>();
					// Collects ids from prescriptionId back through LastVibItemId links, stopping
					// before the first id that is an audit subject. For example, with chain C -> B
					// -> A where A is a subject, onChain becomes [C, B], newest first.
					GetOlderOnChain(db, onChain, lastOnAudit.SourceId, audit.Subjects.Select(s => s.SourceId).ToList());
					foreach (Guid id in onChain)
					{
						// Only the result of removing the last, oldest chain entry survives the
						// loop; its Id is then looked up among the audit subjects.
						ret = Remove(LoadVibItemById(id), true, true);
					}
				}
				if (ret != null)
				{
					var subject = audit.Subjects.FirstOrDefault(s => s.SourceId == ret.Id);
					if (subject != null)
					{
						var toRefreshIds = new List<Guid>();
						// Starts at the row whose LastVibItemId is the subject, its direct
						// successor, and gathers every newer row so they are removed before the
						// rollback. If there is no successor, the null id gives an empty list.
						GetNewerOnChain(db, toRefreshIds, db.PrescriptionEntities.Where(p => p.LastVibItemId == subject.SourceId)?.FirstOrDefault()?.Id);
						foreach (Guid id in toRefreshIds)
						{
							Remove(LoadVibItemById(id), true, true);
						}
						// The subject is reloaded after the removals so the rollback works on
						// current state.
						var vi = LoadVibItemById(subject.SourceId.Value, false, true, true);
						RestoreToVersion(vi, subject.SourceVersionId.Value);
						// The undelete runs after the version switch and compares the deletion
						// time with the audit time.
						UnDeleteIfRecent(vi, audit.TimeStamp);
						// Reloaded again so the caller gets the item after both database writes.
						ret = LoadVibItemById(subject.SourceId.Value, false, true, true);
					}
				}
			}
			return ret;
		}

		public void CompleteDischargeForItems(Guid restoreAuditId)
		{
			var audit = auditManager.LoadAuditInfo(restoreAuditId);
			if (audit != null && audit.Operation == PrescriptionOperation.DischargedPrescription)
			{
				var db = this.dataContextProvider.GetNewDataContext();
				foreach (var cs in audit.CurrentSubjects)
				{
					var onChain = new List<Guid>();
					// A null subject gives a null id, which GetOlderOnChain treats as an empty
					// chain.
					GetOlderOnChain(db, onChain, cs?.SourceId, audit.Subjects.Select(a => a.SourceId).ToList());
					foreach (Guid id in onChain)
					{
						UpdateDischargeState(id, DischargeState.NonDischarged);
					}
				}

				foreach (var subject in audit.Subjects)
				{
					var toCompleteIds = new List<Guid>();
					GetNewerOnChain(db, toCompleteIds, db.PrescriptionEntities.Where(p => p.LastVibItemId == subject.SourceId)?.FirstOrDefault()?.Id);
					foreach (Guid id in toCompleteIds)
					{
						UpdateDischargeState(id, DischargeState.NonDischarged);
					}
				}
			}
		}

		/// <summary>
		/// Undoes a deletion or discard only if it happened at or after recentDateTime. A missing
		/// DeletionInfo makes the lifted comparison false, so nothing changes.
		/// </summary>
		private void UnDeleteIfRecent(VibItem vibItem, DateTime recentDateTime)
		{
			if (vibItem != null)
			{
				if ((vibItem.IsDeleted || vibItem.IsDiscarded) && vibItem.DeletionInfo?.DeletedTime >= recentDateTime)
				{
					var ctx = this.dataContextProvider.GetNewDataContext();
					var data =
						from p in ctx.PrescriptionEntities
						from v in p.PrescriptionVersionEntities
						where p.Id == vibItem.Id && v.IsActive
						select new { p, v };
					var result = data.FirstOrDefault();

					if (result != null)
					{
						// For items deleted for the EmptyLib reason, the active version's InVib
						// flag is also set back to true.
						if (result.p.DeletedForReason == CodingSystems.VibItemDeletionReasonExtension.EmptyLib.V)
						{
							result.v.InVib = true;
						}
						
						// All deletion fields are cleared together and written in a single
						// SubmitChanges.
						result.p.DeletedTime = null;
						result.p.IsDeleted = null;
						result.p.DeletedBy = null;
						result.p.IsDiscarded = null;
						result.p.DiscardComment = null;
						result.p.DeletedForReason = null;
						
						ctx.SubmitChanges();
					}
				}
			}
		}

		/// <summary>
		/// Makes versionId the active version by deleting every other version and its child rows.
		/// Nothing happens if the target is missing or already active.
		/// </summary>
		private void RestoreToVersion(VibItem item, Guid versionId)
		{
			if (item != null)
			{
				var ctx = this.dataContextProvider.GetNewDataContext();
				var prescription = ctx.PrescriptionEntities.Where(p => p.Id == item.Id).FirstOrDefault();
				if (prescription != null)
				{
					var versionToSwitchTo = prescription.PrescriptionVersionEntities.FirstOrDefault(v => v.Id == versionId);
					var activeVersion = prescription.PrescriptionVersionEntities.FirstOrDefault(v => v.IsActive);
					if (versionToSwitchTo != null && versionToSwitchTo.Id != activeVersion.Id)
					{
						var act = stateMachine.GetStateMachineForItem(item);
						// While the state machine allows ExpireM5, it expires first and then
						// recurses with a freshly loaded item. Each recursion opens a new context,
						// so the entities loaded here are discarded.
						if (act.CanExpireM5)
						{
							act.ExpireM5();
							RestoreToVersion(this.LoadVibItemById(item.Id), versionId);
							return;
						}

						// Deletes every version except the target, including the one that was
						// active. Its sorted strengths and fest conditions go too, as do
						// anticoagulant rows when the item is an anticoagulant.
						foreach (var v in prescription.PrescriptionVersionEntities.OrderByDescending(v => v.Created))
						{
							if (v.Id != versionId)
							{
								ctx.PrescriptionSortedStrengthEntities.DeleteAllOnSubmit
								(v.PrescriptionSortedStrengthEntities.Select(s => s));
								ctx.PrescriptionFestConditionEntities.DeleteAllOnSubmit
									(v.PrescriptionFestConditionEntities.Select(s => s));
								if (item.IsAnticoagulant)
								{
									ctx.PrescriptionAnticoagulantEntities.DeleteAllOnSubmit
										(ctx.PrescriptionAnticoagulantEntities.Where(x => x.PrescriptionVersionId == v.Id));
								}
								ctx.PrescriptionVersionEntities.DeleteOnSubmit(v);
							}
						}

						// The target becomes the active version, and all queued deletes and this
						// flag are flushed in one SubmitChanges.
						versionToSwitchTo.IsActive = true;
						ctx.SubmitChanges();
					}
				}
			}
		}

		#endregion

		#region Chainlink

		/// <summary>
		/// Recursively appends id and follows LastVibItemId to the older row. It stops on null, an
		/// empty Guid, a missing row or an id in stopList, and that stopping id is not added.
		/// </summary>
		private void GetOlderOnChain(FmDataContext db, List<Guid> idsOnChain, Guid? id, List<Guid?> stopList)
		{
			if (id != null && id.Value != Guid.Empty && !stopList.Contains(id))
			{
				idsOnChain.Add(id.Value);
				var olderId = db.PrescriptionEntities.Where(p => p.Id == id.Value)?.FirstOrDefault()?.LastVibItemId;
				GetOlderOnChain(db, idsOnChain, olderId, stopList);
			}
		}

		/// <summary>
		/// Recursively appends id and follows the row whose LastVibItemId equals it. If several
		/// rows match, FirstOrDefault picks one. The starting id is included.
		/// </summary>
		private void GetNewerOnChain(FmDataContext db, List<Guid> idsOnChain, Guid? id)
		{
			if (id != null && id.Value != Guid.Empty)
			{
				idsOnChain.Add(id.Value);
				var newerId = db.PrescriptionEntities.Where(p => p.LastVibItemId == id)?.FirstOrDefault()?.Id;
				GetNewerOnChain(db, idsOnChain, newerId);
			}
		}


		#endregion


		/// <summary>
		/// Throws unless the system is in staging mode.
		/// </summary>
		public void DeleteAll()
		{
			if (!serviceLocator.Get<ISystemInStagingMode>().Staging)
			{
				throw new MethodOnlyAvailableInStagingModeFaultException();
			}
			using (FmDataContext db = this.dataContextProvider.GetNewDataContext())
			{
				// Document ids are collected before truncation, because the rows that reference
				// them are about to disappear.
				var fileList = db.PrescriptionMessageEntities.Select(item => item.MessageDocumentId.ToString()).ToList();
				fileList.AddRange(db.PrescriptionVersionEntities.Select(item => item.M1DocumentId.ToString()));
				fileList.AddRange(db.PrescriptionVersionEntities.Where(item => item.M5DocumentId.HasValue).Select(item => item.M5DocumentId.Value.ToString()));
				// Only user mail messages tied to a prescription are deleted, by id, rather than
				// truncating the whole table.
				var idList = db.UserMailMessageEntities.Where(item => item.PrescriptionId != null).Select(item => item.Id.ToString()).ToList();
				db.UserMailMessageEntities.DeleteWhereFieldIn("Id", idList);
				// Child tables are emptied before the PrescriptionVersion and Prescription tables
				// they belong to.
				db.PrescriptionActiveIngredientEntities.TruncateTable();
				db.PrescriptionMedicationWarningIgnoreListEntities.TruncateTable();
				db.PrescriptionSortedStrengthEntities.TruncateTable();
				db.PrescriptionFestConditionEntities.TruncateTable();
				db.M8MessageDetails.TruncateTable();
				db.PrescriptionMessageEntities.TruncateTable();
				db.PrescriptionMedicationWarningIgnoreListEntities.TruncateTable();
				db.PrescriptionQuestionEntities.TruncateTable();
				db.PrescriptionVersionEntities.TruncateTable();
				db.PrescriptionProtocolsTemplatesEntities.TruncateTable();
				db.PrescriptionProtocolEntities.TruncateTable();
				db.PrescriptionTemplateEntities.TruncateTable();
				db.PrescriptionSlvStatusEntities.TruncateTable();
				db.PrescriptionEntities.TruncateTable();
				db.InteractionsHandledEntities.TruncateTable();
				db.InteractionTreatmentsHandledEntities.TruncateTable();
				db.TreatmentEntities.TruncateTable();
				// Documents are removed by the id list gathered before truncation.
				db.DocumentEntities.DeleteWhereFieldIn("Id", fileList);
				// The message tables are cleared on the same connection as the data context.
				DeleteAllMessages(db.Connection as SqlConnection);
			}
		}

		/// <summary>
		/// Empties each message queue table while collecting its ContextId values, then deletes the
		/// matching Documents rows in chunks from FmDataContextBase.Chop. It then deletes documents
		/// referenced by MessageLogs, which must run before MessageLogs is truncated because the
		/// subquery reads that table.
		/// </summary>
		private static void DeleteAllMessages(SqlConnection connection)
		{
			var ids = new List<string>();
			ids.AddRange(TruncateTable(connection, "PendingMessages"));
			ids.AddRange(TruncateTable(connection, "DoneMessages"));
			ids.AddRange(TruncateTable(connection, "DuplicateMessages"));
			ids.AddRange(TruncateTable(connection, "ErrorMessages"));
			ids.AddRange(TruncateTable(connection, "PendingMessages"));
			ids.AddRange(TruncateTable(connection, "RetryLimitReachedMessages"));
			ids.AddRange(TruncateTable(connection, "SentMessages"));
			if (ids.Any())
			{
				foreach (var chunk in FmDataContextBase.Chop(ids))
				{
					// Joining with "','" inside the outer quotes builds a list like 'a','b','c'.
					var list = string.Join("','", chunk);
					using (SqlCommand command = new SqlCommand("delete from Documents where Id in ('" + list + "')", connection))
					{
						command.CommandTimeout = 3600;
						command.ExecuteNonQuery();
					}
				}
			}
			using (SqlCommand command = new SqlCommand("delete from Documents where Id in (select messagedocumentid from MessageLogs)", connection))
			{
				command.CommandTimeout = 3600;
				command.ExecuteNonQuery();
			}
			using (SqlCommand command = new SqlCommand("truncate table messagelogs", connection))
			{
				command.CommandTimeout = 3600;
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Reads every ContextId as a Guid before truncating the table, and returns the ids as
		/// strings. The reader is disposed before the truncate command runs on the same connection.
		/// </summary>
		private static IEnumerable<string> TruncateTable(SqlConnection connection, string tableName)
		{
			var ids = new List<string>();
			using (SqlCommand command = new SqlCommand($"SELECT ContextId FROM {tableName}", connection))
			{
				using (SqlDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						ids.Add(reader.GetGuid(reader.GetOrdinal("ContextId")).ToString());
					}
				}
			}
			using (SqlCommand command = new SqlCommand($"truncate table {tableName}", connection))
			{
				command.ExecuteNonQuery();
			}
			return ids;
		}
	}
}
