/*
 * Builds the reconciliation result for a patient by merging items already parsed from M25 with
 * prescriptions (VibItem) from M96. Persisted prescriptions can be merged in first. Each LIB,
 * non-vaccine prescription is wrapped into an info object, then either enriches the M25 item whose
 * ReseptId equals its RfId or is converted into a new item and appended. Items without a ReseptId
 * are then linked to an unchanged internal prescription, items stopped longer than the retention
 * period are dropped, and stopped duplicates sharing a ReseptId are removed. The caller's
 * itemsFromM25 list is modified in place and returned inside the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Core.Businesslogic.ReseptFormidler;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    public class ProvideExternalSamstemmingList : IProvideExternalSamstemmingList
    {
        private readonly ISamstemmingConverter converters;
        private readonly IServerConfiguration serverConfiguration;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IWrapVibItemsIntoVibItemInfo vibWrapper;
        private readonly IRfReseptRefNumbersValidator rfReseptRefNumbersValidator;
        private readonly IUserRepository userRepository;
        private readonly ICheckUserPrivilege checkUserPrivilege;
        private readonly IUserInformation userInformation;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IClock clock;

        public ProvideExternalSamstemmingList(
          ISamstemmingConverter converters,
          IServerConfiguration serverConfiguration,
          ILegemiddelRepository legemiddelRepository,
          IWrapVibItemsIntoVibItemInfo vibWrapper,
          IRfReseptRefNumbersValidator rfReseptRefNumbersValidator,
          IUserRepository userRepository,
          ICheckUserPrivilege checkUserPrivilege,
          IUserInformation userInformation,
          IVibItemRepository vibItemRepository,
          IClock clock)
        {
            this.converters = converters;
            this.serverConfiguration = serverConfiguration;
            this.legemiddelRepository = legemiddelRepository;
            this.vibWrapper = vibWrapper;
            this.rfReseptRefNumbersValidator = rfReseptRefNumbersValidator;
            this.userRepository = userRepository;
            this.checkUserPrivilege = checkUserPrivilege;
            this.userInformation = userInformation;
            this.vibItemRepository = vibItemRepository;
            this.clock = clock;
        }

        public ExternalSamstemmingResult GetList(
          List<SamstemmingItem> itemsFromM25,
          IList<VibItem> vibItemsFromM96,
          PatientItem patient,
          IList<string> refNumbers,
          bool loadPersistedPrescriptions)
        {
            // Null inputs become empty lists so the loops below run without checks; a non-null
            // itemsFromM25 is the caller's own list and gets items added and removed.
            if (itemsFromM25 == null) { itemsFromM25 = new List<SamstemmingItem>(); }
            if (vibItemsFromM96 == null) { vibItemsFromM96 = new List<VibItem>(); }

            DateTime? lastM95Time = patient?.LastM95Time;

            // Set when any M96 prescription is not a LIB item.
            bool hasNotLinkedLibItems = false;
            var vibItemInfosFromM96 = new List<VibItemInfoBase>();
            if (loadPersistedPrescriptions)
            {
                // Persisted prescriptions are loaded by patient Id and by the Ids of the incoming
                // M96 items.
                var persistedVibItems = vibItemRepository.LoadExternalPrescriptions(patient.Id, vibItemsFromM96.Select(x => x.Id).ToList()).VibItems;

                // An incoming Draft item is dropped when a persisted item with the same Id is in
                // state InRf. The next step then adds the persisted copy back, so the stored InRf
                // state wins over the incoming draft.
                vibItemsFromM96 = new List<VibItem>(vibItemsFromM96
                                            .Except(vibItemsFromM96.Where(x => persistedVibItems
                                                                                .Any(y => y.Id == x.Id && x.CurrentState == VibItemStates.Draft && y.CurrentState == VibItemStates.InRf))));

                // Appends persisted items whose Id is not among the remaining incoming items, so
                // an Id that is still present is not listed twice. The lambda is evaluated before
                // the assignment and therefore sees the filtered list.
                vibItemsFromM96 = new List<VibItem>(vibItemsFromM96
                                            .Concat(persistedVibItems
                                                .Where(x => vibItemsFromM96
                                                                .All(y => y.Id != x.Id))));
            }

            // An item counts as stopped when StopDate plus StopDateRetentionMonths lies before
            // clock.Now. A null StopDate makes the comparison false, so such items are never
            // collected. A null LibId collected here later removes every item whose LibId is null.
            List<Guid?> stoppedIds = itemsFromM25.Where(i => i.StopDate?.AddMonths(SamstemmingConstants.StopDateRetentionMonths) < clock.Now).Select(i => i.LibId).ToList();

            foreach (VibItem m96VibItem in vibItemsFromM96)
            {
                if (m96VibItem.IsLib)
                {
                    if (!m96VibItem.IsVaccine)
                    {
                        // Every LIB, non-vaccine prescription is wrapped and returned, whether or
                        // not an M25 item matches it.
                        VibItemInfoBase newBaseLib = vibWrapper.WrapSingleVibItem(m96VibItem, patient.LimitedInfo, lastM95Time);
                        vibItemInfosFromM96.Add(newBaseLib);

                        // Matching is by M25 ReseptId against M96 RfId; only the first match is
                        // updated.
                        SamstemmingItem m25Match = itemsFromM25.FirstOrDefault(x => x.ReseptId == m96VibItem.RfId);
                        if (m25Match != null)
                        {
                            // The RF status is copied only when it has a non-empty value, so an
                            // empty status keeps the item's current one.
                            if (m96VibItem.ReseptStatus != null && !string.IsNullOrEmpty(m96VibItem.ReseptStatus.V))
                            {
                                m25Match.UpdateRfStatus(m96VibItem.ReseptStatus, m96VibItem.CurrentState);
                            }

                            m25Match.DeliverySummaryInfo = m96VibItem.DeliverySummaries;
                            this.CompleteDeliveries(m25Match);
                            m25Match.UpdatePrescriber(m96VibItem.M1ConvertedClone, serverConfiguration.ShowLastNameFirstInFullName);
                            // A coded recall reason takes precedence; the free-text recall comment
                            // is used only when no enum value is set.
                            m25Match.RecallReason = m96VibItem.RecallReason.HasValue ? RecallReasonConverter.FromEnumToKodeverkString(m96VibItem.RecallReason) : m96VibItem.RecalledRfComment;
                            m25Match.NotRecalledInRF = m96VibItem.NotRecalledInRF;
                            m25Match.IsDiscarded = m96VibItem.IsDiscarded;
                            m25Match.DiscardComment = m96VibItem.DiscardComment;

                            if (m96VibItem.Prescription != null)
                            {
                                // Without an M96 prescription, RfReseptsAreDifferent keeps
                                // whatever value the item already had.
                                m25Match.RfReseptsAreDifferent = PrepareSamstemmingList.ReseptsAreDifferent(m25Match.ReseptDokLegemiddel, m96VibItem.Prescription.ReseptDokLegemiddel);
                            }

                            // && binds tighter than ||. The wrapped prescription replaces
                            // ExternalVibItem when the ReseptId is blank, no external item is set
                            // yet, or the prescriptions are equal and there is no treatment stop.
                            // Otherwise the existing external item is kept.
                            if (string.IsNullOrWhiteSpace(m25Match.ReseptId) || m25Match.ExternalVibItem == null || !m25Match.RfReseptsAreDifferent && m25Match.TreatmentStop == null)
                            {
                                m25Match.ExternalVibItem = newBaseLib;
                            }

                            m25Match.CanRecall = converters.CanRecall(m25Match, patient.LimitedInfo);
                            m25Match.PrescriptionNode = new PrescriptionNode(m96VibItem.M1ConvertedClone, m96VibItem.PublicMsgHead, null);
                            m25Match.HasSignedM1 = m96VibItem.M1ConvertedClone?.Signature != null;

                            // The wrapper may return null, in which case the draft-chain and
                            // stopped-handling flags are left unchanged.
                            if (newBaseLib != null)
                            {
                                m25Match.IsDraftChainFromImport = newBaseLib.IsDraftChainFromImport;
                                m25Match.IsStoppedRfNotRecalled = newBaseLib.NeedsPllHandlingForStopped;
                            }

                            if (m96VibItem.PrescriptionProperties != null && m96VibItem.PrescriptionProperties.IsDraftRecall)
                            {
                                m25Match.IsDraftRecall = m96VibItem.PrescriptionProperties.IsDraftRecall;
                                m25Match.DraftRecallComment = m96VibItem.RecalledRfComment;
                                m25Match.RecallProposedBy = m96VibItem.RecallRequestedByUserId.HasValue ? userRepository.GetUserByUserId(m96VibItem.RecallRequestedByUserId.Value) : null;
                                m25Match.CanUndo = checkUserPrivilege.CanUndo(userInformation.User, m25Match.RecallProposedBy?.Id, null, m96VibItem.IsDiscarded);
                                // Accept and reject are granted by a single privilege check, so
                                // both flags are always equal.
                                m25Match.VibItemCanAccept = m25Match.VibItemCanReject = checkUserPrivilege.CanApproveRejectRecallProposal(
                                    userInformation.User,
                                    m96VibItem.PrescriptionOwnerUserRole,
                                    serverConfiguration.LocalOrganizationIsDentist);
                            }

                            m25Match.UpdateItemSource(m96VibItem.ItemSource);                            m25Match.RfIdHistoryInfo = m96VibItem.RfIdHistoryInfo;

                            // An item with an RF prescription that was stopped but not recalled,
                            // and whose status is not Tilbakekalt, is kept. Its LibId is taken out
                            // of the stopped list so the later removal skips it.
                            if (m96VibItem.ReseptStatus != FM.Common.DataModel.CodingSystems.ReseptStatus.Tilbakekalt && m25Match.IsStoppedRfNotRecalled)
                            {
                                stoppedIds.RemoveAll(u => m25Match.LibId.HasValue && m25Match.LibId == u);
                            }
                        }
                        else
                        {
                            // An unmatched prescription becomes a new item; the repeated IsLib
                            // test is always true here, so only a null conversion result prevents
                            // adding.
                            SamstemmingItem samstemmingItem = converters.FromVibItem(m96VibItem, patient.LimitedInfo, lastM95Time, true);

                            if (m96VibItem.IsLib && samstemmingItem != null)
                            {
                                bool add = true;

                                samstemmingItem.FromM96 = true;
                                samstemmingItem.ExternalVibItem = newBaseLib;
                                samstemmingItem.UpdateRfStatus(m96VibItem.ReseptStatus, m96VibItem.CurrentState);
                                samstemmingItem.CanRecall = converters.CanRecall(samstemmingItem, patient.LimitedInfo);
                                CompleteDeliveries(samstemmingItem);

                                // Only items whose reference number appears in refNumbers must
                                // pass the patient check; all others are added unconditionally.
                                if (refNumbers != null && refNumbers.Any(x => x == samstemmingItem.ExternalVibItem.RefNr))
                                {
                                    add = ValidateRefNumber(samstemmingItem, samstemmingItem.ExternalVibItem, patient.LimitedInfo);
                                }

                                // CanUndo is recomputed only for draft recalls that the
                                // prescription itself marks as undoable.
                                if (samstemmingItem.IsDraftRecall && m96VibItem.CanUndo)
                                {
                                    samstemmingItem.CanUndo = checkUserPrivilege.CanUndo(userInformation.User, samstemmingItem.RecallProposedBy?.Id, null, samstemmingItem.IsDiscarded);
                                }

                                if (add)
                                {
                                    // Appended to itemsFromM25, so later M96 items can match it by
                                    // ReseptId and the linking, stop and duplicate passes below
                                    // include it.
                                    itemsFromM25.Add(samstemmingItem);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Vaccines leave the flag as it is, so a non-LIB prescription seen
                        // earlier still counts.
                    }
                }
                else
                {
                    hasNotLinkedLibItems = true;
                }
            }

            // Items without a ReseptId are looked up by LibId as an external id. InternalId is set
            // only when the found prescription shows no property changes against the item's
            // incoming prescription.
            foreach (SamstemmingItem item in itemsFromM25.Where(i => string.IsNullOrWhiteSpace(i.ReseptId)))
            {
                Guid? vibId = vibItemRepository.GetHeadVibItemByNewReseptIdOrExternalId(null, item.LibId);            
                if (vibId != null)
                {
                    VibItem foundVib = vibItemRepository.LoadVibItemById(vibId.Value, false, false, false);
                    if (foundVib != null)
                    {
                        var diff = new PrescriptionPropertyDiff(item.IncomingVibItem, foundVib) as DiffBase;
                        if (diff.NoChanges)
                        {
                            item.InternalId = foundVib.Id;
                        }
                    }
                }
            }

            // Removes every item whose LibId equals a collected stopped id, including items
            // appended from M96 above.
            foreach (var stoppedId in stoppedIds)
            {
                itemsFromM25.RemoveAll(i => i.LibId == stoppedId);
            }

            return new ExternalSamstemmingResult(RemoveDuplicates(itemsFromM25), vibItemInfosFromM96, hasNotLinkedLibItems);
        }

        /// <summary>
        /// Among items whose ReseptId is neither blank nor Guid.Empty, any ReseptId shared by more
        /// than one item marks a duplicate group. Only group members with a TreatmentStop are
        /// removed. For example, three items with the same ReseptId, one of them stopped, leave
        /// two. The list is changed in place and returned.
        /// </summary>
        private static List<SamstemmingItem> RemoveDuplicates(List<SamstemmingItem> libItems)
        {
            var duplicates = libItems.Where(x => !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId != Guid.Empty.ToString())
                      .GroupBy(x => x.ReseptId)
                      .Where(g => g.Count() > 1)
                      .Select(g => g.Key).ToList();

            libItems.RemoveAll(x => duplicates.Contains(x.ReseptId) && x.TreatmentStop != null);

            return libItems;
        }

        private void CompleteDeliveries(SamstemmingItem item)
        {
            // leveringssammendrag/pakningsstørrelse lagres ikke med utlevnig lenger
            // må vi bruk aktuell M30 for å fylle inn denne informasjonen
            if (item.DeliverySummaryInfo != null && item.DeliverySummaryInfo.Any())
            {
                foreach (DeliverySummaryInfo deliverySummary in item.DeliverySummaryInfo)
                {
                    // Only deliveries lacking a packing size are filled. The first Pakningsinfo of
                    // the M30 package looked up by VareNr supplies Mengde as the value and
                    // EnhetPakning as the unit. Without package info the size stays empty.
                    if (deliverySummary.PackingSize == null || !deliverySummary.PackingSize.V.HasValue)
                    {
                        FM.Common.DataModel.M30.V2013_10_08.OppfLegemiddelpakning m30 = this.legemiddelRepository.GetLegemiddelpakning(deliverySummary.VareNr);
                        if (m30?.Legemiddelpakning?.Pakningsinfo != null && m30.Legemiddelpakning.Pakningsinfo.Any())
                        {
                            FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo old = m30.Legemiddelpakning.Pakningsinfo.First();
                            PQ newPacking = new PQ() { V = (double)old.Mengde, U = old.EnhetPakning.V };
                            deliverySummary.PackingSize = newPacking;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An fnr on the prescription takes precedence over a dnr. Either one passes when it equals
        /// the patient's own number or any of the patient's KnownIdents.
        /// </summary>
        private bool ValidateRefNumber(SamstemmingItem item, VibItemInfoBase vib, PatientLimitedInfo patient)
        {
            if (!string.IsNullOrEmpty(vib.PatientFnr))
            {
                return vib.PatientFnr == patient.Fnr || patient.KnownIdents.Any(x => x == vib.PatientFnr);
            }
            else if (!string.IsNullOrEmpty(vib.PatientDnr))
            {
                return vib.PatientDnr == patient.Dnr || patient.KnownIdents.Any(x => x == vib.PatientDnr);
            }

            // Reached only when the prescription carries neither number; the item is accepted
            // unless the vib info afterwards reports it cannot be uniquely linked or was imported
            // from another patient.
            rfReseptRefNumbersValidator.ValidateSingleVibItem(vib, patient);

            return !(vib.CannotBeUniquelyLinkedToPatient || vib.IsImportedFromAnotherPatient);
        }
    }
}
