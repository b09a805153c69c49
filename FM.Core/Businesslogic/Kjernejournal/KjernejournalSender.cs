/*
 * Queries the Kjernejournal REST interface for a patient's medications and change notifications,
 * and turns a LegemiddelResponse into a FinnLegemidlerResponse. HandleResponse is the main path.
 * Fault codes either end processing early or set access flags, and each Resept's embedded message
 * strings are deserialized as MsgHead. M1 messages of e-prescriptions and M81 reports of other
 * prescriptions become VibItems, which are compared with the patient's stored items. The results
 * are then wrapped, persisted as external prescriptions, and the collected M81 reports are stored
 * and processed; M25 messages inside the retention window are returned. Injected collaborators are
 * held read-only, and all per-call state is local to HandleResponse.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Core.Businesslogic.ReseptFormidler;
using FM.Core.Businesslogic.Samstemming;
using FM.Core.MessageHandlers.M8;
using FM.Core.Repositories;
using FM.Core.Repositories.Kjernejournal;
using FM.Core.Repositories.Kjernejournal.Api;
using FM.Common.DataModel.M81.V2013_10_08;

namespace FM.Core.Businesslogic.Kjernejournal
{
    using Resept = FM.Core.Repositories.Kjernejournal.Resept;
    public class KjernejournalSender : IKjernejournalSender
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IRfFmVibComparer fmVibComparer;
        private readonly IWrapVibItemsIntoVibItemInfo vibWrapper;
        private readonly IPersistExternalPrescriptions persistExternalPrescriptions;
        private readonly IVibItemBuilder vibItemBuilder;
        private readonly IProcessM8XMessages processM8;
        private readonly IRootDocumentConverter converter;
        private readonly IDocumentRepository documentRepository;
        private readonly IKJRestInterface kjRestInterface;
        private readonly IPatientRepository patientRepository;
        private readonly IClock clock;
        /// <summary>
        /// Shared localisation instance, used only to build the error text for unhandled fault
        /// codes.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        /// <summary>
        /// Default namespace handed to DeserializeMessage for every MsgHead parsed here, both the
        /// messages inside each Resept and the LegemidlerIBruk strings.
        /// </summary>
        private const string MsgHeadNamespace = "http://www.kith.no/xmlstds/msghead/2006-05-24";

        public KjernejournalSender(
            IVibItemRepository vibItemRepository,
            IRfFmVibComparer fmVibComparer,
            IWrapVibItemsIntoVibItemInfo vibWrapper,
            IPersistExternalPrescriptions persistExternalPrescriptions,
            IVibItemBuilder vibItemBuilder,
            IRootDocumentConverter converter,
            IDocumentRepository documentRepository,
            IProcessM8XMessages processM8,
            IKJRestInterface kjRestInterface,
            IPatientRepository patientRepository,
            IClock clock)
        {
            this.vibItemRepository = vibItemRepository;
            this.fmVibComparer = fmVibComparer;
            this.vibWrapper = vibWrapper;
            this.persistExternalPrescriptions = persistExternalPrescriptions;
            this.vibItemBuilder = vibItemBuilder;
            this.processM8 = processM8;
            this.converter = converter;
            this.documentRepository = documentRepository;
            this.kjRestInterface = kjRestInterface;
            this.patientRepository = patientRepository;
            this.clock = clock;
        }

        /// <summary>
        /// Always handled as a non-combined query with no skipped M96 ids, so the KJ items are run
        /// through CompareAndUpdate against the stored items before being returned and persisted.
        /// </summary>
        public FinnLegemidlerResponse LookupPatientMedications(KjLookupOptions options)
        {
            LegemiddelResponse response = kjRestInterface.LookupPatientMedications(options);
            return this.HandleResponse(response, options.PatientId, false);
        }

        /// <summary>
        /// Returns the raw response with no conversion, comparison or persistence; HandleResponse
        /// is public and can process it separately.
        /// </summary>
        public LegemiddelResponse FinnLegemidler(KjLookupOptions options)
        {
            return kjRestInterface.LookupPatientMedications(options);
        }

        public IEnumerable<string> GetPatientsWithUpdates(Dictionary<string, DateTime> patientEntry, string wardEnhId)
        {
            // Keeps the Fnr of an entry only when at least one of the eight change flags is set.
            // ToList builds the filtered list immediately.
            return (from entry in kjRestInterface.DoLegemiddelVarslingLookup(patientEntry, wardEnhId)
                where entry.Resept || entry.M5 || entry.M81 || entry.M14 || entry.M15 || entry.M251 || entry.M252 || entry.M253
                select entry.Fnr).ToList();
        }

        public Dictionary<Guid, KjChanges> GetUpdateReportsForPatients(IEnumerable<KjVarslingPatientInfo> patientsWithKjLookup, string wardEnhId)
        {
            return kjRestInterface.DoLegemiddelVarslingLookup(patientsWithKjLookup, wardEnhId);
        }

        public FinnLegemidlerResponse HandleResponse(LegemiddelResponse response, Guid patientId, bool combinedQuery, HashSet<string> m96ProcessedIds = null)
        {
            // A missing set becomes an empty one, so the Contains check on M1 message ids needs no
            // null guard.
            var m96ProcessedIdsReal = m96ProcessedIds ?? new HashSet<string>();
            var result = new FinnLegemidlerResponse
                         {
                             LastKjLookupFromDate = response?.LastKjLookupFromDate
                         };
            // For the two access-restriction codes the fault text is kept and processing
            // continues, so prescriptions and stored items are still handled. Every other fault
            // check lives only in the else branch.
            if (response?.FaultCode == "KJF-000179")
            {
                result.RestrictedAccessMessages = response.FaultString;
                result.HasRestrictedAccess = true;
            }
            else if (response?.FaultCode == "KJF-000180")
            {
                result.RestrictedAccessMessages = response.FaultString;
                result.HasBlockedAccess = true;
            }
            else
            {
                // Returns a fresh response carrying only NeedsKjKnowledge, so LastKjLookupFromDate
                // is not passed back in this case.
                if (response?.FaultCode == "KJF-000308")
                {
                    return new FinnLegemidlerResponse { NeedsKjKnowledge = true };
                }
                // Any other non-blank fault code or string ends processing with a localized error,
                // before anything is persisted. response cannot be null inside this block, because
                // one of its strings is non-blank.
                if (!string.IsNullOrWhiteSpace(response?.FaultString) || !string.IsNullOrWhiteSpace(response?.FaultCode))
                {
                    result.Error = I18N.S43KjerneJournalFaultMessage(response.FaultCode, response.FaultString);
                    return result;
                }
                // Checked only after the fault checks, so a fault takes precedence over the
                // authentication flag.
                if (response?.NeedsHelseIdAuthentication == true)
                {
                    return new FinnLegemidlerResponse
                    {
                        NeedsHelseIdAuthentication = true
                    };
                }
            }

            // With a null response the method still runs to the end with an empty KJ list: it
            // loads stored items, wraps them and calls persist with nothing to store.
            ObservableCollection<Resept> reseptListe = response?.Reseptliste;
            if (response != null) result.HentetTidspunkt = response.HentetTidspunktLocalTime;
            result.HarLaste = response != null && response.HarLaste;
            List<VibItem> vibItemsFromKj = new List<VibItem>();
            // Keyed by ReseptId. M81 reports are gathered per prescription and processed only
            // after the persist call further down.
            Dictionary<string, List<MsgHead>> m81List = new Dictionary<string, List<MsgHead>>();

            if (reseptListe != null)
            {
                foreach (Resept resept in reseptListe)
                {
                    List<MsgHead> relatedMsgHeads = new List<MsgHead>();

                    // Every embedded message is deserialized; a string that XmlSerializer cannot
                    // parse throws out of HandleResponse.
                    resept.Meldinger?.ToList().ForEach(x => relatedMsgHeads.Add(DeserializeMessage<MsgHead>(x, MsgHeadNamespace)));

                    List<MsgHead> related81s = relatedMsgHeads
                                               .Where(msg => msg.MsgInfo.Type.V == CodingSystems.MessageType.MessageTypeM81().V)
                                               .ToList();

                    // For e-prescriptions only the first M1 becomes an item, and the first M5, if
                    // present, is passed along with it. Their M81 reports are only collected, not
                    // turned into items.
                    if (resept.Eresept)
                    {
                        MsgHead m1MsgHead = relatedMsgHeads.FirstOrDefault(msg => msg.MsgInfo.Type.V == CodingSystems.MessageType.MessageTypeM1().V);
                        // An M1 whose MsgId is in the processed set is skipped, though its M81
                        // reports are still collected below.
                        if (m1MsgHead != null && !m96ProcessedIdsReal.Contains(m1MsgHead.MsgInfo.MsgId))
                        {
                            MsgHead m5MsgHead = relatedMsgHeads.FirstOrDefault(msg => msg.MsgInfo.Type.V == CodingSystems.MessageType.MessageTypeM5().V);
                            M5Info m5Info = new M5Info();
                            if (m5MsgHead != null)
                            {
                                m5Info.UpdateM5(m5MsgHead);
                            }

                            var vibItem1 = this.ConvertToVibItems(m1MsgHead, patientId, resept.Status != null ? CodingSystems.ReseptStatus.FromValue(resept.Status.V) : null, m5Info.M5ConvertedClone, combinedQuery);
                            vibItemsFromKj.Add(vibItem1);
                        }

                        if (related81s.Count > 0)
                        {
                            foreach (var r81 in related81s)
                            {
                                AddOrCreateInM81Dict(m81List, resept.ReseptId, r81);
                            }
                        }
                    }
                    else
                    {
                        // For other prescriptions each M81 report with a dispensing report
                        // document becomes its own item, marked InVib false. Every M81 report is
                        // also collected for later processing.
                        if (related81s.Count > 0)
                        {
                            foreach (var r81 in related81s)
                            {
                                var vib = this.GetVibForM8(r81, patientId);

                                if (vib != null)
                                {
                                    vib.InVib = false;
                                    vibItemsFromKj.Add(vib);
                                }
                                AddOrCreateInM81Dict(m81List, resept.ReseptId, r81);
                            }
                        }
                    }
                }
            }

            // Select and ToList produce a new list, so the RemoveAll below does not change the
            // collection returned by the repository.
            List<VibItem> vibItemsInFm = vibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemsForPatient(patientId).Select(x => x).ToList();

            // && binds tighter than ||, so an item that is not head of its history chain is always
            // removed. Other items are removed only when NotInRf, not in VIB, and sourced from M25
            // via RF or KJ.
            vibItemsInFm.RemoveAll(x => x.CurrentState == VibItemStates.NotInRf &&
                                        x.InVib == false &&
                                        (x.ItemSource == CodingSystems.ItemSource.M25FromRf || x.ItemSource == CodingSystems.ItemSource.M25FromKj) ||
                                        x.IsHeadOfHistoryChain == false);

            IList<VibItemInfoBase> vibItemsInFmRelatedToResponse;

            // Without a combined query the KJ items are compared against the stored items and the
            // comparison result is wrapped. With a combined query the stored items are wrapped
            // unchanged.
            if (!combinedQuery)
            {
                List<VibItem> vibItemsFromProcessedResponses = ProcessResponses(vibItemsFromKj, vibItemsInFm, patientId);
                vibItemsInFmRelatedToResponse = vibWrapper.WrapVibWithCaveAndSlvCheck(vibItemsFromProcessedResponses, patientId).ToList();
            }
            else
            {
                vibItemsInFmRelatedToResponse = vibWrapper.WrapVibWithCaveAndSlvCheck(vibItemsInFm, patientId).ToList();
            }

            result.VibItemsFromFm = vibItemsInFmRelatedToResponse;
            result.VibItemsFromKj = vibItemsFromKj;
            // The KJ items are wrapped separately, and these wrapped infos decide below which
            // items are persisted.
            result.VibItemInfosFromKj = vibWrapper.WrapVibWithCaveAndSlvCheck(vibItemsFromKj, patientId).ToList();

            // Keeps KJ items whose RfId appears as a PrescriptionId among the wrapped infos.
            // Example: items with RfId A and B and infos only for A leaves just A.
            List<VibItem> vibItemsToPersist = vibItemsFromKj.Where(x => result.VibItemInfosFromKj.Select(y => y.PrescriptionId).Contains(x.RfId)).ToList();

            //Drop any changes from KJ that matches a stopped prescription, that isn't recalled
            vibItemsToPersist.RemoveAll(x => x.TreatmentStop != null && x.InVib == false && x.Id != Guid.Empty && x.HistoryGroupId != Guid.Empty);

            // Persists the filtered items together with all wrapped KJ infos, tagged with source
            // Kj, for the patient's limited info.
            this.persistExternalPrescriptions.PersistExternalPrescriptions(this.patientRepository.GetPatientLimitedInfoById(patientId), vibItemsToPersist, result.VibItemInfosFromKj, CodingSystems.ItemSource.Kj);

            foreach (KeyValuePair<string, List<MsgHead>> entries in m81List)
            {
                // Targets the first stored item with RfId equal to the ReseptId, otherwise the
                // first KJ item. If neither exists, ProcessM81 receives null and handles none of
                // that prescription's reports.
                ProcessM81(vibItemsInFm.FirstOrDefault(i => i.RfId == entries.Key) ?? vibItemsFromKj.FirstOrDefault(i => i.RfId == entries.Key), entries.Value, patientId);
            }
            // Always set, so callers get an empty list rather than null when there are no M25
            // messages.
            result.M25s = new List<MsgHead>();
            if (response?.LegemidlerIBruk != null)
            {
                foreach (string m25String in response.LegemidlerIBruk.ToList())
                {
                    var m25 = DeserializeMessage<MsgHead>(m25String, MsgHeadNamespace);
                    if (m25 != null)
                    {
                        // Only M25 messages whose GenDate passes the retention check are returned;
                        // a missing MsgInfo passes null to that check.
                        if (SamstemmingConstants.GenDateIsWithinPllRfRetention(this.clock, m25.MsgInfo?.GenDate))
                        {
                            result.M25s.Add(m25);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Appends to the list for an existing ReseptId, keeping arrival order, and does nothing
        /// for a null dictionary or message.
        /// </summary>
        private static void AddOrCreateInM81Dict(Dictionary<string, List<MsgHead>> m81List, string reseptId, MsgHead m81)
        {
            if (m81List != null && m81 != null)
            {
                if (!m81List.ContainsKey(reseptId))
                {
                    m81List.Add(reseptId, new List<MsgHead> { m81 });
                }
                else
                {
                    m81List[reseptId].Add(m81);
                }
            }
        }

        /// <summary>
        /// Returns null when the message has no single UtleveringsrapportKjernejournal document.
        /// Otherwise processM8 builds an item from the report's dispensing and paper-prescription
        /// data.
        /// </summary>
        private VibItem GetVibForM8(MsgHead msg81, Guid patientId)
        {
            VibItem item = null;

            UtleveringsrapportKjernejournal report = msg81?.FindSingleDocument<UtleveringsrapportKjernejournal>();
            if (report != null)
            {
                item = processM8.GetVibItemForM8X(msg81, report.Utlevering, report.RekvirentPapir, report.Papirresept, true, null, patientId);
            }

            return item;
        }

        /// <summary>
        /// Each report is stored as a document first, and the returned id is passed to
        /// ProcessM8XMessage together with the item's Id. Null messages are skipped, and a null
        /// item skips the whole list.
        /// </summary>
        private void ProcessM81(VibItem item, List<MsgHead> msg81List, Guid patientId)
        {
            foreach (MsgHead msg81 in msg81List)
            {
                if (msg81 != null && item != null)
                {
                    Guid xmlDocumentId = documentRepository.StoreDocument(msg81.ToString(), CodingSystems.MessageType.MessageTypeM81().V);

                    UtleveringsrapportKjernejournal data = msg81?.FindSingleDocument<UtleveringsrapportKjernejournal>();
                    if (data != null)
                    {
                        processM8.ProcessM8XMessage(msg81, data.Utlevering, xmlDocumentId, data.ReferanseM10,
                                                    data.RekvirentPapir, data.Papirresept, true, item?.Id, patientId);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the comparer's result into a new list, which HandleResponse then wraps.
        /// </summary>
        private List<VibItem> ProcessResponses(List<VibItem> vibItemsFromKj, List<VibItem> vibItemsFromFm, Guid patientId)
        {
            return new List<VibItem>(fmVibComparer.CompareAndUpdate(vibItemsFromKj, vibItemsFromFm, patientId, true));
        }

        /// <summary>
        /// Builds a XmlSerializer object in order to be able to parse response from Kjernejournal. The reason for customizing this is because the Kjernejournal
        /// messages does not have namespace information at root element.
        /// </summary>
        private static T DeserializeMessage<T>(string xml, string namespaceName)
        {
            // The string is encoded as UTF-8 bytes so the serializer can read it from a stream; a
            // null xml throws here.
            using (MemoryStream memStream = new MemoryStream(Encoding.UTF8.GetBytes(xml.ToString())))
            {
                // A new serializer is built on each call, using the given namespace as its default
                // namespace.
                var serializer = new XmlSerializer(typeof(T), namespaceName);
                return (T)serializer.Deserialize(memStream);
            }
        }

        /// <summary>
        /// Returns null unless the message type is M1. The message's GenDate becomes the item's
        /// creation date, and the item is built with source Kj.
        /// </summary>
        private VibItem ConvertToVibItems(MsgHead msgHeadFromKj, Guid patientId, CodedString status, MsgHead m5MsgHead, bool combinedQuery)
        {
            VibItem vibItemFromKj = null;
            if (msgHeadFromKj?.MsgInfo?.Type?.V == CodingSystems.MessageType.MessageTypeM1().V)
            {
                DateTime createdDate = msgHeadFromKj.MsgInfo.GenDate;
                vibItemFromKj = vibItemBuilder.CreateVibItemForExternalResept(patientId, msgHeadFromKj, null, createdDate, false, status, CodingSystems.ItemSource.Kj, m5MsgHead, combinedQuery, null);
            }
            return vibItemFromKj;
        }
    }
}
