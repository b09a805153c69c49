/*
 * Works out a single date on which a patient's data last changed, drawn from five sources: removal
 * records, prescriptions signed, approved or printed, faxes sent, telephone registrations saved,
 * and prescription imports. Each source is read by a static compiled query that returns the newest
 * value for the patient, or null. LibUpdateTimeForPatient walks the sources in that order on one
 * data context. It returns today's date as soon as any value falls on today, and otherwise the
 * latest value across all of them.
 */
using System;
using System.Data.Linq;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;
namespace FM.Core.Repositories
{
    public class LibDatesProvider : ILibDatesProvider
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;

        /// <summary>
        /// Casting to DateTime? makes FirstOrDefault yield null when the patient has no rows,
        /// instead of DateTime.MinValue; the other date queries use the same pattern.
        /// </summary>
        private static readonly Func<FmDataContextBase, Guid, DateTime?> getLastImportDatePrecompiledQuery =
            CompiledQuery.Compile((FmDataContextBase db, Guid patientId) =>
                                  (from i in db.PrescriptionImportEntities
                                   where i.PatientId == patientId
                                   orderby i.CreatedTime descending
                                   select (DateTime?)i.CreatedTime)
                                      .FirstOrDefault());

        private static readonly Func<FmDataContextBase, Guid, DateTime?> getLastTelRegSavedDatePrecompiledQuery =
            CompiledQuery.Compile((FmDataContextBase db, Guid patientId) =>
                                  (from tr in db.TelephoneRegistrationEntities
                                   where tr.PatientId == patientId
                                   orderby tr.LastSaved descending
                                   select (DateTime?)tr.LastSaved)
                                      .FirstOrDefault());

        private static readonly Func<FmDataContextBase, Guid, DateTime?> getLastFaxSentDatePrecompiledQuery =
            CompiledQuery.Compile((FmDataContextBase db, Guid patientId) =>
                                  (from ff in db.FaxedFaxEntities
                                   where ff.PatientId == patientId
                                   orderby ff.TransmitStatusTimeReceived descending
                                   select (DateTime?)ff.TransmitStatusTimeReceived)
                                      .FirstOrDefault());

        /// <summary>
        /// Each row's date is the first non-null of its signing, approval and print dates, and the
        /// latest of these is returned, so a draft approved or printed today beats an older signing.
        /// </summary>
        private static readonly Func<FmDataContextBase, Guid, DateTime?>
            getLastErpUrpSignedPrintedOrDraftApprovedPrecompiledQuery = CompiledQuery.Compile((FmDataContextBase db, Guid patientId) =>
                (from p in db.PrescriptionEntities
                 where p.PatientId == patientId
                 let date = (DateTime?)p.DateOfSigning ?? (DateTime?)p.DateApproved ?? (DateTime?)p.DatePrinted
                 orderby date descending
                 select date)
                    .FirstOrDefault());

        /// <summary>
        /// Takes the first row ordered by removal date, with the trigger time used only to break
        /// ties. Both dates come back as a tuple, or null when the patient has no removal rows.
        /// </summary>
        private static readonly Func<FmDataContextBase, Guid, IClock, Tuple<DateTime?, DateTime?>> getLastRemovedDatePrecompiledQuery = CompiledQuery.Compile((FmDataContextBase db, Guid patientId, IClock clock) =>
            (from p in db.PatientIsRemovedFromLibEntities
             where p.PatientId == patientId
             orderby p.LibRemovedDate descending, p.CreateTimePrescriptionUpdateTriggered descending
             select new { p.LibRemovedDate, p.CreateTimePrescriptionUpdateTriggered })
                .Select(i => new Tuple<DateTime?, DateTime?>((DateTime?)i.LibRemovedDate, (DateTime?)i.CreateTimePrescriptionUpdateTriggered))
                .FirstOrDefault());

        public LibDatesProvider(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        /// <summary>
        /// Checks each source in turn, and the first one dated today makes the result today's date
        /// at midnight without querying the rest. When none is today, lastRemoved is reused as a
        /// running maximum. Example: a removal three days ago, a fax yesterday and the other
        /// sources empty give the fax's exact time, while all sources empty give null.
        /// </summary>
        public DateTime? LibUpdateTimeForPatient(Guid patientId)
        {
            DateTime? result;
            var today = clock.Today.Date;
            var db = dataContextProvider.GetNewDataContext();
            var lastRemoved = GetLastRemovedDate(db, patientId);
            // Only the date part is compared, so any time on today's date counts.
            if (lastRemoved != null && today == lastRemoved.Value.Date)
            {
                result = today;
            }
            else
            {
                var lastErpUrpSignedPrintedOrDraftApproved = GetLastErpUrpSignedPrintedOrDraftApproved(db, patientId);
                if (lastErpUrpSignedPrintedOrDraftApproved != null && (today == lastErpUrpSignedPrintedOrDraftApproved.Value.Date))
                {
                    result = today;
                }
                else
                {
                    // A lifted comparison with a null operand is false, so a null candidate
                    // replaces the maximum only when the maximum itself is null, and a non-null
                    // maximum is never lost.
                    if (lastRemoved == null || lastErpUrpSignedPrintedOrDraftApproved > lastRemoved)
                    {
                        lastRemoved = lastErpUrpSignedPrintedOrDraftApproved;
                    }

                    var lastFaxSent = GetLastFaxSent(db, patientId);
                    if (lastFaxSent != null && today == lastFaxSent.Value.Date)
                    {
                        result = today;
                    }
                    else
                    {
                        if (lastRemoved == null || lastFaxSent > lastRemoved)
                        {
                            lastRemoved = lastFaxSent;
                        }

                        var lastTelRegSaved = GetLastTelRegSaved(db, patientId);
                        if (lastTelRegSaved != null && today == lastTelRegSaved.Value.Date)
                        {
                            result = today;
                        }
                        else
                        {
                            if (lastRemoved == null || lastTelRegSaved > lastRemoved)
                            {
                                lastRemoved = lastTelRegSaved;
                            }

                            var lastImported = GetLastImported(db, patientId);
                            if (lastImported != null && today == lastImported.Value.Date)
                            {
                                result = today;
                            }
                            else
                            {
                                if (lastRemoved == null || lastImported > lastRemoved)
                                {
                                    lastRemoved = lastImported;
                                }

                                // Reached only when no source is dated today; this is the latest
                                // of the five dates, or null when all of them are null.
                                result = lastRemoved;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reduces the newest removal row to one date: the later of its removal date and its
        /// update-trigger time, where a null on either side yields the other. Example: removed
        /// yesterday with a trigger today returns the trigger time, and removed today with no
        /// trigger returns the removal date.
        /// </summary>
        private DateTime? GetLastRemovedDate(FmDataContextBase db, Guid patientId)
        {
            DateTime? lastRemoved = null;
            var removed = getLastRemovedDatePrecompiledQuery(db, patientId, clock);
            if (removed != null)
            {
                lastRemoved = removed.Item1;
                lastRemoved = lastRemoved.HasValue && !(lastRemoved < removed.Item2) ? lastRemoved : removed.Item2;
            }

            return lastRemoved;
        }

        /// <summary>
        /// This and the remaining helpers only run their compiled query, and they are static
        /// because they need no injected state.
        /// </summary>
        private static DateTime? GetLastErpUrpSignedPrintedOrDraftApproved(FmDataContextBase db, Guid patientId)
        {
            return getLastErpUrpSignedPrintedOrDraftApprovedPrecompiledQuery(db, patientId);
        }

        private static DateTime? GetLastFaxSent(FmDataContextBase db, Guid patientId)
        {
            return getLastFaxSentDatePrecompiledQuery(db, patientId);
        }

        private static DateTime? GetLastTelRegSaved(FmDataContextBase db, Guid patientId)
        {
            return getLastTelRegSavedDatePrecompiledQuery(db,patientId);
        }

        private static DateTime? GetLastImported(FmDataContextBase db, Guid patientId)
        {
            return getLastImportDatePrecompiledQuery(db,patientId);
        }
    }
}
