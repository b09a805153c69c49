/*
 * Keeps a per-patient signing queue of prescription and recall entries in memory and answers count
 * and status questions about it for the current user. SetPatient must run first: it loads the
 * queue from the vib item repository, or starts an empty one keyed by the patient id. Nearly every
 * other member reads that shared queue field, so calling them earlier dereferences null.
 * AddPrescriptionRecall builds an M5 message through the recall and message head generators and
 * adds a queue entry, and RemoveM5 takes that entry out again. The message info members pass
 * either the whole queue or a session slice to one counting routine, which combines repository
 * lookups, server configuration and the current user's sign and send privileges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Resept;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic
{
    public class SigningQueueManager : ISigningQueueManager
    {
        private readonly IUserInformation userInformation;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IUserRepository userRepository;
        private readonly IDeliveryAgentRepository deliveryAgentRepository;
        private readonly IWcfAddressRegisterService addressRegisterService;
        private readonly IPatientRepository patientRepository;
        private readonly MsgHeadGenerator msgHeadGenerator;
        private readonly IRecallGenerator recallGenerator;
        private readonly IClock clock;
        /// <summary>
        /// The only mutable state. Each SetPatient call replaces it, and AddPrescriptionRecall and
        /// RemoveM5 change its items in place. Its Id is the patient id, which
        /// ConstructMessageCountsObject uses for patient lookups.
        /// </summary>
        private SigningQueue queue;
        private readonly ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions;
        private readonly ICheckUserPrivilege checkUserPrivilege;

        /// <summary>
        /// Only stores its dependencies; the queue stays null until SetPatient is called.
        /// </summary>
        public SigningQueueManager(IVibItemRepository vibItemRepository,
                                    MsgHeadGenerator msgHeadGenerator,
                                    IClock clock,
                                    IUserInformation userInformation,
                                    IServerConfiguration serverConfiguration,
                                    IUserRepository userRepository,
                                    IDeliveryAgentRepository deliveryAgentRepository,
                                    IWcfAddressRegisterService addressRegisterService,
                                    IPatientRepository patientRepository,
                                    IRecallGenerator recallGenerator,
                                    ICheckPrescriptionApproveConditions checkPrescriptionApproveConditions,
                                    ICheckUserPrivilege checkUserPrivilege)
        {
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;
            this.userRepository = userRepository;
            this.deliveryAgentRepository = deliveryAgentRepository;
            this.addressRegisterService = addressRegisterService;
            this.patientRepository = patientRepository;
            this.recallGenerator = recallGenerator;
            this.vibItemRepository = vibItemRepository;
            this.msgHeadGenerator = msgHeadGenerator;
            this.clock = clock;
            this.checkPrescriptionApproveConditions = checkPrescriptionApproveConditions;
            this.checkUserPrivilege = checkUserPrivilege;
        }

        /// <summary>
        /// Must be called before the other members, since they read the queue it sets; the draft
        /// flag and session time go straight to the repository.
        /// </summary>
        public void SetPatient(Guid patientId, bool includeRegistrationOnlyInDraftState = false, DateTime? sessionCreateTime = null)
        {
            // When the repository returns null, an empty queue keyed by the patient id is used, so
            // later reads see no items instead of failing.
            queue = vibItemRepository.LoadQueueForPatient(patientId, includeRegistrationOnlyInDraftState, sessionCreateTime) ?? new SigningQueue { Id = patientId };
        }

        /// <summary>
        /// Server side callback
        /// </summary>
        /// <remarks>Fetches all M5 (elP) pending items count and the list of user ids which created those items </remarks>
        public Tuple<int, IList<Guid>> CountPendingRecallsDoneByAssistantsOrNurses()
        {
            var itemsToBeRecalledList = GetPendingRecallsDoneByAssistantsOrNurses();
            var numberOfItemsToBeRecalled = itemsToBeRecalledList.Count;
            // One entry per recall item, so a user who registered two recalls appears twice; the
            // count therefore always equals the list length.
            var registeredByIds = itemsToBeRecalledList.Select(item => item.RegisteredBy).ToList();

            return new Tuple<int, IList<Guid>>(numberOfItemsToBeRecalled, registeredByIds);
        }

        /// <summary>
        /// Gets the recalls which where made bye assistants and nurses.
        /// </summary>
        private List<QueueItem> GetPendingRecallsDoneByAssistantsOrNurses()
        {
            // Users holding any of these four role names count here; only recall entries (nonempty
            // M5 id) registered by them are kept below.
            var allDraftUsersIds = userRepository.GetUserIdsByRole(new List<string> { "Assistant", "Nurse", "Midwife", "Helsesoster" });

            // Fetch the M5 pending items
            var itemsToBeRecalled = queue.QueueItems.Where(item => item.M5VibItemId != Guid.Empty && allDraftUsersIds.Contains(item.RegisteredBy));

            return itemsToBeRecalled.ToList();
        }

        /// <summary>
        /// Returns the queue's own collection rather than a copy, so callers see later additions
        /// and removals.
        /// </summary>
        public IEnumerable<QueueItem> GetItems()
        {
            return queue.QueueItems;
        }

        /// <summary>
        /// Unsigned messages expire after three days (72 hours).
        /// </summary>
        public int ExpireTimeInHours => 72;

        public IEnumerable<QueueItem> GetExpiredItems()
        {
            // The cutoff is strictly before now minus 72 hours: with now at 12:00 on the fourth
            // day, an entry registered at 11:59 on the first day is expired and one at exactly
            // 12:00 is not.
            var earlierThan = clock.Now.AddHours(-ExpireTimeInHours);
            // ToList snapshots the result, so later changes to the queue do not alter the returned
            // sequence.
            return queue.QueueItems.Where(item => item.Registered < earlierThan).ToList();
        }

        public void RemoveM5(VibItem vibItem)
        {
            // Does nothing when no queue has been loaded or the argument is null, unlike the other
            // members, which assume SetPatient ran.
            if (queue?.QueueItems != null && vibItem != null)
            {
                // An empty item id never matches, so entries without a recall id are never removed
                // here; only the first match is removed.
                var qi = queue.QueueItems.Where(i => vibItem.Id != Guid.Empty && i.M5VibItemId == vibItem.Id).FirstOrDefault();
                if (qi != null)
                {
                    queue.QueueItems.Remove(qi);
                }
            }
        }

        public void AddPrescriptionRecall(VibItem vibItem)
        {
            // Uses the trimmed recall comment when it has non-whitespace text, otherwise the
            // default recall reason; the coded reason comes from the item's RecallReason value.
            XTypedElement tilbakekalling = recallGenerator.NewTilbakekalling(vibItem.RfId, !string.IsNullOrWhiteSpace(vibItem.RecalledRfComment) ? vibItem.RecalledRfComment.Trim() : StringConstants.DefaultRecallReason, null, ConvertRecallReasonToCodedValue.ConvertToCodedValue(vibItem.RecallReason.Value));
            // The M5 message head takes its patient from the converted M1 clone, so the item must
            // carry that clone with its message info.
            MsgHead msgHead = msgHeadGenerator.NewMsgHead(CodingSystems.MessageType.MessageTypeM5(), vibItem.M1ConvertedClone.MsgInfo.Patient, tilbakekalling);

            // The message is attached to the item before the duplicate and empty-id checks, so it
            // is updated even when no queue entry is added or the method then throws.
            vibItem.M5Info.UpdateM5(msgHead);

            // Adds at most one queue entry per recalled item: an existing entry with the same M5
            // id leaves the queue unchanged.
            if (!queue.QueueItems.Where(item => item.M5VibItemId != Guid.Empty && item.M5VibItemId == vibItem.Id).Any())
            {
                var now = clock.Now;

                if (vibItem.Id != Guid.Empty)
                {
                    // The entry records the current time and user, the prescription owner's role,
                    // and the history group id as treatment id; ConstructMessageCountsObject
                    // groups recalls by that treatment id.
                    queue.QueueItems.Add(new QueueItem(now, userInformation.UserId, vibItem.PrescriptionOwnerUserRole)
                    {
                        M5VibItemId = vibItem.Id,
                        TreatmentId = vibItem.HistoryGroupId
                    });
                }
                else
                {
                    throw new ArgumentFaultException("Prescription cannot be recalled since the prescription ID is empty.");
                }
            }
        }

        /// <summary>
        /// Server side callback
        /// </summary>
        /// <remarks>Fetches the counts of all items in the queue, without checking authorization status</remarks>
        public SigningQueueMessageInfo MessageInfo
        {
            get
            {
                // Counts every entry regardless of user or session.
                return ConstructMessageCountsObject(queue.QueueItems);
            }
        }

        /// <summary>
        /// Server side callback
        /// </summary>
        public int CountPendingRecallsForCurrentSession(Guid userId, Guid patientId, DateTime sessionCreateTime)
        {
            // The privilege is resolved for the given user, not the logged-in one.
            var hasLimitedAtcSingSend = checkUserPrivilege.HasLimitedAtcSignSend(userRepository.GetUserByUserId(userId));
            var patientBasicInfo = patientRepository.GetPatientLimitedInfoById(patientId);

            // Counts recall entries the user registered at or after session start. For users with
            // limited ATC sign and send rights, entries whose recalled item falls in a special ATC
            // group for this patient are left out. Because the M5 check comes first and &&
            // short-circuits, the vib item is loaded for every recall entry that reaches the ATC
            // check, before the user and time filters run.
            return queue.QueueItems.Where(item => item.M5VibItemId != Guid.Empty && (!hasLimitedAtcSingSend || !checkPrescriptionApproveConditions.CheckAtcGroupForPatient(vibItemRepository.LoadVibItemById(item.M5VibItemId, false, false, false), patientBasicInfo)) && item.RegisteredBy == userId && item.Registered >= sessionCreateTime).Count();
        }

        public IEnumerable<Guid> GetPrescriptionIdsForItemsInDraftedState(Guid userId, DateTime sessionCreated)
        {
            // Returns the M1 ids of the user's draft entries registered at or after session start;
            // the list is materialised immediately.
            return queue.QueueItems
                        .Where(item => item.RegisteredBy == userId && item.Registered >= sessionCreated && item.CurrentState == VibItemStates.Draft)
                        .Select(item => item.M1VibItemId)
                        .ToList();
        }

        /// <summary>
        /// Server side callback
        /// </summary>
        public NumberOfMessagesToSign GetNumberOfMessagesToSign(string userName)
        {
            NumberOfMessagesToSign numberOfMessagesToSign = null;
            User user = userRepository.GetUserByUserName(userName);
            if (user != null)
            {
                numberOfMessagesToSign = vibItemRepository.GetNumberOfMessagesToSign(user.Id);
            }

            // An unknown user name and a null repository result both yield zero counts rather than
            // null.
            return numberOfMessagesToSign ?? new NumberOfMessagesToSign { NumberOfM1Messages = 0, NumberOfM5Messages = 0 };
        }

        /// <summary>
        /// Server side callback
        /// </summary>
        /// <remarks>Fetches the counts of all items in the queue, for the current session (created after a certain time, i.e. by the current user), without checking authorization status</remarks>
        public SigningQueueMessageInfo GetMessageInfoForCurrentSession(Guid userId, DateTime sessionCreateTime)
        {
            // Same count logic as MessageInfo, restricted to entries this user registered at or
            // after session start.
            return ConstructMessageCountsObject(queue.QueueItems.Where(item => item.RegisteredBy == userId && item.Registered >= sessionCreateTime).ToList());
        }

        /// <summary>
        /// Builds the queue summary in two passes. The first pass walks one recall per treatment
        /// and decides which recalls still need signing, counting drafts and limited-privilege
        /// categories on the way. The second pass walks every entry to count M1 messages, fax
        /// prescriptions and pending M1 categories.
        /// </summary>
        private SigningQueueMessageInfo ConstructMessageCountsObject(IList<QueueItem> items)
        {
            // The queue id doubles as the patient id here.
            var patientBasicInfo = patientRepository.GetPatientLimitedInfoById(queue.Id);

            var draftPrescriptionsRequireApproval = serverConfiguration.DraftPrescriptionsRequireApproval;

            // Keyed by vib item id; entries without an M1 id still pass their empty id to the
            // lookup.
            var vibItemInfos = vibItemRepository.LoadVibItemInfoByIds(items.Select(x => x.M1VibItemId)).ToDictionary(x => x.VibItemId, x => x);

            // subset of items that are pending
            var pendingItems = vibItemInfos.Where(x => x.Value.VibItemState == VibItemStates.M1Pending).ToList();

            // is there anything pending
            var m1pending = pendingItems.Any();

            // are any pending lib
            var pendingLibItems = pendingItems.Any(x => x.Value.IsLib || x.Value.IsVaccine);

            // registration only not count
            var registrationOnlyNotMessagesCount = items.Count(x => x.M1VibItemId != Guid.Empty && vibItemInfos.ContainsKey(x.M1VibItemId) && vibItemInfos[x.M1VibItemId].PrescriptionType == CodingSystems.PrescriptionType.RegistrationOnly);

            // if same treatment id, then take the negotiation with max created, so that we count negotiations only once
            var pendingMessages = items
                .Where(x => x.M5VibItemId != Guid.Empty && x.TreatmentId != null)
                .GroupBy(x => x.TreatmentId, (guid, enumerable) => enumerable.FirstOrDefault(z => z.Registered == enumerable.Max(y => y.Registered)))
                .ToList();

            // Both privileges belong to the logged-in user, so the counts depend on who asks, even
            // for the same queue.
            var lib = checkUserPrivilege.HasLimitedLibSignSend(userInformation.User);
            var atc = checkUserPrivilege.HasLimitedAtcSignSend(userInformation.User);
            // items that are to be signed
            var toBeSignedIds = new List<QueueItem>();

            // libs and libsAtc count recalls falling into the limited-lib and special-ATC
            // categories; they are added to the matching second-pass counts when the flags are
            // built.
            var libs = 0;
            var libsAtc = 0;
            // Counts recalls whose replacing prescription is a draft; compared with the M5 total
            // to decide whether only drafts are pending.
            var totalDraft = 0;
            var pendingM1MessagesFromCompatibleTypeHealthcarePerson = false;

            // pendingMessages holds one recall per treatment. Among recalls sharing a treatment
            // id, the one with the latest registration time (the first of any ties) represents the
            // group, so a treatment negotiated several times is counted once.
            foreach (var item in pendingMessages)
            {
                // Looks for a companion entry in the same treatment with a different prescription
                // id that is pending, failed or draft.
                var itemToApprove = items.FirstOrDefault(i =>
                    i.TreatmentId == item.TreatmentId &&
                    i.PrescriptionID != item.PrescriptionID &&
                    (i.CurrentState == VibItemStates.M1Pending || i.CurrentState == VibItemStates.M1Failed || i.CurrentState == VibItemStates.Draft));

                if (itemToApprove != null)
                {
                    // With approval required, a recall whose companion is still a draft is not yet
                    // signable and is left out of every count.
                    if (itemToApprove.CurrentState == VibItemStates.Draft && draftPrescriptionsRequireApproval)
                    {
                        continue;
                    }

                    toBeSignedIds.Add(item);

                    VibItemInfoBase itemToSignInfo;
                    if (vibItemInfos.TryGetValue(itemToApprove.M1VibItemId, out itemToSignInfo))
                    {
                        // When the entry has no owner role, the best role of the user who
                        // registered the recall is used instead.
                        var owner = item.M1OwnerUserRole ?? userRepository.GetUserByUserId(item.RegisteredBy).GetBestRole();
                        var canUserSignOrSendMessage = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, owner, true);

                        // Only non-draft companions that the user may act for are classified. The
                        // ATC check wins over the lib check, so one recall adds to at most one of
                        // the two counters.
                        if (canUserSignOrSendMessage && itemToApprove.CurrentState != VibItemStates.Draft)
                        {
                            var hasRefusjon = HasRefusjon(itemToSignInfo);
                            if (atc && checkPrescriptionApproveConditions.CheckAtcGroupForPatient(itemToSignInfo.AtcCode, hasRefusjon, itemToSignInfo.RequiresDrugAuthorization, patientBasicInfo))
                            {
                                libsAtc++;
                                pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                            }
                            else if (lib && !hasRefusjon && !itemToSignInfo.IsVaccine)
                            {
                                libs++;
                                pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                            }
                        }

                        // Counted even when the user may not act on the item.
                        if (itemToSignInfo.VibItemState == VibItemStates.Draft)
                        {
                            totalDraft++;
                        }
                    }
                }
                else if (item.TreatmentId != null)
                {
                    // No companion entry in this queue, so the head of the treatment's history
                    // chain stands in for it.
                    var readOnlyTreatmentHeadOfChain = vibItemRepository.LoadHeadOfHistoryChain(item.TreatmentId.Value);
                    if (readOnlyTreatmentHeadOfChain != null && readOnlyTreatmentHeadOfChain.CurrentState == VibItemStates.Draft)
                    {
                        // The draft is counted before the approval check below, so it stays
                        // counted even when the recall is then skipped.
                        totalDraft++;
                    }

                    if (readOnlyTreatmentHeadOfChain != null &&
                        readOnlyTreatmentHeadOfChain.Id != item.PrescriptionID &&
                        readOnlyTreatmentHeadOfChain.CurrentState == VibItemStates.Draft
                        && draftPrescriptionsRequireApproval)
                    {
                        continue;
                    }

                    toBeSignedIds.Add(item);

                    if (readOnlyTreatmentHeadOfChain != null)
                    {
                        // When the head is another prescription, the privilege checks run on the
                        // item before it in the chain, loaded by its previous id; without a
                        // previous id the head itself is used.
                        if (readOnlyTreatmentHeadOfChain.Id != item.PrescriptionID && readOnlyTreatmentHeadOfChain.PreviousVibItemId != Guid.Empty)
                        {
                            readOnlyTreatmentHeadOfChain = vibItemRepository.LoadVibItemById(readOnlyTreatmentHeadOfChain.PreviousVibItemId, false, false, true);
                        }

                        var prescription = readOnlyTreatmentHeadOfChain.Prescription;
                        // Reimbursement exists when the prescription has a medicine or merchandise
                        // document with a reimbursement reference; a null prescription means none.
                        var hasRefusjon = prescription != null
                            && (prescription.ReseptDokLegemiddel != null && prescription.ReseptDokLegemiddel.RefHjemmel != null
                                || prescription.ReseptDokHandelsvare != null && prescription.ReseptDokHandelsvare.RefHjemmel != null);

                        if (checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, readOnlyTreatmentHeadOfChain.PrescriptionOwnerUserRole, true))
                        {
                            if (atc && checkPrescriptionApproveConditions.CheckAtcGroupForPatient(readOnlyTreatmentHeadOfChain, patientBasicInfo))
                            {
                                libsAtc++;
                                pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                            }
                            else if (lib && !hasRefusjon && !readOnlyTreatmentHeadOfChain.IsVaccine)
                            {
                                libs++;
                                pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                            }
                        }
                    }
                }
            }

            // When drafts need no approval, any draft entry makes the queue report pending M1
            // messages.
            var m1InDraftIds = items
                .Where(item => item.CurrentState == VibItemStates.Draft)
                .Select(item => item.M1VibItemId)
                .ToList();

            // queue has pending m1s without an refusjons
            var queueHasPendingM1sWithoutRefusjon = 0;
            var queueHasPendingM1WithSpecialAtc = 0;
            var queueHasPendingM1WithHRefhjemmel = 0;
            // Starts negative by the number of registration-only entries so they are netted out of
            // the M1 total: three countable M1 entries, one of them registration-only, give 3 - 1
            // = 2.
            var queueHasDuplicatedM1Items = -registrationOnlyNotMessagesCount;
            var m5Messages = 0;
            var faxPrescriptions = 0;

            var pendingItemInfos = pendingItems.ToDictionary(x => x.Key, x => x.Value);

            foreach (var item in items)
            {
                VibItemInfoBase itemInfo;
                // Only entries whose M1 item is in pending state are classified here.
                if (pendingItemInfos.TryGetValue(item.M1VibItemId, out itemInfo))
                {
                    var owner = item.M1OwnerUserRole ?? userRepository.GetUserByUserId(item.RegisteredBy).GetBestRole();
                    var canUserSignOrSendMessage = checkUserPrivilege.UserCanProceedFromOwner(userInformation.User, owner, true);

                    if (canUserSignOrSendMessage)
                    {
                        // Here the lib and ATC checks are independent, so one entry can add to
                        // both counters.
                        if (lib && itemInfo.IsLib && ((LibItemInfo)itemInfo).Refusjonshjemmel == null && !itemInfo.IsVaccine)
                        {
                            queueHasPendingM1sWithoutRefusjon++;
                            pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                        }

                        if (atc && checkPrescriptionApproveConditions.CheckAtcGroupForPatient(itemInfo.AtcCode, HasRefusjon(itemInfo), itemInfo.RequiresDrugAuthorization, patientBasicInfo))
                        {
                            queueHasPendingM1WithSpecialAtc++;
                            pendingM1MessagesFromCompatibleTypeHealthcarePerson = true;
                        }
                    }

                    // H-resept reimbursement is counted regardless of the user's privileges.
                    if (itemInfo.IsLib && ((LibItemInfo)itemInfo).Refusjonshjemmel == CodingSystems.ReimbursementBasisOfMedicalReasons.ReimbursementBasisHResept)
                    {
                        queueHasPendingM1WithHRefhjemmel++;
                    }
                }

                if (item.M1VibItemId != Guid.Empty)
                {
                    // Drafts count as M1 messages only when drafts need no approval; fax
                    // prescriptions below follow the same rule.
                    if (item.CurrentState != VibItemStates.Draft || !draftPrescriptionsRequireApproval)
                    {
                        queueHasDuplicatedM1Items++;
                    }
                }

                // Recalls skipped in the first pass, and older recalls of a grouped treatment, are
                // not counted here.
                if (toBeSignedIds.Contains(item))
                {
                    m5Messages++;
                }

                if (item.M1VibItemId != Guid.Empty && item.M1PrescriptionType == CodingSystems.PrescriptionType.FaxPrescription)
                {
                    if (item.CurrentState != VibItemStates.Draft || !draftPrescriptionsRequireApproval)
                    {
                        faxPrescriptions++;
                    }
                }
            }

            // Always false when drafts require approval. Otherwise && binds tighter than ||, so
            // the test reads: (M1 count positive and equal to the number of draft entries, or M1
            // count zero) and the M5 count equals totalDraft. Two draft M1 entries and no recalls
            // give 2 == 2 and 0 == 0, so the result is true.
            var queueHasOnlyDraftsPending = !draftPrescriptionsRequireApproval
                ? (queueHasDuplicatedM1Items > 0
                   && queueHasDuplicatedM1Items == items.Count(i => i.CurrentState == VibItemStates.Draft) || queueHasDuplicatedM1Items == 0)
                  && (m5Messages == totalDraft)
                : false;

            // Fax prescriptions are subtracted because the M1 count already includes them: 3 M1, 1
            // fax and 2 M5 give 4.
            var messagesToSign = queueHasDuplicatedM1Items - faxPrescriptions + m5Messages;

            // The full-access flag is true when some messages to sign fall outside both limited
            // categories: with 4 to sign, lib counts 1 + 1 and ATC counts 1 + 0, the sum 3 differs
            // from 4, so it is true.
            var messageInfo = new SigningQueueMessageInfo
            {
                M1Messages = queueHasDuplicatedM1Items,
                M5Messages = m5Messages,
                M1FrpMessages = faxPrescriptions,
                QueueHasM1PendingMessages = m1pending || m1InDraftIds.Any() && !draftPrescriptionsRequireApproval,
                M1IdsInDraftState = m1InDraftIds,
                QueueHasPendingM1ForMedicine = pendingLibItems,
                QueueHasPendingLibsWithoutRefusjon = (queueHasPendingM1sWithoutRefusjon + libs) > 0,
                QueueHasPendingM1sWithoutRefusjon = queueHasPendingM1sWithoutRefusjon > 0,
                QueueHasPendingLibsWithSpecialAtc = (queueHasPendingM1WithSpecialAtc + libsAtc) > 0,
                QueueHasPendingM1WithSpecialAtc = queueHasPendingM1WithSpecialAtc > 0,
                QueueHasM25Message = patientRepository.HasPatientLibChanged(queue.Id, false),
                QueueHasPendingItemsForFullRfQueryAccessUserOnly = (messagesToSign > 0) && !(messagesToSign == (queueHasPendingM1sWithoutRefusjon + libs) + (queueHasPendingM1WithSpecialAtc + libsAtc)),
                QueueHasPendingItemsNotCreatedByUser = items.Any(x => x.RegisteredBy != userInformation.UserId),
                QueueHasPendingM1WithDeliveryRequest = vibItemInfos.Any(x => x.Value.HasDeliveryRequest && (x.Value.VibItemState != VibItemStates.Draft || !draftPrescriptionsRequireApproval)),
                QueueHasPendingM1WithBandasjistDeliveryRequest = vibItemInfos.Any(x =>
                {
                    // Any stops at the first bandagist match, so agent lookups run only until one
                    // is found.
                    if (x.Value.HasDeliveryRequest && (x.Value.VibItemState != VibItemStates.Draft || !draftPrescriptionsRequireApproval))
                    {
                        var agentHerId = x.Value.DeliveryRequestAgentHerId;
                        // The local repository is tried first; the address register service is
                        // called only when it has no agent for that id.
                        var deliveryAgent = deliveryAgentRepository.GetDeliveryAgentByHerId(agentHerId);
                        if (deliveryAgent == null)
                        {
                            try
                            {
                                // Any exception from the remote lookup is swallowed, which leaves
                                // the agent null, so this request counts as non-bandagist.
                                deliveryAgent = addressRegisterService.GetDeliveryAgentDetail(agentHerId);
                            }
                            catch
                            {
                                // swallow
                            }
                        }

                        return deliveryAgent != null && deliveryAgent.IsBandagist;
                    }
                    return false;
                }),
                QueueHasPendingM1WithHRefhjemmel = queueHasPendingM1WithHRefhjemmel > 0,
                QueueHasPendingM1WithoutHRefhjemmel = queueHasDuplicatedM1Items > queueHasPendingM1WithHRefhjemmel,
                QueueHasPendingMessagesWithoutHRefhjemmel = messagesToSign > 0 && messagesToSign > queueHasPendingM1WithHRefhjemmel,
                QueueHasOnlyDraftsPending = queueHasOnlyDraftsPending,
                QueueHasPendingM1OrM5MessagesFromCompatibleTypeHealthcarePerson = pendingM1MessagesFromCompatibleTypeHealthcarePerson
            };

            return messageInfo;
        }

        /// <summary>
        /// Reports whether the info carries a reimbursement basis by reading the field specific to
        /// its lib, nib or fib subtype; null input or any other subtype gives false.
        /// </summary>
        private bool HasRefusjon(VibItemInfoBase itemInfo)
        {
            var hasRefusjon = false;
            if (itemInfo != null)
            {
                if (itemInfo.IsLib)
                {
                    hasRefusjon = ((LibItemInfo)itemInfo).Refusjonshjemmel != null;
                }
                else if (itemInfo.IsNib)
                {
                    hasRefusjon = ((NibItemInfo)itemInfo).ReimbursementBasis != null;
                }
                else if (itemInfo.IsFib)
                {
                    hasRefusjon = ((FibItemInfo)itemInfo).ReimbursementBasis != null;
                }
            }

            return hasRefusjon;
        }
    }
}
