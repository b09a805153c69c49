using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.M6.V2013_10_08;
using FM.Common.DataModel.M8.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.PatientWarningCheckers
{
    /// <summary>
    /// Shared parts of the checkers that work from an inbox notice about a pharmacy delivery: the
    /// delivery the notice points at, the old/new versions shown side by side, and marking the
    /// notices read once the warning is handled.
    /// </summary>
    public abstract class MailboxTriggeredPatientWarningCheckerBase
    {
        /// <summary>
        /// The notices about a delivery that a handled warning makes obsolete.
        /// </summary>
        private static readonly List<CodedString> DeliveryNoticeSubjects = new List<CodedString>
        {
            CodingSystems.MailBoxItemSubject.M6WithInterventionReceived,
            CodingSystems.MailBoxItemSubject.M8WithInterventionReceived,
            CodingSystems.MailBoxItemSubject.M6ForMedicationNotInFest,
            CodingSystems.MailBoxItemSubject.M8ForMedicationNotInFest
        };

        private readonly IDocumentRepository documentRepository;
        protected readonly IInboxRepository inboxRepository;

        protected MailboxTriggeredPatientWarningCheckerBase(IDocumentRepository documentRepository, IInboxRepository inboxRepository)
        {
            this.documentRepository = documentRepository;
            this.inboxRepository = inboxRepository;
        }

        /// <summary>
        /// The delivery (M6 or M8 report) of the message the notice points at; null when the notice
        /// has another subject, no message, or the message holds no delivery report.
        /// </summary>
        protected Utlevering GetDelivery(MailBoxItem mailItem, VibItem vibItem, IList<CodedString> subjects)
        {
            if (mailItem == null || vibItem == null || !mailItem.DocumentId.HasValue || !subjects.Any(s => s == mailItem.SubjectId))
            {
                return null;
            }

            var message = documentRepository.LoadByDocumentId<MsgHead>(mailItem.DocumentId.Value)?.Item2;
            if (message == null)
            {
                return null;
            }
            if (message.ExistsSingleDocumentOfType<UtleveringsrapportRekvirent>())
            {
                return message.FindSingleDocument<UtleveringsrapportRekvirent>().Utlevering;
            }
            if (message.ExistsSingleDocumentOfType<UtleveringsrapportFastlege>())
            {
                return message.FindSingleDocument<UtleveringsrapportFastlege>().Utlevering;
            }
            return null;
        }

        /// <summary>
        /// The fields of a prescription the warning shows for its old and its new version.
        /// </summary>
        protected PrescriptionDiffVersion CreatePrescriptionDiffVersion(VibItem vibItem)
        {
            var document = vibItem.Prescription?.ReseptDokLegemiddel;
            return new PrescriptionDiffVersion
            {
                NavnFormStyrke = vibItem.PrescriptionName,
                ATC = vibItem.Atc,
                Virkestoff = vibItem.VirkestoffList == null ? null : string.Join(", ", vibItem.VirkestoffList.Select(v => v.Name)),
                PackageSize = document?.Mengde == null ? null : $"{document.Mengde.V} {document.Mengde.U}".Trim(),
                Dosing = document?.Forskrivning?.DosVeiledEnkel,
                RefusjonHjemmel = document?.RefHjemmel?.DN,
                RefusjonsKode = document?.RefKode == null ? null : document.RefKode.DN ?? document.RefKode.V,
                Reiterations = document?.Reiterasjon ?? 0
            };
        }

        /// <summary>
        /// Marks read every unread delivery notice of the prescription.
        /// </summary>
        protected void MarkRelatedInboxNotificationsAsRead(Guid patientId, Guid prescriptionId)
        {
            inboxRepository.MarkItemsAsRead(patientId, prescriptionId, DeliveryNoticeSubjects);
        }
    }
}
