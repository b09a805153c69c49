/*
 * GetEntitiesForPrescription turns one item into a treatment row, a prescription row, a new active
 * version row, optional M1 and M5 document rows, and child lists, all returned together in an
 * Entities object. One version id ties together the version row, its sorted strengths, its FEST
 * conditions and its anticoagulant values. The ignore list and active ingredients hang off the
 * prescription id instead. The update flags decide only whether the message documents are built.
 * The clock and the current user fill in missing times and authors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <summary>
    /// The rows one prescription is stored in, made from the item: the reverse of ConvertToVibItem. The entities are
    /// new and attached to no data context; the caller (BulkInsert, InternalUpdate) inserts or updates them.
    /// </summary>
    public partial class VibItemRepository
    {
        /// <summary>
        /// Nothing is read from or written to the database here. The result depends only on the
        /// item, the flags, the clock and the current user.
        /// </summary>
        private Entities GetEntitiesForPrescription(VibItem vibItem, VibItemUpdateFlags updateFlags)
        {
            // A missing properties object is replaced by an empty one, so every properties read
            // below can skip null checks. Those columns then take the empty object's defaults.
            var properties = vibItem.PrescriptionProperties ?? new PrescriptionProperties();
            // This is null when the prescription or its medication is missing. MedicationType and
            // MedicationId are then stored as null.
            var legemiddel = vibItem.Prescription?.Legemiddel;
            // An empty version id gets a fresh sequential Guid, and any other id is kept. The same
            // value is reused as the key of the version row and of the strength, FEST condition
            // and anticoagulant rows, so they all point at this version.
            Guid versionId = properties.PrescriptionVersionId == Guid.Empty ? SequentialGuid.NewGuid() : properties.PrescriptionVersionId;

            // The treatment takes HistoryGroupId as it stands, even when it is empty. The
            // prescription's TreatmentId, by contrast, turns an empty group id into null.
            var treatment = new TreatmentEntity
            {
                Id = vibItem.HistoryGroupId,
                PatientId = vibItem.PatientId,
                ExternalId = vibItem.ExternalId,
                IsAnticoagulant = vibItem.IsAnticoagulant
            };

            // DeletionInfo carries the deleting user as a string. A null or unparsable string
            // leaves DeletedBy null rather than throwing.
            Guid deletedBy;
            // Empty previous-item and history-group ids become null. RegisteredBy falls back to
            // the current user. MultidoseReseptType keeps only the first character of the code,
            // and a null or empty code gives null.
            var prescription = new PrescriptionEntity
            {
                Id = vibItem.Id,
                LastVibItemId = vibItem.PreviousVibItemId == Guid.Empty ? (Guid?)null : vibItem.PreviousVibItemId,
                TreatmentId = vibItem.HistoryGroupId == Guid.Empty ? (Guid?)null : vibItem.HistoryGroupId,
                IsLib = vibItem.IsLib,
                IsNib = vibItem.IsNib,
                IsFib = vibItem.IsFib,
                IsHeadOfHistoryChain = vibItem.IsHeadOfHistoryChain,
                ReseptRfId = vibItem.RfId,
                IsDeleted = vibItem.DeletionInfo?.IsDeleted,
                DeletedTime = vibItem.DeletionInfo?.DeletedTime,
                DeletedBy = Guid.TryParse(vibItem.DeletionInfo?.UserId, out deletedBy) ? deletedBy : (Guid?)null,
                DeletedForReason = vibItem.DeletionInfo?.DeletedForReason,
                RegisteredBy = vibItem.AuthoringInfo?.PrescriptionRegisteredByUserId ?? userInformation.UserId,
                Atc = vibItem.Atc,
                MedicationType = legemiddel == null ? (char?)null : MedicationTypeConverter.ToChar(legemiddel.MedicationType),
                MedicationId = legemiddel?.Id,
                IsTemplate = vibItem.IsTemplate,
                RequestedBy = properties.ResponsibleDoctorId,
                NewReseptId = vibItem.NewReseptId,
                MultidoseReseptType = string.IsNullOrEmpty(vibItem.MultidosePrescriptionType?.V) ? (char?)null : vibItem.MultidosePrescriptionType.V[0],
                IsLaterEdit = vibItem.IsLaterEdit,
                PrescriberName = vibItem.Prescriber?.Name,
                PrescriberHpr = vibItem.Prescriber?.Hpr,
                UndoParentVibItemId = vibItem.UndoParentVibItemId,
                RefNr = vibItem.Prescription?.RefNr,
                IsDiscarded = vibItem.IsDiscarded,
                DiscardComment = vibItem.DiscardComment
            };

            // The item may have no stop. Every stop read below therefore goes through a
            // null-conditional or a null test.
            var stop = vibItem.TreatmentStop;
            // Each RF error column is null when ErrorInfo, the message's error or its AppRec is
            // missing.
            var errors = vibItem.ErrorInfo;
            // Each call makes a new version row marked active. Created is always now, while
            // CreateTime falls back to now only when the item's creation time is
            // DateTime.MinValue. With no stop, or a stop date of DateTime.MinValue,
            // TreatmentStopDate is the proposed stop date when a stop is proposed, otherwise null.
            // Otherwise the persisted stop time is stored when its date equals StopDate. For
            // example, StopDate at midnight with a persisted time of 14:30 that same day stores
            // 14:30, and any other day stores StopDate. A proposed stop also overrides the stop's
            // comment and reason.
            var version = new PrescriptionVersionEntity
            {
                Id = versionId,
                PrescriptionId = vibItem.Id,
                IsActive = true,
                CreateTime = vibItem.PrescriptionCreateTime == DateTime.MinValue ? clock.Now : vibItem.PrescriptionCreateTime,
                Created = clock.Now,
                CreatedBy = vibItem.AuthoringInfo?.LastChangeMadeByUserId ?? userInformation.UserId,
                LastEditedBy = vibItem.AuthoringInfo?.LastEditedBy ?? userInformation.UserId,
                ApprovedBy = vibItem.AuthoringInfo?.ApprovedBy,
                CurrentState = vibItem.CurrentState?.V ?? VibItemStates.Draft.V,
                InVib = vibItem.InVib,
                PrescriptionType = vibItem.PrescriptionType?.V,
                RecalledRfDate = vibItem.RecalledRfDate,
                RecalledRfComment = vibItem.RecalledRfComment,
                RecallRequestedBy = vibItem.RecallRequestedByUserId,
                RecallReason = RecallReasonConverter.ToDbValue(vibItem.RecallReason),
                ReplacedByNewHeadDate = vibItem.ReplacedByNewHeadDate,
                ReplacedByLinking = vibItem.ReplacedByLinking,
                ReseptStatus = vibItem.ReseptStatus?.V,
                NotRecalledInRf = vibItem.NotRecalledInRF,
                IsSlvApplicationSent = vibItem.IsSlvApplicationSent,
                HelfoApplicationId = vibItem.HelfoApplicationId,
                TreatmentStartDate = vibItem.TreatmentStartDate,
                TreatmentStopDate = stop == null || stop.StopDate == DateTime.MinValue ? (properties.IsProposedToSeponate ? properties.ProposedToSeponateDate : (DateTime?)null)
                    : stop.PersistedStopDateTime?.Date == stop.StopDate ? stop.PersistedStopDateTime : stop.StopDate,
                TreatmentStopActionTime = stop == null || stop.ActionTime == DateTime.MinValue ? (DateTime?)null : stop.ActionTime,
                TreatmentStopComment = properties.IsProposedToSeponate ? properties.ProposedToSeponateComment : stop?.Comment,
                TreatmentStopReason = properties.IsProposedToSeponate ? properties.ProposedToSeponateReason?.V : stop?.Reason?.V,
                TreamentStoppedActivelyByUser = stop?.StoppedActivelyByUser,
                TreatmentDiscontinuationId = stop?.DiscontinuationId,
                TreatmentStoppedByUserId = stop?.StoppedByUserId,
                TreatmentStoppedByExternalName = stop?.StoppedByExternalName,
                TreatmentStoppedRemotely = vibItem.TreatmentStoppedRemotely,
                AutomaticallyStopped = vibItem.AutomaticallyStopped,
                IsTreatmentPaused = vibItem.IsPaused,
                TreatmentPausedReason = vibItem.PauseReason,
                DeliveryAgentId = vibItem.DeliveryAgentId,
                DischargeDate = vibItem.DischargeDate,
                DischargeState = (short)vibItem.DischargeState,
                ChangeReason = vibItem.ChangeReason,
                Comment = vibItem.Comment,
                DisableAutomaticCalculations = vibItem.DisableAutomaticCalculations,
                IsMerged = vibItem.IsMerged,
                IsEpjMerged = vibItem.IsEpjMerged,
                MergeDate = vibItem.MergeDate,
                MultidoseStatus = vibItem.MultidoseStatus?.V,
                UndoCheckpoint = vibItem.UndoCheckpoint,
                UndoableVibItemId = vibItem.UndoableVibItemId,
                PreviousDraftCreatedBy = vibItem.PreviousDraftCreatedBy,
                CurrentDraftState = vibItem.CurrentDraftState == DraftStates.NotDraft ? (short?)null : (short)vibItem.CurrentDraftState,
                IsDraftRecall = properties.IsDraftRecall,
                IsProposedToSeponate = properties.IsProposedToSeponate,
                OwnerUserRole = vibItem.PrescriptionOwnerUserRole,
                ItemSource = vibItem.ItemSource?.V,
                PublicM1DocumentId = vibItem.PublicM1DocumentId,
                EpjId = vibItem.EpjId,
                EpjStatus = (short)vibItem.EpjStatus,
                HasAkJournal = vibItem.CurrentVersionHasAkJournal,
                CanUndo = vibItem.CanUndo,
                ReservedForDeliveryBy = vibItem.DeliveryInfo?.ReservedForDeliveryBy,

                // The prescription's properties.
                AmountInPackagesValue = properties.AmountInPackages?.V == null ? (decimal?)null : Convert.ToDecimal(properties.AmountInPackages.V),
                AmountInPackagesUnit = properties.AmountInPackages?.U,
                BegrunnelseGeneriskBytte = properties.BegrunnelseGeneriskBytte,
                Dssn = properties.Dssn,
                ForholdsregelVedInntakV = properties.ForholdsregelVedInntak?.V,
                ForholdsregelVedInntakDN = properties.ForholdsregelVedInntak?.DN,
                ForholdsregelVedInntakS = properties.ForholdsregelVedInntak?.S,
                FreetextMedicationId = properties.FreeTextMedicationId,
                PreparationId = properties.PreparationId,
                Indikasjon = properties.Indikasjon,
                InstitutedByFreetext = properties.InstitutedBy?.FreeText,
                InstitutedByHelseperson = properties.InstitutedBy?.Helseperson?.Untyped.ToString(),
                InstitutedByOrganization = properties.InstitutedBy?.Organisasjon?.Untyped.ToString(),
                IsLocked = properties.IsLocked,
                RefKodeV = properties.RefKode?.V,
                RefKodeDN = properties.RefKode?.DN,
                RefKodeS = properties.RefKode?.S,
                Refusjon3ApplicationConfiguration = properties.Refusjon3ApplicationConfiguration?.PrepareApplicationAndPrescription,
                ShortDosingV = properties.ShortDosing?.V,
                ShortDosingDN = properties.ShortDosing?.DN,
                DoseUnitV = properties.DoseUnit?.V,
                VarerTill = properties.VarerTill,
                FestRecordId = properties.FestId,
                FestConditionLatestUpdateTime = properties.ConditionLatestUpdateDate,
                HasNoFestCondition = properties.HasNoConditionInFest,
                FestSlvNotificationLatestUpdateTime = properties.SlvNotificationLatestUpdateDate,
                HasNoFestSlvNotification = properties.HasNoSlvNotificationInFest,
                ReasonForIgnoringCaveWarning = properties.ReasonForIgnoringCaveWarning,
                ResponsibleOrganisation = properties.ResponsibleOrganisation?.Untyped.ToString(),
                M8PrescriberHprId = properties.M8PrescriberHprId,
                M8PrescriberName = properties.M8PrescriberName,
                NumberOfBloodsugarTests = properties.NumberOfBloodsugarTests,
                DeliveryMode = DeliveryModeConverter.ToChar(properties.DeliveryMode),
                M253ChangedDeliveryMode = properties.M253ChangedDeliveryMode,
                DiagnosisV = properties.Diagnosis?.V,
                DiagnosisS = properties.Diagnosis?.S,
                ConfirmedIsNotFertile = properties.ConfirmedIsNotFertile,
                ProductGroup = vibItem.IsNib ? ((int)ProductGroup.Nib).ToString() : vibItem.IsFib ? ((int)ProductGroup.Fib).ToString() : null,

                // The errors RF answered with.
                M1RfError = errors?.M1RfError?.AppRec?.Untyped.ToString(),
                M1RfTechnicalError = errors?.M1TechnicalError?.Exception,
                M1RfTechnicalErrorMessage = errors?.M1TechnicalError?.Message,
                M1RfTechnicalErrorCode = TechnicalErrorCodeConverter.ToChar(errors?.M1TechnicalError?.TechnicalErrorCode),
                M5RfError = errors?.M5RfError?.AppRec?.Untyped.ToString(),
                M5RfTechnicalError = errors?.M5TechnicalError?.Exception,
                M5RfTechnicalErrorMessage = errors?.M5TechnicalError?.Message,
                M5RfTechnicalErrorCode = TechnicalErrorCodeConverter.ToChar(errors?.M5TechnicalError?.TechnicalErrorCode)
            };

            // This list is never null. It stays empty when neither document is built.
            var documents = new List<DocumentEntity>();
            // The M1 row is built only when the flag is set and the item holds a local message
            // head. Otherwise this method leaves the version's M1DocumentId unset.
            if (IsPersistM1DocumentFlagSet(updateFlags) && vibItem.LocalMsgHead != null)
            {
                // The message head is stored as its XML text, typed with the M1 message type code.
                var m1 = new DocumentEntity { Id = SequentialGuid.NewGuid(), Type = CodingSystems.MessageType.MessageTypeM1().V, Data = vibItem.LocalMsgHead.Untyped.ToString() };
                // The version must point at the new document's id so the stored M1 can be found
                // from the version.
                version.M1DocumentId = m1.Id;
                documents.Add(m1);
            }

            // The M5 follows the same rule as the M1, but uses the outgoing head of the M5 info.
            if (IsPersistM5DocumentFlagSet(updateFlags) && vibItem.M5Info?.OutgoingMsgHead != null)
            {
                // The M5 document is stored as its XML text, typed with the M5 message type code.
                var m5 = new DocumentEntity { Id = SequentialGuid.NewGuid(), Type = CodingSystems.MessageType.MessageTypeM5().V, Data = vibItem.M5Info.OutgoingMsgHead.Untyped.ToString() };
                // The version's M5DocumentId must match the new document's id. Otherwise the
                // stored M5 cannot be reached from the version.
                version.M5DocumentId = m5.Id;
                documents.Add(m5);
            }

            // The anticoagulant row is built only when these values exist and the item is flagged
            // as anticoagulant. Values on an item without the flag are dropped.
            var anticoagulant = vibItem.AntiCoagulantDosingProperties;
            // Each null source list becomes an empty list. Active ingredients without a
            // VirkestoffId are skipped. Ignore-list, ingredient and strength rows get new
            // sequential ids, whereas FEST condition and anticoagulant rows get no id here. Other
            // numbers also follow from the code above: ProductGroup prefers Nib over Fib,
            // CurrentDraftState maps NotDraft to null, and CurrentState defaults to Draft.
            return new Entities
            {
                Prescription = prescription,
                Treatment = treatment,
                PrescriptionVersion = version,
                Documents = documents,
                PrescriptionMedicationWarningIgnoreList = (vibItem.MedicationWarningIgnoreList ?? new List<Guid>())
                    .Select(id => new PrescriptionMedicationWarningIgnoreListEntity { Id = SequentialGuid.NewGuid(), PrescriptionId = vibItem.Id, DiscontinuationId = id }).ToList(),
                PrescriptionActiveIngredientList = (vibItem.VirkestoffList ?? new List<IActiveIngredient>())
                    .Where(x => x.VirkestoffId != null)
                    .Select(x => new PrescriptionActiveIngredientEntity { Id = SequentialGuid.NewGuid(), PrescriptionId = vibItem.Id, ActiveIngredientId = x.VirkestoffId, Name = x.Name }).ToList(),
                PrescriptionSortedStrengthList = (vibItem.SortedStrength ?? new List<SortedStrength>())
                    .Select(x => new PrescriptionSortedStrengthEntity { Id = SequentialGuid.NewGuid(), PrescriptionVersionsId = versionId, Order = x.Order, StrengthValue = x.Strength?.V, StrengthUnit = x.Strength?.U }).ToList(),
                PrescriptionFestConditionList = (properties.ConditionsInFest ?? new List<PrescriptionProperties.FestCondition>())
                    .Select(x => new PrescriptionFestConditionEntity { PrescriptionVersionId = versionId, FestConditionId = x.ConditionId, SourceType = (int)x.SourceType }).ToList(),
                PrescriptionAnticoagulant = anticoagulant == null || !vibItem.IsAnticoagulant ? null : new PrescriptionAnticoagulantEntity
                {
                    PrescriptionVersionId = versionId,
                    AnbInrNivaInitial = anticoagulant.AnbInrNivaInitial,
                    AnbInrNivaFinal = anticoagulant.AnbInrNivaFinal,
                    Inr = anticoagulant.Inr,
                    Commentary = anticoagulant.Commentary,
                    ControlDate = anticoagulant.ControlDate,
                    DosingDate = anticoagulant.DosingDate,
                    DateCurrentInrControl = anticoagulant.DateCurrentInrControl,
                    DateNextInrControl = anticoagulant.DateNextInrControl
                }
            };
        }
    }
}
