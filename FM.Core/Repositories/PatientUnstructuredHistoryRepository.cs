/*
 * Stores and reads each patient's unstructured history as HTML text in
 * PatientUnstructuredHistoryEntities rows keyed by PatientId. Every method opens its own data
 * context from the provider and disposes it before returning. BulkInsertHistoryForPatients adds
 * rows without looking for existing ones. SetHistoryForPatients updates, inserts or deletes rows
 * per patient, keeps the patient's HasUnstructuredHistory flag in step, and submits everything
 * once at the end.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Core.Repositories.Impl;
    using FM.Common.Utilities;
    public class PatientUnstructuredHistoryRepository : IPatientUnstructuredHistoryRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        public PatientUnstructuredHistoryRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        public string GetHistoryForPatient(Guid patientId)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                // If a patient has several rows, the first one returned is used; null comes back
                // when there are none.
                var html = dataContext.PatientUnstructuredHistoryEntities
                    .Where(x => x.PatientId == patientId)
                    .Select(x => x.HtmlText)
                    .FirstOrDefault();

                return html;
            }
        }

        public void BulkInsertHistoryForPatients(IEnumerable<Tuple<Guid, string>> histories)
        {
            using (var dataContext = this.dataContextProvider.GetNewDataContext())
            {
                // Blank or whitespace-only histories are dropped; the query is deferred and is
                // enumerated by BulkInsert.
                var entities = histories
                    .Where(history => !string.IsNullOrWhiteSpace(history.Item2)) 
                    .Select(history => new PatientUnstructuredHistoryEntity() { Id = SequentialGuid.NewGuid(), PatientId = history.Item1, HtmlText = history.Item2 });

                dataContext.PatientUnstructuredHistoryEntities.BulkInsert(entities);
            }
        }

        public void SetHistoryForPatients(IList<Tuple<Guid, string>> patientIdsAndHistory)
        {
            using (var db = this.dataContextProvider.GetNewDataContext())
            {
                foreach (var historyTuple in patientIdsAndHistory)
                {
                    var patientId = historyTuple.Item1;
                    var history = historyTuple.Item2;
                    // Ids with no matching patient are skipped, so their history rows are neither
                    // written nor deleted.
                    var patientEntity = db.PatientEntities.FirstOrDefault(x => x.Id == patientId);
                    if (patientEntity != null)
                    {
                        // The flag tests IsNullOrEmpty while UpdatePatient tests
                        // IsNullOrWhiteSpace, so a whitespace-only history sets the flag to true
                        // while its rows are deleted.
                        patientEntity.HasUnstructuredHistory = !string.IsNullOrEmpty(history);
                        UpdatePatient(historyTuple.Item2, db, historyTuple.Item1);
                    }
                }
                // A single submit sends all queued inserts, updates and deletes together; if the
                // loop throws first, nothing is written.
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Only queues changes on the given context; the caller submits. A non-blank history
        /// overwrites the first existing row or inserts a new one, and a blank history marks every
        /// row of the patient for deletion.
        /// </summary>
        private static void UpdatePatient(string history, FmDataContext db, Guid patientId)
        {
            if (!string.IsNullOrWhiteSpace(history))
            {
                var unstructHist = db.PatientUnstructuredHistoryEntities.FirstOrDefault(x => x.PatientId == patientId);
                if (unstructHist == null)
                {
                    unstructHist = new PatientUnstructuredHistoryEntity() { Id = SequentialGuid.NewGuid(), PatientId = patientId };
                    db.PatientUnstructuredHistoryEntities.InsertOnSubmit(unstructHist);
                }

                unstructHist.HtmlText = history;
            }
            else
            {
                db.PatientUnstructuredHistoryEntities.DeleteAllOnSubmit(db.PatientUnstructuredHistoryEntities.Where(x => x.PatientId == patientId));
            }
        }
    }
}
