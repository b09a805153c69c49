using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.M6.V2013_10_08;
using FM.Common.DataModel.M8.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Utlevering.V2013_10_08;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The counting, undo-switching and Get* lookups of the repository: plain LINQ to SQL over the prescriptions
    /// (PrescriptionEntity), their versions (PrescriptionVersionEntity, the active one is IsActive) and their history
    /// chains (TreatmentEntity; a prescription's TreatmentId is its chain's history group id).
    /// </summary>
    public partial class VibItemRepository
    {
        public DraftCountInfo CountDraftsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var drafts = (from p in db.PrescriptionEntities
                          from v in p.PrescriptionVersionEntities
                          where p.TreatmentEntity.PatientId == patientId && v.IsActive && p.IsHeadOfHistoryChain
                                && (p.IsDeleted == null || p.IsDeleted == false) && (p.IsDiscarded == null || p.IsDiscarded == false)
                                && (v.IsDraftRecall == true || v.CurrentState == VibItemStates.Draft.V || v.IsProposedToSeponate == true)
                          select v).ToList();

            // A recall draft and a stop proposal count as such whatever their state; the other drafts count by
            // whether they only register the medication or prescribe it.
            var recalls = drafts.Where(v => v.IsDraftRecall == true).ToList();
            var proposals = drafts.Except(recalls).Where(v => v.IsProposedToSeponate == true).ToList();
            var others = drafts.Except(recalls).Except(proposals).ToList();
            return new DraftCountInfo
            {
                DraftRecallCount = recalls.Count,
                SeponationProposalCount = proposals.Count,
                RegistrationDraftCount = others.Count(v => v.PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly.V),
                PrescriptionDraftCount = others.Count(v => v.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly.V),
                UserIds = drafts.Select(v => v.LastEditedBy).Distinct().ToList()
            };
        }

        public DraftAndPrintoutCounters CountDraftsAndPrintoutsByUserForPatientCreatedAfterGivenDate(Guid patientId, Guid userId, DateTime createdAfter)
        {
            var db = dataContextProvider.GetNewDataContext();
            var draftCount = (from p in db.PrescriptionEntities
                              from v in p.PrescriptionVersionEntities
                              where p.TreatmentEntity.PatientId == patientId && v.IsActive && v.LastEditedBy == userId && v.Created > createdAfter
                                    && (p.IsDeleted == null || p.IsDeleted == false)
                                    && (v.IsDraftRecall == true || v.CurrentState == VibItemStates.Draft.V || v.IsProposedToSeponate == true)
                              select p.Id).Distinct().Count();

            return new DraftAndPrintoutCounters
            {
                DraftCount = draftCount,
                PrintoutCount = CountPrintedPrescriptionForPatient(patientId, userId, createdAfter)
            };
        }

        /// <summary>
        /// The prescriptions of the patient that the user made as printouts (PrescriptionType uRp) after the given time.
        /// </summary>
        public int CountPrintedPrescriptionForPatient(Guid patientId, Guid userId, DateTime sessionCreated)
        {
            var db = dataContextProvider.GetNewDataContext();
            return (from p in db.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where p.TreatmentEntity.PatientId == patientId && v.CreatedBy == userId && v.Created > sessionCreated
                          && v.PrescriptionType == CodingSystems.PrescriptionType.PrintoutPrescription.V && v.CurrentState != VibItemStates.Draft.V
                          && (p.IsDeleted == null || p.IsDeleted == false)
                    select p.Id).Distinct().Count();
        }

        /// <summary>
        /// The history chain (treatment) is created for the patient when no treatment has the id yet.
        /// </summary>
        public void CreateTreatmentIfNeeded(Guid treatmentId, Guid patientId, Guid? externalId)
        {
            var db = dataContextProvider.GetNewDataContext();
            if (db.TreatmentEntities.Any(t => t.Id == treatmentId))
                return;

            db.TreatmentEntities.InsertOnSubmit(new TreatmentEntity { Id = treatmentId, PatientId = patientId, ExternalId = externalId });
            db.SubmitChanges();
        }

        public void DisableUndo(List<Guid> linkedIds)
        {
            var db = dataContextProvider.GetNewDataContext();
            foreach (var version in db.PrescriptionVersionEntities.Where(v => linkedIds.Contains(v.PrescriptionId) && v.CanUndo).ToList())
                version.CanUndo = false;
            db.SubmitChanges();
        }

        public void DisableUndoForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var versions = from p in db.PrescriptionEntities
                           from v in p.PrescriptionVersionEntities
                           where p.TreatmentEntity.PatientId == patientId && v.CanUndo
                           select v;
            foreach (var version in versions.ToList())
                version.CanUndo = false;
            db.SubmitChanges();
        }

        /// <summary>
        /// The patient's items whose undo is still open, as (id, medication name) for the undo list. The full CanUndo
        /// rule (age, state, head of chain) is the one the loaded item carries.
        /// </summary>
        public IList<Tuple<Guid, string>> GetUndoableVibItemIds(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var ids = (from p in db.PrescriptionEntities
                       from v in p.PrescriptionVersionEntities
                       where p.TreatmentEntity.PatientId == patientId && v.IsActive && v.CanUndo && p.IsHeadOfHistoryChain
                       orderby v.Created descending
                       select p.Id).ToList();

            return LoadVibItemsByIds(ids)
                      .Where(item => item.CanUndo)
                      .Select(item => new Tuple<Guid, string>(item.Id, item.PrescriptionName))
                      .ToList();
        }

        public string GetUndoableVibItemDescription(Guid prescriptionId)
        {
            return LoadVibItemById(prescriptionId, false, true)?.PrescriptionName;
        }

        /// <summary>
        /// Patients with prescriptions that have waited for signing or sending (M1/M5 pending or failed) since the
        /// expire time or longer.
        /// </summary>
        public IEnumerable<Guid> GetPatientIdsWithExpiredItemsForSigning(DateTime expireTime)
        {
            var pendingStates = new[] { VibItemStates.M1Pending.V, VibItemStates.M1Failed.V, VibItemStates.M5Pending.V, VibItemStates.M5Failed.V };
            var db = dataContextProvider.GetNewDataContext();
            return (from p in db.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where v.IsActive && v.Created <= expireTime && pendingStates.Contains(v.CurrentState) && p.TreatmentId != null
                          && (p.IsDeleted == null || p.IsDeleted == false)
                    select p.TreatmentEntity.PatientId).Distinct().ToList();
        }

        /// <summary>
        /// The PLL entries (treatments with an external id) whose item was replaced by linking after the last M25.1,
        /// with the time it was replaced; the newest replacement per entry.
        /// </summary>
        public List<LinkRemovalInfo> GetPllLibIdsReplacedByLinking(Guid patientId, DateTime? lastM251Date)
        {
            var db = dataContextProvider.GetNewDataContext();
            var replaced = (from p in db.PrescriptionEntities
                            from v in p.PrescriptionVersionEntities
                            where p.TreatmentEntity.PatientId == patientId && p.TreatmentEntity.ExternalId != null && p.IsLib && v.IsActive && v.ReplacedByLinking == true
                            select new { p.TreatmentEntity.ExternalId, Date = v.ReplacedByNewHeadDate ?? v.Created }).ToList();

            return replaced.Where(r => lastM251Date == null || r.Date > lastM251Date.Value)
                           .GroupBy(r => r.ExternalId)
                           .Select(g => new LinkRemovalInfo { ExternalId = g.Key, Date = g.Max(r => r.Date) })
                           .ToList();
        }

        /// <summary>
        /// The local prescription compared with the public copy of its M1 (the one the exchange holds).
        /// </summary>
        public ReseptComparison GetPrescriptionPropertyPairsForLocalAndPublic(VibItem vibItem)
        {
            return new ReseptComparison(vibItem, LoadPreviousVibItemById(vibItem.PreviousVibItemId, false, true));
        }

        public List<string> GetPrescriptionReferenceNumbersForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return db.PrescriptionEntities
                     .Where(p => p.TreatmentEntity.PatientId == patientId && p.RefNr != null && p.RefNr != string.Empty && (p.IsDeleted == null || p.IsDeleted == false))
                     .Select(p => p.RefNr).Distinct().ToList();
        }

        /// <summary>
        /// The exchange ids (ReseptRfId) of the prescriptions in the patient's list.
        /// </summary>
        public IEnumerable<Guid> GetActivePrescriptionRfIdsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var rfIds = (from p in db.PrescriptionEntities
                         from v in p.PrescriptionVersionEntities
                         where p.TreatmentEntity.PatientId == patientId && v.IsActive && v.InVib && p.IsHeadOfHistoryChain && p.ReseptRfId != null
                               && (p.IsDeleted == null || p.IsDeleted == false)
                         select p.ReseptRfId).Distinct().ToList();

            return rfIds.Select(id => Guid.TryParse(id, out var rfId) ? rfId : Guid.Empty).Where(id => id != Guid.Empty).ToList();
        }

        public Guid? GetM1DocumentIdByPrescriptionRfId(string id)
        {
            return GetM1DocumentIdsByPrescriptionRfId(id)?.Item1;
        }

        /// <summary>
        /// The M1 document of the prescription with the exchange id and its public copy, if any; null when no
        /// prescription has the id.
        /// </summary>
        public Tuple<Guid, Guid?> GetM1DocumentIdsByPrescriptionRfId(string id)
        {
            var db = dataContextProvider.GetNewDataContext();
            var ids = (from p in db.PrescriptionEntities
                       from v in p.PrescriptionVersionEntities
                       where p.ReseptRfId == id && v.IsActive
                       orderby v.Created descending
                       select new { v.M1DocumentId, v.PublicM1DocumentId }).FirstOrDefault();

            return ids == null ? null : new Tuple<Guid, Guid?>(ids.M1DocumentId, ids.PublicM1DocumentId);
        }

        public string GetReseptRfIdById(string prescriptionId)
        {
            if (!Guid.TryParse(prescriptionId, out var id))
                return null;

            return dataContextProvider.GetNewDataContext().PrescriptionEntities.Where(p => p.Id == id).Select(p => p.ReseptRfId).FirstOrDefault();
        }

        public User GetRequestedByUserId(Guid prescriptionId)
        {
            var requestedBy = dataContextProvider.GetNewDataContext().PrescriptionEntities.Where(p => p.Id == prescriptionId).Select(p => p.RequestedBy).FirstOrDefault();
            return requestedBy.HasValue ? userRepository.GetUserByUserId(requestedBy.Value) : null;
        }

        /// <summary>
        /// The number of the given prescriptions that are list (LIB) items.
        /// </summary>
        public int GetLibCountsFromPrescriptionId(IEnumerable<Guid> prescriptionIds)
        {
            var ids = prescriptionIds.ToList();
            return dataContextProvider.GetNewDataContext().PrescriptionEntities
                                      .Count(p => ids.Contains(p.Id) && p.IsLib && (p.IsDeleted == null || p.IsDeleted == false));
        }

        public PrescriptionQuestion GetQuestionByQuestionId(Guid? questionId)
        {
            if (!questionId.HasValue)
                return null;

            var db = dataContextProvider.GetNewDataContext();
            var entity = db.PrescriptionQuestionEntities.FirstOrDefault(q => q.Id == questionId.Value);
            if (entity == null)
                return null;

            var questions = new EntitySet<PrescriptionQuestionEntity>();
            questions.Add(entity);
            return LoadPrescriptionQuestions(questions, false, entity.TreatmentId, false).FirstOrDefault();
        }

        /// <summary>
        /// Who stopped the item: the local user's name, or the name the stop came with from outside.
        /// </summary>
        public NameInfoForActiveStop GetStopNamesForHistoryItem(Guid vibItemId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var stop = db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItemId && v.IsActive)
                         .Select(v => new { v.TreatmentStoppedByUserId, v.TreatmentStoppedByExternalName }).FirstOrDefault();
            if (stop == null)
                return null;

            return new NameInfoForActiveStop
            {
                StoppedByName = stop.TreatmentStoppedByUserId.HasValue ? userRepository.GetUserNameByUserId(stop.TreatmentStoppedByUserId.Value) : null,
                StoppedByExternalName = stop.TreatmentStoppedByExternalName
            };
        }

        /// <summary>
        /// The prescriptions of the prescription's history chain whose current version is known to be in the
        /// exchange (InRf).
        /// </summary>
        public IList<VibItem> GetVibItemsOfPrescriptionsLatestKnownAsInRfInHistoryOfPrescription(Guid prescriptionId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatmentId = db.PrescriptionEntities.Where(p => p.Id == prescriptionId).Select(p => p.TreatmentId).FirstOrDefault();
            if (treatmentId == null)
                return new List<VibItem>();

            var ids = (from p in db.PrescriptionEntities
                       from v in p.PrescriptionVersionEntities
                       where p.TreatmentId == treatmentId && v.IsActive && v.CurrentState == VibItemStates.InRf.V
                       orderby v.Created descending
                       select p.Id).ToList();

            return LoadVibItemsByIds(ids).ToList();
        }

        /// <summary>
        /// The head of the chain whose prescription was renewed under newReseptId or whose treatment has the external
        /// id; null when none.
        /// </summary>
        public Guid? GetHeadVibItemByNewReseptIdOrExternalId(string newReseptId, Guid? externalId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return (from p in db.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where v.IsActive && p.IsHeadOfHistoryChain && (p.IsDeleted == null || p.IsDeleted == false)
                          && ((newReseptId != null && p.NewReseptId == newReseptId) || (externalId != null && p.TreatmentEntity.ExternalId == externalId))
                    orderby v.Created descending
                    select (Guid?)p.Id).FirstOrDefault();
        }

        /// <summary>
        /// As GetHeadVibItemByNewReseptIdOrExternalId, but only an item in the list (head of its chain) or a deleted
        /// one counts.
        /// </summary>
        public Guid? GetInVibOrDeletedVibItemIdByNewReseptIdOrExternalId(string newReseptId, Guid? externalId)
        {
            var db = dataContextProvider.GetNewDataContext();
            return (from p in db.PrescriptionEntities
                    from v in p.PrescriptionVersionEntities
                    where v.IsActive && ((v.InVib && p.IsHeadOfHistoryChain) || p.IsDeleted == true)
                          && ((newReseptId != null && p.NewReseptId == newReseptId) || (externalId != null && p.TreatmentEntity.ExternalId == externalId))
                    orderby v.Created descending
                    select (Guid?)p.Id).FirstOrDefault();
        }

        /// <summary>
        /// The patient's prescription that has received deliveries (M8/M81) of the article number, newest delivery
        /// first.
        /// </summary>
        public VibItem GetVibItemThatHasM8MessagesWithVarenummer(string varenummer, Guid patientId)
        {
            if (string.IsNullOrEmpty(varenummer))
                return null;

            var db = dataContextProvider.GetNewDataContext();
            var prescriptionId = (from m in db.PrescriptionMessageEntities
                                  where m.M8MessageDetail.Varenummer == varenummer && m.PrescriptionEntity.TreatmentEntity.PatientId == patientId
                                        && (m.PrescriptionEntity.IsDeleted == null || m.PrescriptionEntity.IsDeleted == false)
                                  orderby m.Received descending
                                  select (Guid?)m.PrescriptionId).FirstOrDefault();

            return prescriptionId.HasValue ? LoadVibItemById(prescriptionId.Value) : null;
        }

        /// <summary>
        /// The patient's list item whose prescription names the package with the article number.
        /// </summary>
        public VibItem GetVibItemThatHasVarenummer(string varenummer, Guid patientId)
        {
            if (string.IsNullOrEmpty(varenummer))
                return null;

            return LoadActiveVibItemsForPatient(patientId, false)
                .FirstOrDefault(item => item.Prescription?.ReseptDokLegemiddel?.Forskrivning?.Legemiddelpakning?.Varenr == varenummer);
        }

        /// <summary>
        /// Of the patient's list items that the exchange answer did not touch (not in updatedVibsFm): those not in the
        /// exchange (NotInRf) are returned as they are; those still marked InRf whose prescription the exchange no
        /// longer holds are set to NotInRf and returned. Without the patient's consent the exchange only shows the
        /// prescriptions of the asking prescriber (userHprId), so only theirs are set.
        /// </summary>
        public IEnumerable<VibItem> GetActiveNotInRfVibsOrThatNeedToCleanInRfState(Guid patientId, IEnumerable<string> rfItems, List<VibItem> vibsFm, List<VibItem> updatedVibsFm, string userHprId)
        {
            var rfIds = new HashSet<string>((rfItems ?? Enumerable.Empty<string>()).Where(id => !string.IsNullOrEmpty(id)), StringComparer.OrdinalIgnoreCase);
            var result = new List<VibItem>();
            var db = dataContextProvider.GetNewDataContext();

            foreach (var item in vibsFm.Where(x => x.InVib && x.PatientId == patientId && updatedVibsFm.All(u => u.Id != x.Id)))
            {
                if (item.CurrentState == VibItemStates.NotInRf)
                {
                    result.Add(item);
                }
                else if (item.CurrentState == VibItemStates.InRf && !string.IsNullOrEmpty(item.RfId) && !rfIds.Contains(item.RfId)
                         && (userHprId == null || item.PrescriberHpr() == userHprId))
                {
                    var version = db.PrescriptionVersionEntities.FirstOrDefault(v => v.PrescriptionId == item.Id && v.IsActive);
                    if (version != null)
                        version.CurrentState = VibItemStates.NotInRf.V;
                    item.CurrentState = VibItemStates.NotInRf;
                    result.Add(item);
                }
            }

            db.SubmitChanges();
            return result;
        }

        /// <summary>
        /// The history chain of the patient's anticoagulant journal that is in use: an anticoagulant treatment whose head
        /// is in the list, carries a journal and is not stopped; the newest when there are more.
        /// </summary>
        public Guid? GetActiveAnticoagulantJournalHistoryGroupId(Guid patientId)
        {
            return AnticoagulantVersions(patientId, true).Where(v => v.HasAkJournal == true)
                .OrderByDescending(v => v.Created).Select(v => v.PrescriptionEntity.TreatmentId).FirstOrDefault();
        }

        /// <summary>
        /// The prescriptions on the patient's anticoagulant treatments; with onlyActiveItems only the chain heads in the
        /// list that are neither deleted nor stopped before today (the rule HasAnticoagulantVibItems uses).
        /// </summary>
        public IEnumerable<VibItem> GetAllAnticoagulantVibItems(Guid patientId, bool onlyActiveItems)
        {
            var ids = AnticoagulantVersions(patientId, onlyActiveItems).OrderByDescending(v => v.Created).Select(v => v.PrescriptionId).ToList();

            return ids.Select(id => LoadVibItemById(id)).Where(item => item != null).ToList();
        }

        /// <summary>
        /// The newest prescription of the chain that holds anticoagulant dosing values and a dosing that is valid for
        /// an anticoagulant; null when none does.
        /// </summary>
        public VibItem GetLastValidAkDosing(Guid historyId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var ids = (from p in db.PrescriptionEntities
                       from v in p.PrescriptionVersionEntities
                       where p.TreatmentId == historyId && v.IsActive && v.PrescriptionAnticoagulantEntity != null
                             && (p.IsDeleted == null || p.IsDeleted == false)
                       orderby v.Created descending
                       select p.Id).ToList();

            return ids.Select(id => LoadVibItemById(id))
                      .FirstOrDefault(item => item != null && item.AntiCoagulantDosingProperties != null && item.IsValidAkDosering);
        }

        public bool GetCanBeAntiCoagulant(string atc, IList<string> ingredientNames)
        {
            return systemConfigurationAkItemRepository.GetCanBeAntiCoagulantByNames(atc, ingredientNames, false);
        }

        /// <summary>
        /// The date a prescription is reported as made for the in-use reading: when the version before the one of
        /// dateTime was a draft, the prescription was made when it left the draft, i.e. at this version's creation.
        /// Null otherwise (the M1's own date then stands).
        /// </summary>
        public DateTime? GetCreationDateForLesVarerIBrukIfPreviousVersionWasDraft(Guid vibItemId, DateTime dateTime)
        {
            var db = dataContextProvider.GetNewDataContext();
            var versions = db.PrescriptionVersionEntities.Where(v => v.PrescriptionId == vibItemId && v.Created <= dateTime)
                             .OrderByDescending(v => v.Created).Take(2).ToList();

            return versions.Count == 2 && VersionIsDraft(versions[1]) && !VersionIsDraft(versions[0]) ? versions[0].Created : (DateTime?)null;
        }

        /// <summary>
        /// The administration (delivery mode) of the prescription's chain day by day up to toTime, newest first: one
        /// entry for each day the mode changed, dated by that day.
        /// </summary>
        public IList<Administrering> GetAdministreringDayHistory(Guid vibItemId, DateTime toTime)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatmentId = db.PrescriptionEntities.Where(p => p.Id == vibItemId).Select(p => p.TreatmentId).FirstOrDefault();
            var modes = (from p in db.PrescriptionEntities
                         from v in p.PrescriptionVersionEntities
                         where (p.Id == vibItemId || (treatmentId != null && p.TreatmentId == treatmentId)) && v.Created <= toTime && v.DeliveryMode != null
                         orderby v.Created
                         select new { v.Created, v.DeliveryMode }).ToList();

            var days = new List<Administrering>();
            foreach (var day in modes.GroupBy(m => m.Created.Date))
            {
                var mode = day.Last().DeliveryMode.Value.ToString();
                if (days.Count == 0 || days[days.Count - 1].Type != mode)
                    days.Add(new Administrering { Type = mode, Dato = day.Key });
            }

            days.Reverse();
            return days;
        }

        /// <summary>
        /// The M1s of the prescription's history chain (newest first), each with the deliveries registered for it (M6,
        /// M8, M81) and its last deliveries (SisteUtlevering). A prescription counts as complete when its deliveries
        /// match its delivery summaries as of the last M96 query.
        /// </summary>
        public IList<MessageNode> GetM1HistoryAndDeliveries(Guid vibItemId, DateTime? m96CompareTime)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatmentId = db.PrescriptionEntities.Where(p => p.Id == vibItemId).Select(p => p.TreatmentId).FirstOrDefault();
            var prescriptions = (from p in db.PrescriptionEntities
                                 from v in p.PrescriptionVersionEntities
                                 where (p.Id == vibItemId || (treatmentId != null && p.TreatmentId == treatmentId)) && v.IsActive
                                       && v.CurrentState != VibItemStates.Draft.V && v.CurrentState != VibItemStates.Start.V
                                 orderby v.Created descending
                                 select new { p.Id, v.M1DocumentId, v.PublicM1DocumentId, v.Created }).ToList();

            var nodes = new List<MessageNode>();
            foreach (var prescription in prescriptions)
            {
                var messages = (from m in db.PrescriptionMessageEntities
                                join d in db.DocumentEntities on m.MessageDocumentId equals d.Id
                                where m.PrescriptionId == prescription.Id
                                select new { m.MessageType, d.Id, d.Data }).ToList();

                var details = new M97Response();
                var deliveries = new List<MessageNode>();
                var items = new List<MessageNode>();
                foreach (var message in messages)
                {
                    if (message.MessageType == CodingSystems.MessageType.MessageTypeSisteUtlevering().V)
                    {
                        var last = ConvertXmlStringToTypedObject<Utlevering>(message.Data);
                        if (last != null)
                            items.Add(new SisteUtleveringNode(message.Id, last.Utleveringsdato));
                        continue;
                    }

                    var head = message.MessageType == CodingSystems.MessageType.MessageTypeM6().V || message.MessageType == CodingSystems.MessageType.MessageTypeM8().V ||
                               message.MessageType == CodingSystems.MessageType.MessageTypeM81().V ? ConvertXmlStringToTypedObject<MsgHead>(message.Data) : null;
                    if (head == null)
                        continue;

                    if (head.ExistsSingleDocumentOfType<UtleveringsrapportRekvirent>())
                    {
                        var m6 = head.FindSingleDocument<UtleveringsrapportRekvirent>();
                        details.AddDetails(m6, head.MsgInfo.GenDate);
                        deliveries.Add(new DeliveryNode(message.Id, m6.Utlevering.Utleveringsdato, head.MsgInfo.GenDate));
                    }
                    else if (head.ExistsSingleDocumentOfType<UtleveringsrapportFastlege>())
                    {
                        var m8 = head.FindSingleDocument<UtleveringsrapportFastlege>();
                        details.AddDetails(m8, head.MsgInfo.GenDate);
                        deliveries.Add(new DeliveryNode(message.Id, m8.Utlevering.Utleveringsdato, head.MsgInfo.GenDate));
                    }
                }

                var summaries = db.PrescriptionDeliverySummaryEntities.Where(s => s.PrescriptionId == prescription.Id).ToList()
                                  .Select(DeliveryRepository.CreateInfoFromEntity).ToList();
                details.CompareToSummaries(summaries, m96CompareTime);

                if (deliveries.Count > 0)
                    items.Insert(0, new DeliveryInfoNode(deliveries));

                nodes.Add(new PrescriptionNode(prescription.M1DocumentId, prescription.Created, details.IsComplete, prescription.PublicM1DocumentId) { Items = items });
            }

            return nodes;
        }
    }
}
