using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Core.Repositories;
using VALMEBEX.Common.ClientServerApi;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the patient's prescription (LIB) history: the history chains as time
    /// lines with their renewals, stops and removals, the details of chosen prescriptions, and the
    /// patient's multidose (M25) and M9.12 messages.
    /// </summary>
    public class WcfLibHistoryService : IWcfLibHistoryService
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IDocumentRepository documentRepository;
        private readonly IMessageLogRepository messageLogRepository;
        private readonly IPatientRepository patientRepository;
        private readonly IPrintLogRepository printLogRepository;

        public WcfLibHistoryService(IVibItemRepository vibItemRepository, IM25MessagesRepository m25MessagesRepository, IDocumentRepository documentRepository, IMessageLogRepository messageLogRepository, IPatientRepository patientRepository, IPrintLogRepository printLogRepository)
        {
            this.vibItemRepository = vibItemRepository;
            this.m25MessagesRepository = m25MessagesRepository;
            this.documentRepository = documentRepository;
            this.messageLogRepository = messageLogRepository;
            this.patientRepository = patientRepository;
            this.printLogRepository = printLogRepository;
        }

        /// <summary>
        /// One item per history chain (the chain heads and their earlier versions), oldest version
        /// first: each version is a renewal on its issue date and covers the time from its treatment
        /// start to its stop (a stop event) when it stopped before the next version was issued, else to
        /// the next version's issue date, or on when it is the unstopped head.
        /// A change of medication within a chain is a new head; stops and removals from the list are
        /// events of their own.
        /// </summary>
        public LibHistoryItems LoadLibHistoryForPatient(Guid patientId)
        {
            var versions = vibItemRepository.LoadAllVibItemInfoForPatient(patientId).OfType<LibItemInfo>()
                .Concat(vibItemRepository.LoadLibItemInfoHistoryForPatient(patientId))
                .ToList();
            var removals = vibItemRepository.LoadRemovalInfo(versions.Select(version => version.VibItemId).ToList());

            var history = new LibHistoryItems();
            foreach (var chain in versions.GroupBy(version => version.HistoryGroupId))
            {
                var ordered = chain.OrderBy(version => version.PrescriptionIssueDate).ThenBy(version => version.PrescriptionCreateTime).ToList();
                LibItemInfo previous = null;
                for (int i = 0; i < ordered.Count; i++)
                {
                    var version = ordered[i];
                    var next = i + 1 < ordered.Count ? ordered[i + 1] : null;
                    var item = history.GetOrCreateItem(chain.Key.ToString(), version.DisplayName, version.LegemiddelId, version.IsPakning, version.IsMerkevare, version.IsVirkestoff,
                                                       version.CanRenew, version.CanRenewWithChange, version.CanChange, version.IsHeadOfHistoryChain,
                                                       version.AtcCodesComplete?.FirstOrDefault(), version.SortedStrength, version.IsProposedToSeponate,
                                                       version.ReasonForIgnoringCaveWarning, version.IsAnticoagulant, version.CanBeAnticoagulant);
                    item.VibItemIds.Add(version.VibItemId);

                    if (previous != null && previous.LegemiddelId != version.LegemiddelId)
                    {
                        item.AddHeadReplaced(previous.VibItemId, version.PrescriptionIssueDate, previous.DisplayName, previous.Dssn, version.DisplayName, version.Dssn,
                                             previous.ReasonForIgnoringCaveWarning, version.ReasonForIgnoringCaveWarning);
                    }
                    else
                    {
                        item.AddRenewal(version.PrescriptionIssueDate, version.Dssn, version.VibItemId, previous?.VibItemId ?? Guid.Empty, version.ReasonForIgnoringCaveWarning);
                    }

                    var start = version.VibItemTreatmentStartDate != DateTime.MinValue ? version.VibItemTreatmentStartDate : version.PrescriptionIssueDate;
                    if (version.VibItemTreatmentStopDate != DateTime.MinValue && (next == null || version.VibItemTreatmentStopDate < next.PrescriptionIssueDate))
                    {
                        item.AddSegment(start, version.VibItemTreatmentStopDate);
                        AddStop(item, version);
                    }
                    else if (next != null)
                    {
                        item.AddSegment(start, next.PrescriptionIssueDate);
                    }
                    else
                    {
                        item.AddOpenSegment(start);
                    }

                    RemovalInfo removal;
                    if (removals != null && removals.TryGetValue(version.VibItemId, out removal))
                    {
                        item.AddRemoval(version.VibItemId, removal.RemovedTime, removal.RemovedBy, removal.Comment);
                    }

                    previous = version;
                }
            }

            history.VibConfirmations = patientRepository.LoadVibConfirmationsForPatient(patientId).ToList();
            history.PrintoutLogs = printLogRepository.LoadPrintoutLogsForPatient(patientId).ToList();
            return history;
        }

        /// <summary>
        /// A stop a user made (here or outside) names who made it; other stops (the end of the
        /// treatment period) are plain stops.
        /// </summary>
        private void AddStop(LibHistoryItem item, LibItemInfo version)
        {
            var stopTime = version.VibItemTreatmentStopActionTime ?? version.VibItemTreatmentStopDate;
            if (version.VibItemTreatmentStopStoppedActivelyByUser || !string.IsNullOrEmpty(version.VibItemTreatmentStoppedByExternalName))
            {
                var names = vibItemRepository.GetStopNamesForHistoryItem(version.VibItemId);
                item.AddActiveStop(version.VibItemId, stopTime, names?.StoppedByName ?? names?.StoppedByExternalName ?? version.VibItemTreatmentStoppedByExternalName, version.ApprovedBy);
            }
            else
            {
                item.AddStop(version.VibItemId, stopTime);
            }
        }

        /// <summary>
        /// The details of the chosen prescriptions (those that are LIB items), as the history screen
        /// copies them.
        /// </summary>
        public IList<LibItemHistoryInfo> LoadLibInfo(IList<Guid> vibItemIds)
        {
            return vibItemRepository.LoadVibItemInfoByIds(vibItemIds).OfType<LibItemInfo>()
                .Select(info => new LibItemHistoryInfo
                {
                    MedicationName = info.DisplayName,
                    Atc = info.AtcCodesComplete?.FirstOrDefault(),
                    Dosage = info.Dosering ?? string.Empty,
                    TreatmentStart = info.VibItemTreatmentStartDate != DateTime.MinValue ? info.VibItemTreatmentStartDate : (DateTime?)null,
                    PrescriptionDate = info.PrescriptionIssueDate,
                    PrescriptionStopDate = info.VibItemTreatmentStopDate != DateTime.MinValue ? info.VibItemTreatmentStopDate : (DateTime?)null,
                    ReiterationCount = info.Reiterasjon,
                    HasDeliveries = info.LastDeliveryDate != DateTime.MinValue,
                    Application = info.Bruksomrade,
                    Indication = info.Indication,
                    Usage = info.Bruk,
                    Amount = info.Amount.HasValue ? (info.Amount.Value.ToString(CultureInfo.CurrentCulture) + " " + info.AmountUnit).Trim() : info.PackageInformation
                })
                .ToList();
        }

        public IList<M25Item> LoadMultidoseHistoryForPatient(Guid patientId)
        {
            return m25MessagesRepository.GetAllM25MessagesForPatient(patientId);
        }

        /// <summary>
        /// The stored M25 message document; null when there is none.
        /// </summary>
        public XElement GetM25Message(Guid m25DocumentId)
        {
            var message = documentRepository.LoadByDocumentId<MsgHead>(m25DocumentId);
            return message?.Item2?.Untyped;
        }

        /// <summary>
        /// The M25 message with this message id; null when none with a stored document has it.
        /// </summary>
        public XElement GetM25MessageByMsgId(Guid m25MessageId)
        {
            return m25MessagesRepository.GetM25Message(m25MessageId.ToString())?.M25Message;
        }

        public bool PatientHasM25History(Guid patientId)
        {
            return m25MessagesRepository.GetAllM25MessagesForPatient(patientId).Any();
        }

        /// <summary>
        /// The M9.12 that answered the M9.11 with this message id; null when none is logged.
        /// </summary>
        public XElement GetM912(string m911MessageId)
        {
            var m912 = messageLogRepository.GetM912(m911MessageId);
            return string.IsNullOrEmpty(m912) ? null : XElement.Parse(m912);
        }
    }
}
