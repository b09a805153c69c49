/*
 * Runs patient merges, either for one pair of patient objects or for a batch read from a merge
 * file, and posts a system inbox message to the responsible doctor after each successful merge.
 * The single-pair path first refreshes the primary patient from EPJ data through the persister,
 * then merges through the repository. The batch path passes the ID strings from the reader
 * straight to the repository. Both paths share NotifyUserOfMerge, which builds the message from
 * the merge result and the clock. The batch path turns all failures into text in its returned log
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.PatientMerge
{
    public class MergePatients : IMergePatients
    {
        private readonly IPatientMergeFileReader reader;
        private readonly IPatientRepository patientRepository;
        private readonly IEpjPatientPersister epjPatientPersister;
        private readonly IClock clock;
        private readonly IWcfInboxService inboxService;

        public MergePatients(
            IPatientMergeFileReader reader, 
            IPatientRepository patientRepository, 
            IEpjPatientPersister epjPatientPersister,
            IClock clock,
            IWcfInboxService inboxService)
        {
            this.reader = reader;
            this.patientRepository = patientRepository;
            this.epjPatientPersister = epjPatientPersister;
            this.clock = clock;
            this.inboxService = inboxService;
        }


        /// <summary>
        /// The repository merges the object returned by UpdatePatientFromEpj, not the primary
        /// passed in. Exceptions from either call reach the caller, and the result is returned
        /// whether or not the merge succeeded.
        /// </summary>
        public PatientMergeResultInfo Merge(Pasient primary, Pasient secondary, string ansvarligLegeHprId, bool isEpjMerged = false)
        {
            var primaryPatient = epjPatientPersister.UpdatePatientFromEpj(primary, false);
            var result = patientRepository.MergePatients(primaryPatient, secondary, ansvarligLegeHprId, isEpjMerged);
            NotifyUserOfMerge(result);
            return result;
        }

        /// <summary>
        /// Does nothing for a failed result. On success it reads Primary, Secondary and
        /// ResponsibleDoctor from the result, so all three must be set. The subject runs from
        /// secondary to primary, for example "A (Fnr: 1) -&gt; B (Fnr: 2)" when A is merged into B.
        /// </summary>
        private void NotifyUserOfMerge(PatientMergeResultInfo mergeResult)
        {
            if (mergeResult.Success)
            {
                MailBoxItem notificationMail = new MailBoxItem()
                {
                    Id = SequentialGuid.NewGuid(),
                    PatientId = mergeResult.Primary.Id,
                    PatientName = mergeResult.Primary.FullName,
                    ReceiverId = mergeResult.ResponsibleDoctor.Id,
                    Sender = CodingSystems.MailBoxItemSender.System.DN,
                    Unread = true,
                    SubjectId = CodingSystems.MailBoxItemSubject.MergedPatients,
                    SubjectText = string.Format("{0} (Fnr: {1}) -> {2} (Fnr: {3})", mergeResult.Secondary.FullName, mergeResult.Secondary.Patient.Fnr, mergeResult.Primary.FullName, mergeResult.Primary.Patient.Fnr),
                    Sent = clock.Now,
                };

                inboxService.CreateInboxItem(notificationMail);
            }
        }

        /// <summary>
        /// Returns a human-readable log instead of throwing. If parsing fails, the log holds only
        /// the error text and exception, and no merge is run.
        /// </summary>
        public string Merge(string patientMergeFileContents, bool isEpjMerged = false)
        {
            IList<PatientMerge> merges;
            try
            {
                merges = reader.ParsePatientMergeFile(patientMergeFileContents);
            }
            catch (Exception ex)
            {
                return string.Format("Error performing merge.\n\n{0}", ex);
            }
            var result = string.Empty;
            // Each merge has its own try block, so one failure is logged and the loop goes on to
            // the next merge. Entries are joined with no separator, and an empty merge list
            // returns an empty string.
            foreach(var singleMerge in merges) 
            {
                try
                {
                    result += string.Format("Merging primary [{0}] and secondary [{1}].", singleMerge.PrimaryPatientXxxId,
                        singleMerge.SecondaryPatientXxxId);
                    var mergeResult = patientRepository.MergePatients(singleMerge.PrimaryPatientXxxId,
                        singleMerge.SecondaryPatientXxxId, singleMerge.ResponsibleUserHprId, isEpjMerged);
                    if (mergeResult.Success)
                    {
                        NotifyUserOfMerge(mergeResult);
                    }
                    else
                    {
                        // A failed merge that did not throw is logged with the Info text from its
                        // result, and no notification is sent.
                        result += string.Format("Error merging: {0}", mergeResult.Info);
                    }
                }
                catch (Exception ex)
                {
                    result += string.Format("Error merging: {0}", ex);
                }
            }
            return result;
        }
    }
}
