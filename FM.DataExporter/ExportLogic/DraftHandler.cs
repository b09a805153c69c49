/*
 * Rejects every outstanding draft prescription in the database before an export runs.
 * RejectExistingDraftsAsync asks GetPatientDraftNumber for the patients that have drafts and feeds
 * their ids into a parallel dataflow block. Each worker, HandleSinglePatientAsync, loads that
 * patient's draft items and passes them to RejectDraft, which either clears a recall flag or walks
 * back through undo steps. Workers share the processed counter, the error flag and a lock object,
 * all reset at the start of each run, and each patient's log entry is written under that lock. The
 * returned bool is false once any patient or draft has failed.
 */
namespace FM.DataExporter.ExportLogic
{
    using FM.Common.Framework;
    using FM.Core.Repositories;
    using StructureMap;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Threading.Tasks.Dataflow;
    using DataModel = Common.DataModel;
    using DomainModel = Common.ClientServerApi;
    using FM.DataExporter.Framework;

    /// <summary>
    /// Handle existing draft - reject (delete)
    /// Reject drafts before export
    /// </summary>
    public class DraftHandler : IHandleDrafts
    {
        /// <summary>
        /// Created anew on every RejectExistingDraftsAsync call, so a reused instance never posts
        /// into a completed block.
        /// </summary>
        private ActionBlock<Guid> patientHandler;

        /// <summary>
        /// Number of patients the draft query returned; used only as the denominator of progress
        /// messages.
        /// </summary>
        private int totalPatients;
        /// <summary>
        /// Incremented under locker only when a patient gets past the outer try, so it can end
        /// below totalPatients if a patient fails.
        /// </summary>
        private int numberOfProcessedPatients;
        /// <summary>
        /// Set to true by any worker on failure and not cleared until the next run; read once after
        /// all workers finish.
        /// </summary>
        private bool HasError = false;
        /// <summary>
        /// Serialises the counter, log write and progress report across workers; it is created in
        /// RejectExistingDraftsAsync, so workers depend on that call having run first.
        /// </summary>
        private object locker;

        private readonly IDatabaseExportConfiguration databaseConfiguration;
        private readonly IExportLog exportLog;

        /// <summary>
        /// Constructor for DraftHandler
        /// </summary>
        public DraftHandler(IDatabaseExportConfiguration databaseConfiguration, IExportLog exportLog)
        {
            this.databaseConfiguration = databaseConfiguration;
            this.exportLog = exportLog;
        }

        /// <summary>
        /// Returns a list of PatientIds and the number of drafts
        /// </summary>
        /// <returns>Return list of patient guids and number of drafts</returns>
        public List<Tuple<Guid, int>> GetPatientDraftNumber()
        {
            List<Tuple<Guid, int>> result = new List<Tuple<Guid, int>>();
            using (SqlConnection connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
            using (SqlCommand cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetNumberOfDrafts, connection, this.databaseConfiguration.CommandTimeout))
            {
                if (connection.State != ConnectionState.Open)
                {
                    connection.Open();
                }
                int draftCount = 0;
                Guid id = Guid.Empty;

                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // A row whose PatientId is not a Guid or whose TotalDraftNo is not an
                            // integer is skipped, so the list can be shorter than the query
                            // result, and it is empty when no rows come back.
                            if (Guid.TryParse(reader["PatientId"].ToString(), out id) && int.TryParse(reader["TotalDraftNo"].ToString(), out draftCount))
                            {
                                result.Add(new Tuple<Guid, int>(id, draftCount));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reject draft by lib method
        /// </summary>
        /// <param name="cancellationSource">cancellationSource is used to cancle long running operations (May be after this call)</param>
        /// <returns>Returns false if any draft exception occurs</returns>        
        public async Task<bool> RejectExistingDraftsAsync(CancellationTokenSource cancellationSource)
        {
            // Reset on every call so a reused instance starts counting from zero with no leftover
            // error.
            this.locker = new object();
            this.totalPatients = this.numberOfProcessedPatients = 0;
            this.HasError = false;

            // Each patient runs in its own RequestScope, and up to one patient per processor is
            // handled at once, for example 8 at a time on an 8-core machine.
            this.patientHandler = new ActionBlock<Guid>(
                   async (Guid patientId) =>
                   {
                       using (new RequestScope())
                       {
                           await this.HandleSinglePatientAsync(patientId);
                       }
                   },
                   new ExecutionDataflowBlockOptions
                   {
                       EnsureOrdered = false,
                       MaxDegreeOfParallelism = Environment.ProcessorCount,
                       CancellationToken = cancellationSource.Token
                   });

            // The draft query runs before anything is posted, so totalPatients is known before the
            // first progress message.
            List<Tuple<Guid, int>> patientsToHandle = this.GetPatientDraftNumber();
            this.totalPatients = patientsToHandle.Count;

            foreach (var p in patientsToHandle)
            {
                // With the default unbounded capacity each send is accepted at once; once the
                // token is cancelled the block declines and the returned false is not checked.
                await this.patientHandler.SendAsync(p.Item1);
            }
            //-- Tell blocks to complete (all messages sent). Messages still running need to complete            
            this.patientHandler.Complete();
            // Waits for every patient already running; if the token was cancelled, Completion ends
            // cancelled and this await throws instead of returning.
            await this.patientHandler.Completion;
            // Only a caught exception in a worker makes this false; a patient with no drafts to
            // reject counts as success.
            return !HasError;
        }

        /// <summary>
        /// Method will execute for each patient with drafts
        /// Undo the patient's drafts by calling the backend using the lib
        /// </summary>
        /// <param name="patientId">Patient whose drafts are rejected</param>
        private async Task HandleSinglePatientAsync(Guid patientId)
        {
            // Every step for this patient is collected in one message and logged once at the end,
            // so lines from patients running in parallel don't interleave.
            string message = $"{Environment.NewLine}Started rejecting drafts for patient {patientId}";

            try
            {
                DateTime start = DateTime.Now;
                List<Guid> draftsIdsList = new List<Guid>();
                using (SqlConnection connection = new SqlConnection(this.databaseConfiguration.DatabaseConnectionString))
                using (SqlCommand cmd = DatabaseExportConfiguration.GetCommandWithTimeout(SqlCommandStrings.GetDraftsIdsForPatient, connection, this.databaseConfiguration.CommandTimeout))
                {
                    if (connection.State != ConnectionState.Open)
                    {
                        connection.Open();
                    }

                    var parameter = new SqlParameter()
                    {
                        ParameterName = "@patientId",
                        Value = patientId,
                    };

                    // The patient id is bound as a parameter rather than written into the SQL
                    // text.
                    cmd.Parameters.Add(parameter);

                    Guid tmp = Guid.Empty;

                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Ids that don't parse as a Guid are dropped without notice.
                                if (Guid.TryParse(reader["Id"].ToString(), out tmp))
                                {
                                    draftsIdsList.Add(tmp);
                                }
                            }
                        }
                    }
                }

                message += $"{Environment.NewLine} Found {draftsIdsList.Count} drafts for patient";

                using (new RequestScope())
                {
                    // The repository is resolved inside this RequestScope and used only within it.
                    var itemRepository = ObjectFactory.Container.GetInstance<IVibItemRepository>();

                    foreach (DataModel.VibItem draft in itemRepository.LoadVibItemsByIds(draftsIdsList))
                    {
                        // A failing draft is recorded and flagged, but the loop moves on to the
                        // patient's remaining drafts.
                        try
                        {
                            message += $"{Environment.NewLine} Rejecting draft prescription ({GetDraftDescription(draft)}): {draft.Id} from treatment: {draft.HistoryGroupId}";

                            // RejectDraft returns the item's state after rejection; if that is
                            // still an import draft, one more call rejects the chained draft, and
                            // no further link is followed.
                            DataModel.VibItem finalDraft = RejectDraft(itemRepository, draft);

                            if (finalDraft != null && DataModel.VibItemStates.IsDraftImport(finalDraft.CurrentState, finalDraft.CurrentDraftState, finalDraft.PrescriptionType))
                            {
                                message += $"{Environment.NewLine} Rejecting chained draft prescription ({GetDraftDescription(finalDraft)}): {finalDraft.Id} from treatment: {finalDraft.HistoryGroupId}";

                                RejectDraft(itemRepository, finalDraft);
                            }

                        }
                        catch (Exception ex)
                        {
                            message += $"{Environment.NewLine} {ex.ToString()}";
                            this.HasError = true;
                        }
                    }
                }

                // Keeps counter, log entry and progress line consistent when several patients
                // finish together, e.g. the third of 10 to finish reports "Patient with drafts 3 /
                // 10".
                lock (this.locker)
                { 
                    // Measured inside the lock, so the duration includes any time spent waiting
                    // for it.
                    double ms = (DateTime.Now - start).TotalMilliseconds;

                    numberOfProcessedPatients++;
                    message += $"{Environment.NewLine}Ended rejecting drafts for patient {patientId} - took {ms.ToString()}ms";

                    this.exportLog.Log(message);
                    ReportProgress.Report($"Patient with drafts {numberOfProcessedPatients} / {totalPatients}");
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-draft loop, such as the id query, land here; the
                // patient isn't counted as processed, and its partial message is logged before the
                // exception.
                ReportProgress.ReportError();
                exportLog.Log($"{message}");
                exportLog.Log(ex.ToString());
                this.HasError = true;
            }
        }

        /// <summary>
        /// Method to generate a description of the draft
        /// </summary>
        /// <returns>String representation of the draft</returns>
        private string GetDraftDescription(DataModel.VibItem item)
        {
            // Checks run in this order and the first match wins, so an item flagged both as recall
            // and as proposed to stop is described as Recall; an item matching none is New.
            if (item.PrescriptionProperties.IsDraftRecall)
            {
                return "Recall";
            }
            else if (item.PrescriptionProperties.IsProposedToSeponate)
            {
                return "Stop";
            }
            else if (DomainModel.VibItemDraftStates.IsLinkDraft(item.CurrentDraftState))
            {
                return "Link";
            }
            else if (DomainModel.VibItemDraftStates.IsRenewalDraft(item.CurrentDraftState))
            {
                return "Renew";
            }
            else if (DomainModel.VibItemDraftStates.IsImportDraft(item.CurrentDraftState))
            {
                return "Import";
            }

            return "New";
        }

        /// <summary>
        /// Method to reject a draft using the FM.Core lib 
        /// </summary>
        private DataModel.VibItem RejectDraft(IVibItemRepository vibItemRepository, DataModel.VibItem item)
        {
            DataModel.VibItem result = null;
            bool rejectNextState;

            // A recall draft outside the import chain is rejected without any undo, by clearing
            // the recall flag, reason, requester and comment fields and saving with the
            // Prescription update flag.
            if (!DomainModel.VibItemDraftStates.IsOnImportDraftChain(item.CurrentDraftState) && item.PrescriptionProperties.IsDraftRecall)
            {
                item.PrescriptionProperties.IsDraftRecall = false;
                item.RecallReason = null;
                item.RecallRequestedByUserId = null;
                item.RecalledRfComment = null;
                item.RecalledRfDate = null;
                vibItemRepository.Update(item, VibItemUpdateFlags.Prescription, true);
                result = item;
            }
            else
            {
                // Every other draft is undone step by step, first the item itself with isNewer
                // true, then each item the previous undo returned with isNewer false.
                var initialAuthorGuid = item.AuthoringInfo?.LastChangeMadeByUserId;
                Guid undoId = item.Id;
                bool actualImport = DataModel.VibItemStates.IsDraftImport(item.CurrentState, item.CurrentDraftState, item.PrescriptionType);
                bool isTransactionDraft = item.CurrentDraftState == DomainModel.DraftStates.TransactionDraft;
                bool isDraftReqSignature = item.CurrentDraftState == DomainModel.DraftStates.SignedTransactionDraft || item.CurrentDraftState == DomainModel.DraftStates.Fornyelsesdraft_sig;
                bool isNewer = true;

                do
                {
                    result = vibItemRepository.Undo(undoId, null, isNewer, new List<Guid?>(), false);
                    rejectNextState = false;

                    if (result != null)
                    {
                        // The walk may go on if the start item was an import draft, if the result
                        // is not an import draft, or on the first step for a stop proposal that is
                        // not a transaction draft.
                        bool importCheck = actualImport || !DataModel.VibItemStates.IsDraftImport(result.CurrentState, result.CurrentDraftState, result.PrescriptionType) || (isNewer && item.PrescriptionProperties.IsProposedToSeponate && !isTransactionDraft);

                        // The result must itself be undoable, still a draft, or an imported
                        // prescription.
                        bool canUndoNext = result.CanUndo || result.CurrentState == DataModel.VibItemStates.Draft || result.PrescriptionType == DataModel.CodingSystems.PrescriptionType.ImportedPrescription;

                        bool sameUser = result.AuthoringInfo != null && result.AuthoringInfo.LastChangeMadeByUserId == initialAuthorGuid;
                        bool newerDraftReqSignature = isNewer && isDraftReqSignature;
                        bool undoFromDraft = result.CurrentState == DataModel.VibItemStates.Draft || (item.PrescriptionProperties.IsProposedToSeponate && !isNewer);
                        // Needs authoring info on the result plus either the same last editor as
                        // the start item (except on the first step from a draft needing a
                        // signature), a result in Draft state, or, after the first step, a stop
                        // proposal.
                        bool userCheck = result.AuthoringInfo != null && ((sameUser && !newerDraftReqSignature) || undoFromDraft);

                        // All three checks must hold to undo again; e.g. the first undo returns X
                        // passing them all, so X.Id is undone, which returns Y with CanUndo false,
                        // not in Draft state and not imported, so the walk stops with Y.
                        rejectNextState = importCheck & canUndoNext & userCheck;

                        undoId = rejectNextState ? result.Id : Guid.Empty;
                        isNewer = false;
                    }
                }
                while (rejectNextState == true);
            }

            // If the last undo returned null, the start item is reloaded by id so the caller sees
            // its stored state.
            return result ?? vibItemRepository.LoadVibItemById(item.Id);
        }
    }
}
