/*
 * Builds one VibItem data-model object from a stored prescription, its current version, the stored
 * M1 and M5 documents, the treatment, the application status and the delivery summaries.
 * ConvertToVibItem first parses the M1 XML and gathers side data (public M1 document, patient id,
 * messages, questions). It then derives status flags: stopped but not recalled, valid for sending
 * to pharmacy, and in VIB. Those flags feed a large object initializer, after which strengths,
 * active ingredients, warning ignores, anticoagulant flags, short dose text and RF id history are
 * added. Several steps open their own short-lived data contexts from dataContextProvider.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using System.Xml.Linq;
using FM.Common;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Common.Utilities.DoseConverter;
using FM.Core.Repositories.Impl;
using StructureMap.Attributes;
using Alvitia.DoseConverter;
using Thula = Alvitia;
using Organisation = FM.Common.DataModel.M1.V2013_10_08.Organisasjon;
using Organization = FM.Common.DataModel.MsgHead.V2006_05_24.Organisation;

namespace FM.Core.Repositories
{
    public partial class VibItemRepository : IVibItemRepository
    {
        /// <summary>
        /// Returns null for a null prescription; otherwise always returns a populated VibItem.
        /// loadPrescriptionMessages and objectTrackingEnabled only choose how much is loaded and
        /// where from. lastM251Date and lastM253GenDate drive the recall and delivery logic.
        /// filterOutPllQuestions is passed through to question loading. rfIdHistoryInfo is attached
        /// only when it knows the item's RF id. A null or empty deliveries sequence leaves
        /// DeliverySummaries null rather than an empty list.
        /// </summary>
        private FM.Common.DataModel.VibItem ConvertToVibItem(PrescriptionEntity prescription, PrescriptionVersionEntity prescriptionVersion, PrescriptionSlvStatusEntity slvStatus, DocumentEntity documentEntityM1, DocumentEntity documentEntityM5, TreatmentEntity treatment, IOrderedEnumerable<PrescriptionDeliverySummaryEntity> deliveries, bool loadPrescriptionMessages, bool objectTrackingEnabled, DateTime? lastM251Date, DateTime? lastM253GenDate, bool filterOutPllQuestions, OtherTreatmentInfo otherTreatmentInfo, RfIdHistoryInfo rfIdHistoryInfo)
        {
            if (prescription == null)
                return null;

            // Defaults to non-vaccine, which matters because stoppedButRepetitonNotRecalled below
            // is forced false for vaccines.
            var isVaccine = false;
            // The M1 XML is parsed once here; the same typed message later goes into the VibItem
            // constructor and can supply the patient ident.
            var xmlM1Msg = ConvertXmlStringToTypedObject<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead>(documentEntityM1.Data);
            // The vaccine check runs only when a parsed message exists and holds a single Resept
            // document; otherwise isVaccine stays false.
            if (xmlM1Msg != null && xmlM1Msg.ExistsSingleDocumentOfType<Resept>())
                isVaccine = xmlM1Msg.FindSingleDocument<Resept>().IsVaccine();

            // Stays null unless the version points at a public M1 document; it is passed to the
            // VibItem constructor beside the private M1 message.
            FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead xmlM1LogicalMsg = null;
            // Both a null id and Guid.Empty count as no public document, so no query is made in
            // either case.
            if (prescriptionVersion.PublicM1DocumentId != null && prescriptionVersion.PublicM1DocumentId != Guid.Empty)
            {
                // A separate data context is used only for this lookup and is disposed before the
                // rest of the method runs.
                using (var dataContext = dataContextProvider.GetNewDataContext())
                {
                    // Only the Data column of the first matching document is selected, so the full
                    // document entity is never materialized.
                    xmlM1LogicalMsg =
                        ConvertXmlStringToTypedObject<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead>(
                            dataContext.DocumentEntities.Where(
                                document => document.Id == prescriptionVersion.PublicM1DocumentId.Value).Select(
                                    document => document.Data).FirstOrDefault());
                }
            }

            // The patient id falls back in order: the treatment argument, then the prescription's
            // own treatment entity, then a lookup by the M1 message's patient ident, and finally
            // null. It is used only for GetVibItemSource. The VibItem's PatientId property is set
            // separately to Guid.Empty for templates or when no treatment argument is given.
            var patientId = treatment != null ? treatment.PatientId :
                prescription.TreatmentEntity != null ? prescription.TreatmentEntity.PatientId :
                    xmlM1Msg != null && xmlM1Msg.MsgInfo.Patient != null ? patientRepository.FindPatientIdFromIdent(xmlM1Msg.MsgInfo.Patient.Ident) : (Guid?)null;

            // When messages are not requested, an empty list is used instead of null, so
            // ConvertDeliveryInfo and ConvertM15Item always get a list.
            IList<Tuple<PrescriptionMessageEntity, DocumentEntity>> messages = loadPrescriptionMessages ? LoadPrescriptionMessages(prescription.Id) :
                new List<Tuple<PrescriptionMessageEntity, DocumentEntity>>();

            // Questions hang off the treatment, so without one the list is empty. The negated
            // objectTrackingEnabled flag is passed on as the loader's own mode switch.
            IList<PrescriptionQuestion> prescriptionQuestions = treatment == null ? new List<PrescriptionQuestion>() :
                LoadPrescriptionQuestions(treatment.PrescriptionQuestionEntities, !objectTrackingEnabled, treatment.Id, filterOutPllQuestions);


            // The coded state is resolved once here and reused by the inVib test, CurrentState,
            // RfReseptIsSeponertButNotRecalled, ItemSource and PreviousItemHasPendingM5.
            var state = VibItemStates.FromValue(prescriptionVersion.CurrentState);

            // True when a real, non-minimum stop date exists on a non-vaccine item whose state can
            // be shown as stopped, and one of two cases holds. In the first case the stop date is
            // before today and either no M251 is known or the last M251's date is after the stop
            // date. Example: stop on the 10th, today the 12th, last M251 on the 11th gives true,
            // while an M251 on the 9th gives false. In the second case the user actively stopped
            // it today with today's stop date. That also needs either no M251, or an M251 at or
            // after the stop action, or no open question besides MessageFromDoctor.
            var stoppedButRepetitonNotRecalled =
                !isVaccine && FM.Common.DataModel.VibItemStates.CanBeShownAsStopped(VibItemStates.FromValue(prescriptionVersion.CurrentState)) &&
                prescriptionVersion.TreatmentStopDate.HasValue &&
                prescriptionVersion.TreatmentStopDate.Value > DateTime.MinValue &&
                ((prescriptionVersion.TreatmentStopDate.Value < clock.Today &&
                  (!lastM251Date.HasValue || lastM251Date.Value.Date > prescriptionVersion.TreatmentStopDate)) ||
                 (prescriptionVersion.TreamentStoppedActivelyByUser == true &&
                  prescriptionVersion.TreatmentStopActionTime.HasValue &&
                  prescriptionVersion.TreatmentStopActionTime.Value.Date == clock.Today &&
                  prescriptionVersion.TreatmentStopDate.Value == clock.Today &&
                  //no m251 has been sent -> not recalled
                  (!lastM251Date.HasValue ||
                   lastM251Date >= prescriptionVersion.TreatmentStopActionTime ||
                   prescriptionQuestions == null ||
                   !prescriptionQuestions.Any(x => (x.Answer == null || x.Sent == null) && x.Type != CodingSystems.PrescriptionQuestionTypes.MessageFromDoctor))));

            // Only the M5Pending and M5Failed states count here; the flag is one of the exceptions
            // that keeps a stopped-but-not-recalled item in VIB.
            var validForSendingToPharmacy = FM.Common.DataModel.VibItemStates.FromValue(prescriptionVersion.CurrentState) == VibItemStates.M5Pending || FM.Common.DataModel.VibItemStates.FromValue(prescriptionVersion.CurrentState) == VibItemStates.M5Failed;

            // Deletion info exists only when a deletion time is recorded. IsDeleted and the reason
            // are copied as they are, so CanUndo and IsRemovedLocally read them separately.
            var deleted = prescription.DeletedTime == null ? null : new DeletionInfo
            {
                DeletedForReason = prescription.DeletedForReason,
                DeletedTime = prescription.DeletedTime.Value,
                IsDeleted = prescription.IsDeleted,
                UserId = prescription.DeletedBy.ToString()
            };

            // Both values are filled inside the shared data context below; they stay null and
            // empty when their conditions are not met.
            AntiCoagulantDosingProperties antiCoagulantDosingProperties = null;
            string requestedBy = string.Empty;

            // One data context serves both the anticoagulant lookup and the requester name lookup,
            // and is disposed before the object is built.
            using (var dataContext = dataContextProvider.GetNewDataContext())
            {

                if (treatment != null)
                {
                    // Anticoagulant dosing is read only for treatments flagged as anticoagulant.
                    // The first row for this exact version is used, and a missing row leaves the
                    // properties null.
                    if (treatment.IsAnticoagulant == true)
                    {
                        var entity = dataContext.PrescriptionAnticoagulantEntities.FirstOrDefault(x => x.PrescriptionVersionId == prescriptionVersion.Id);
                        if (entity != null)
                        {
                            antiCoagulantDosingProperties = new AntiCoagulantDosingProperties
                            {
                                AnbInrNivaFinal = entity.AnbInrNivaFinal,
                                AnbInrNivaInitial = entity.AnbInrNivaInitial,
                                Inr = entity.Inr,
                                Commentary = entity.Commentary,
                                ControlDate = entity.ControlDate,
                                DosingDate = entity.DosingDate,
                                DateCurrentInrControl = entity.DateCurrentInrControl,
                                DateNextInrControl = entity.DateNextInrControl
                            };
                        }
                    }
                }

                // The requester's name is shown only when the requester is neither the user who
                // registered the prescription nor the last editor of this version. Example:
                // RegisteredBy A, LastEditedBy B, RequestedBy C loads C's full name, while
                // RequestedBy A leaves the empty string. An unknown user id yields null through
                // the null-conditional access.
                if(prescription.RequestedBy != null && prescription.RequestedBy != prescription.RegisteredBy && prescription.RequestedBy != prescriptionVersion.LastEditedBy)
                {
                    requestedBy = userRepository.GetUserByUserId(prescription.RequestedBy.Value)?.FullName;
                }
            }

            // The stored schema version decides which column feeds AuthoringInfo.ApprovedBy. Above
            // 1368 the version's ApprovedBy is used; otherwise, or when the setting is missing,
            // CreatedBy is used. ApprovedBy is null anyway for Draft, Start, proposed-to-stop and
            // draft-recall versions.
            var schemaVersion = serverConfigurationRepository.GetIntItem("System.DatabaseSchemaVersion");
            var isSchemaVersion2018 = schemaVersion.HasValue && schemaVersion.Value > 1368;

            // An empty or null stored status maps to null; the coded value is used both for the
            // inVib test and for the MultidoseStatus property.
            var reservedForMultidoseStatus = string.IsNullOrEmpty(prescriptionVersion.MultidoseStatus) ?
                (CodedString)null : MultidoseProposedLibStatus.FromValue(prescriptionVersion.MultidoseStatus);

            var deliverySummaries = new List<DeliverySummaryInfo>();
            // Each delivery entity is turned into an info object in the order the caller sorted
            // them.
            if (deliveries != null && deliveries.Any())
                deliverySummaries.AddRange(deliveries.Select(e => DeliveryRepository.CreateInfoFromEntity(e)));

            // PrescriptionCreateTime always takes the current version's CreateTime, while this
            // value can be replaced by the oldest version's time.
            var prescriptionCreatedTime = prescriptionVersion.CreateTime;

            // For imported prescriptions, the oldest-version time is the Created time of the
            // earliest stored version rather than this version's CreateTime; with no versions the
            // default is kept.
            if (prescriptionVersion.PrescriptionType == CodingSystems.PrescriptionType.ImportedPrescription.V)
            {
                var firstVibVersion = prescription.PrescriptionVersionEntities.OrderBy(v => v.Created).FirstOrDefault();

                if (firstVibVersion != null)
                {
                    prescriptionCreatedTime = firstVibVersion.Created;
                }
            }

            // Delivery info combines the loaded messages with the version's reservation and the
            // last M253 generation date; its M8Items later decide the item source.
            var deliveryInfo = ConvertDeliveryInfo(messages, prescriptionVersion.ReservedForDeliveryBy,
                lastM253GenDate);
            // Two conditions must both hold. First, the version is in VIB, or it is not
            // stopped-but-unrecalled and has an answered but unsent ShouldBeStopped question.
            // Second, one exception must keep it visible: proposed to stop, not
            // stopped-but-unrecalled, M5 pending or failed, multidose status not Handled, state
            // NotInRf, a past stop date while in M1Pending, M1Failed or Draft, or discharge state
            // IMinus8. Example: InVib true, stopped-but-unrecalled, state InRf and nothing else
            // gives false.
            var inVib = (prescriptionVersion.InVib ||
                         (!stoppedButRepetitonNotRecalled && prescriptionQuestions != null &&
                          prescriptionQuestions.Any(
                              x => x.Answer != null && x.Sent == null && x.Type == CodingSystems.PrescriptionQuestionTypes.ShouldBeStopped))) &&
                        (prescriptionVersion.IsProposedToSeponate == true ||
                         !stoppedButRepetitonNotRecalled ||
                         validForSendingToPharmacy ||
                         (reservedForMultidoseStatus != null &&
                          reservedForMultidoseStatus != MultidoseProposedLibStatus.Handled) ||
                         FM.Common.DataModel.VibItemStates.FromValue(prescriptionVersion.CurrentState) ==
                         VibItemStates.NotInRf ||
                         (prescriptionVersion.TreatmentStopDate.GetValueOrDefault(DateTime.MinValue) !=
                          DateTime.MinValue &&
                          prescriptionVersion.TreatmentStopDate < clock.Today && (
                              state == FM.Common.DataModel.VibItemStates.M1Pending ||
                              state == FM.Common.DataModel.VibItemStates.M1Failed ||
                              state == FM.Common.DataModel.VibItemStates.Draft)) ||
                         prescriptionVersion.DischargeState == (int)DischargeState.IMinus8);



            // CanUndo needs an undoable head-of-chain version that is recent, pending or an
            // unapproved draft, and that is not deleted unless the deletion reason is
            // RejectedProposal. Recent means created less than 24 hours ago, so a 25-hour-old InRf
            // version cannot be undone. TreatmentStop stays null when no stop date, action time,
            // discontinuation id or active-stop flag exists; a stop comment or reason counts only
            // when the version is not proposed to stop. A created TreatmentStop without a stored
            // discontinuation id gets a new sequential Guid, or Guid.Empty for templates.
            var vibItem = new FM.Common.DataModel.VibItem(prescriptionVersion.HasAkJournal, xmlM1Msg, xmlM1LogicalMsg)
            {
                Id = prescription.Id,
                NewReseptId = prescription.NewReseptId,
                CanUndo = (prescriptionVersion.CanUndo && prescription.IsHeadOfHistoryChain &&
                           ((prescriptionVersion.Created + TimeSpan.FromHours(24) > clock.Now) ||
                            prescriptionVersion.CurrentState == VibItemStates.M1Pending.V ||
                            (prescriptionVersion.CurrentState == VibItemStates.Draft.V &&
                             !serverConfiguration.DraftPrescriptionsRequireApproval))) && (deleted == null ||
                            !deleted.IsDeleted.GetValueOrDefault() ||
                            deleted.DeletedForReason ==
                            CodingSystems.VibItemDeletionReasonExtension.RejectedProposal.V),

                CurrentState = state,
                StateChangeDate = prescriptionVersion.Created,
                DeliveryInfo = deliveryInfo,
                DeliverySummaries = (deliverySummaries.Any() ? deliverySummaries.ToList() : null),
                ErrorInfo = ConvertErrorInfo(prescriptionVersion),
                HistoryGroupId = prescription.TreatmentId == null ? Guid.Empty : prescription.TreatmentId.Value,

                /* Dates and caretakers */
                InVib = inVib,
                NotImportedToVib = !prescriptionVersion.InVib,
                RfReseptIsSeponertButNotRecalled = (state == VibItemStates.InRf || prescriptionVersion.NotRecalledInRf == true) && stoppedButRepetitonNotRecalled &&
                                                prescriptionVersion.TreamentStoppedActivelyByUser == true,

                /* Misc */
                IsDiscarded = prescription.IsDiscarded ?? default(bool),
                IsRemovedLocally = (prescription.IsDeleted ?? false) && CodingSystems.VibItemDeletionReasonExtension.IsEmptyLibDeletion(prescription.DeletedForReason),
                DiscardComment = prescription.DiscardComment,
                IsHeadOfHistoryChain = prescription.IsHeadOfHistoryChain,
                M15Item = ConvertM15Item(messages),
                M5Info = ConvertM5Info(documentEntityM5),
                PatientId = prescription.IsTemplate || treatment == null ? Guid.Empty : treatment.PatientId,
                IsTemplate = prescription.IsTemplate,
                PrescriptionCreateTime = prescriptionVersion.CreateTime,
                PrescriptionOldestVersionCreateTime = prescriptionCreatedTime,
                PrescriptionProperties = new PrescriptionProperties
                {
                    AmountInPackages = string.IsNullOrEmpty(prescriptionVersion.AmountInPackagesUnit) ? (FM.Common.DataModel.Stds.PQ)null : new FM.Common.DataModel.Stds.PQ
                    {
                        U = prescriptionVersion.AmountInPackagesUnit,
                        V = Convert.ToDouble(prescriptionVersion.AmountInPackagesValue)
                    },
                    BegrunnelseGeneriskBytte = prescriptionVersion.BegrunnelseGeneriskBytte,
                    Dssn = prescriptionVersion.Dssn,
                    ForholdsregelVedInntak = string.IsNullOrEmpty(prescriptionVersion.ForholdsregelVedInntakDN) ? null :
                        new CodedValueOrFreeText(prescriptionVersion.ForholdsregelVedInntakV, prescriptionVersion.ForholdsregelVedInntakDN, prescriptionVersion.ForholdsregelVedInntakS),
                    FreeTextMedicationId = prescriptionVersion.FreetextMedicationId,
                    PreparationId = prescriptionVersion.PreparationId,
                    Indikasjon = prescriptionVersion.Indikasjon,
                    InstitutedBy = prescriptionVersion.InstitutedByFreetext == null
                        && prescriptionVersion.InstitutedByHelseperson == null
                        && prescriptionVersion.InstitutedByOrganization == null ? null : new InstitutedBy
                        {
                            FreeText = prescriptionVersion.InstitutedByFreetext,
                            Helseperson = prescriptionVersion.InstitutedByHelseperson == null ? null : (FM.Common.DataModel.M1.V2013_10_08.Helseperson)
                                converter.ConvertDocument(XElement.Parse(prescriptionVersion.InstitutedByHelseperson)),
                            Organisasjon = prescriptionVersion.InstitutedByOrganization == null ? null : (FM.Common.DataModel.M1.V2013_10_08.Organisasjon)
                                converter.ConvertDocument(XElement.Parse(prescriptionVersion.InstitutedByOrganization))
                        },
                    IsLocked = prescriptionVersion.IsLocked,
                    RefKode = string.IsNullOrEmpty(prescriptionVersion.RefKodeV) ? null : new FM.Common.DataModel.Stds.CV
                    {
                        V = prescriptionVersion.RefKodeV,
                        DN = prescriptionVersion.RefKodeDN,
                        S = prescriptionVersion.RefKodeS
                    },
                    Refusjon3ApplicationConfiguration = new Refusjon3ApplicationConfiguration
                    {
                        PrepareApplicationAndPrescription = prescriptionVersion.Refusjon3ApplicationConfiguration,
                        PrepareApplicationOnly = prescriptionVersion.Refusjon3ApplicationConfiguration == null ? (bool?)null :
                            !prescriptionVersion.Refusjon3ApplicationConfiguration.GetValueOrDefault()
                    },
                    ShortDosing = string.IsNullOrEmpty(prescriptionVersion.ShortDosingV) ? null : new FM.Common.DataModel.Stds.CV
                    {
                        V = prescriptionVersion.ShortDosingV,
                        DN = prescriptionVersion.ShortDosingDN,
                        S = "2.16.578.1.12.4.1.1.7478"
                    },
                    DoseUnit = doseUnitKatalogHelper.GetDoseUnitByKode(prescriptionVersion.DoseUnitV),
                    VarerTill = prescriptionVersion.VarerTill,
                    FestId = prescriptionVersion.FestRecordId,
                    ConditionLatestUpdateDate = prescriptionVersion.FestConditionLatestUpdateTime,
                    HasNoConditionInFest = prescriptionVersion.HasNoFestCondition,

                    ConditionsInFest = CreateConditionsInFest(prescriptionVersion),

                    SlvNotificationLatestUpdateDate = prescriptionVersion.FestSlvNotificationLatestUpdateTime,
                    HasNoSlvNotificationInFest = prescriptionVersion.HasNoFestSlvNotification,
                    ReasonForIgnoringCaveWarning = prescriptionVersion.ReasonForIgnoringCaveWarning,
                    ResponsibleDoctorId = prescription.RequestedBy,
                    ResponsibleOrganisation =
                        ConvertXmlStringToTypedObject<Organization>(prescriptionVersion.ResponsibleOrganisation),
                    M8PrescriberHprId =
                        String.IsNullOrWhiteSpace(prescriptionVersion.M8PrescriberHprId)
                            ? null
                            : prescriptionVersion.M8PrescriberHprId,
                    M8PrescriberName =
                        String.IsNullOrWhiteSpace(prescriptionVersion.M8PrescriberName)
                            ? null
                            : prescriptionVersion.M8PrescriberName,
                    NumberOfBloodsugarTests = prescriptionVersion.NumberOfBloodsugarTests,
                    IsProposedToSeponate = prescriptionVersion.IsProposedToSeponate ?? false,
                    IsDraftRecall = prescriptionVersion.IsDraftRecall ?? false,
                    ProposedToSeponateComment =
                        (prescriptionVersion.IsProposedToSeponate ?? false)
                            ? prescriptionVersion.TreatmentStopComment
                            : null,
                    ProposedToSeponateReason =
                            (prescriptionVersion.IsProposedToSeponate == true)
                                ? CodingSystems.SeponeringReasonM25.FromValue(prescriptionVersion.TreatmentStopReason)
                                : null,
                    ProposedToSeponateDate =
                            (prescriptionVersion.IsProposedToSeponate ?? false)
                            ? prescriptionVersion.TreatmentStopDate
                            : DateTime.MinValue,
                    PrescriptionVersionId = prescriptionVersion.Id,
                    DeliveryMode = DeliveryModeConverter.FromChar(prescriptionVersion.DeliveryMode),
                    M253ChangedDeliveryMode = prescriptionVersion.M253ChangedDeliveryMode,
                    Diagnosis = codingSystems.FindDiagnosis(prescriptionVersion.DiagnosisV,
                        prescriptionVersion.DiagnosisS),
                    ConfirmedIsNotFertile = prescriptionVersion.ConfirmedIsNotFertile ?? false
                },

                PrescriptionType = CodingSystems.PrescriptionType.FromValue(prescriptionVersion.PrescriptionType),
                PreviousVibItemId = prescription.LastVibItemId == null ? Guid.Empty : prescription.LastVibItemId.Value,
                RecalledRfComment = prescriptionVersion.RecalledRfComment,
                RecalledRfDate = prescriptionVersion.RecalledRfDate,
                RecallReason = RecallReasonConverter.ToEnumValue(prescriptionVersion.RecallReason),
                ReplacedByNewHeadDate = prescriptionVersion.ReplacedByNewHeadDate,
                ReplacedByLinking = prescriptionVersion.ReplacedByLinking ?? default(bool),
                ReseptStatus = CodingSystems.ReseptStatus.FromValue(prescriptionVersion.ReseptStatus),
                NotRecalledInRF = prescriptionVersion.NotRecalledInRf ?? false,
                SlvApplicationStatus = slvStatus == null ? null : new SlvApplicationStatus
                {
                    Status = CodingSystems.MapVToInstance(slvStatus.SlvApplicationStatus, CodingSystems.StatusSoknadSlv.All, includeReadOnlyInstances: true),
                    StatusDate = slvStatus.SlvApplicationStatusDate,
                    ReasonForRejection = slvStatus.SlvApplicationStatusRejectReason,
                    SlvHandler = slvStatus.SlvApplicationHandledBy,
                },
                TreatmentStartDate = prescriptionVersion.TreatmentStartDate,
                IsSlvApplicationSent = prescriptionVersion.IsSlvApplicationSent,
                TreatmentStop =
                    prescriptionVersion.TreatmentStopDate == null &&
                    prescriptionVersion.TreatmentStopActionTime == null &&
                    prescriptionVersion.TreatmentDiscontinuationId == null &&
                    ((prescriptionVersion.TreatmentStopComment == null ||
                      prescriptionVersion.IsProposedToSeponate == true) &&
                     (prescriptionVersion.TreatmentStopReason == null ||
                      prescriptionVersion.IsProposedToSeponate == true) &&
                     prescriptionVersion.TreamentStoppedActivelyByUser == null)
                        ? null
                        : new TreatmentStop(prescriptionVersion.TreatmentStopDate)
                        {
                            ActionTime = prescriptionVersion.TreatmentStopActionTime ?? DateTime.MinValue,
                            Comment = prescriptionVersion.TreatmentStopComment,
                            DiscontinuationId = prescriptionVersion.TreatmentDiscontinuationId ?? (prescription.IsTemplate ? Guid.Empty : SequentialGuid.NewGuid()),
                            StoppedActivelyByUser = prescriptionVersion.TreamentStoppedActivelyByUser ?? false,
                            StoppedByUserId = prescriptionVersion.TreatmentStoppedByUserId,
                            Reason = CodingSystems.SeponeringReasonM25.FromValue(prescriptionVersion.TreatmentStopReason),
                            StoppedByExternalName = prescriptionVersion.TreatmentStoppedByExternalName,
                        },
                DeletionInfo = deleted,
                AuthoringInfo = new AuthoringInfo
                {
                    PrescriptionRegisteredByUserId = prescription.RegisteredBy,
                    LastChangeMadeByUserId = prescriptionVersion.CreatedBy,
                    LastEditedBy = prescriptionVersion.LastEditedBy,
                    ApprovedBy = (prescriptionVersion.CurrentState == VibItemStates.Draft.V || prescriptionVersion.CurrentState == VibItemStates.Start.V ||
                        prescriptionVersion.IsProposedToSeponate == true || prescriptionVersion.IsDraftRecall == true) ? (Guid?) null :
                    (isSchemaVersion2018 ? prescriptionVersion.ApprovedBy : prescriptionVersion.CreatedBy)
                },
                DeliveryAgentId = prescriptionVersion.DeliveryAgentId,
                DischargeDate = prescriptionVersion.DischargeDate,
                ChangeReason = prescriptionVersion.ChangeReason,
                Comment = prescriptionVersion.Comment,
                DisableAutomaticCalculations = prescriptionVersion.DisableAutomaticCalculations ?? false,
                RecallRequestedByUserId = prescriptionVersion.RecallRequestedBy,
                IsMerged = prescriptionVersion.IsMerged ?? default(bool),
                IsEpjMerged = prescriptionVersion.IsEpjMerged ?? default(bool),
                MergeDate = prescriptionVersion.MergeDate,
                MultidoseStatus = reservedForMultidoseStatus,
                UndoCheckpoint = prescriptionVersion.UndoCheckpoint,
                MultidosePrescriptionType = prescription.MultidoseReseptType == null ? null :
                    CodingSystems.VibItemTypeM25.FromValue(prescription.MultidoseReseptType.Value.ToString()),
                ExternalId = treatment == null ? (Guid?)null : treatment.ExternalId,
                IsLaterEdit = prescription.IsLaterEdit.HasValue && prescription.IsLaterEdit.Value,
                IsAnticoagulant = treatment != null ? treatment.IsAnticoagulant.GetValueOrDefault(false) : false,
                AntiCoagulantDosingProperties = antiCoagulantDosingProperties,
                UndoParentVibItemId = prescription.UndoParentVibItemId == null ? (Guid?)null : prescription.UndoParentVibItemId.Value,
                RequestedBy = requestedBy,
                Prescriber = providePrescriberInfo.GetPrescriber(prescription.PrescriberName, prescription.PrescriberHpr, prescriberCache),
                Questions = prescriptionQuestions,
                UndoableVibItemId = prescriptionVersion.UndoableVibItemId,
                PreviousDraftCreatedBy = prescriptionVersion.PreviousDraftCreatedBy,
                CurrentDraftState = prescriptionVersion.CurrentDraftState == null ? DraftStates.NotDraft : (DraftStates)prescriptionVersion.CurrentDraftState.Value,
                LibComment = LoadCommentForVibItem(prescription, !objectTrackingEnabled),
                PrescriptionOwnerUserRole = prescriptionVersion.OwnerUserRole,
                ItemSource = GetVibItemSource(patientId, prescriptionVersion.ItemSource, deliveryInfo.M8Items, state, inVib, treatment != null && treatment.ExternalId != null),
                PreviousItemHasPendingM5 = state == VibItemStates.Draft && prescription.LastVibItemId.GetValueOrDefault(Guid.Empty) != Guid.Empty
                        && GetVibItemCurrentState(prescription.LastVibItemId.Value) == VibItemStates.M5Pending,

                HelfoApplicationId = prescriptionVersion.HelfoApplicationId,
                PublicM1DocumentId = prescriptionVersion.PublicM1DocumentId,
                EpjId = prescriptionVersion.EpjId,
                EpjStatus = (FM.Common.DataModel.EpjStatus)(int)(prescriptionVersion.EpjStatus ?? 0),
                DischargeState = (FM.Common.DataModel.DischargeState)(prescriptionVersion.DischargeState ?? 0),
                OtherTreatmentInfo = otherTreatmentInfo,
                TreatmentStoppedRemotely = prescriptionVersion.TreatmentStoppedRemotely ?? default(bool),
                AutomaticallyStopped = prescriptionVersion.AutomaticallyStopped ?? default(bool),
            };

            // Runs after the initializer, so it sees every initialized property but none of the
            // strength, ingredient and warning lists assigned below.
            vibItem.OutgoingUpdated();

            if (!objectTrackingEnabled)
            {
                //When we have plenty object contexts which are not minded of being kept up to date, we need the  precompiled queries in this method
                using (var newDataContext = dataContextProvider.GetNewDataContext())
                {
                    // The sorted strengths come from a separate loader keyed by the version id and
                    // do not use newDataContext; the two queries below do.
                    vibItem.SortedStrength = LoadPrescriptionSortedStrength(prescriptionVersion.Id);
                    // Both precompiled queries are keyed by the prescription id, not the version
                    // id, and their results are materialized before the context is disposed.
                    vibItem.VirkestoffList = convertToVibItemActiveIngredientPrecompiledQuery(newDataContext, prescription.Id).ToList<IActiveIngredient>();
                    vibItem.MedicationWarningIgnoreList = convertToVibItemWarningIgnorePrecompiledQuery(newDataContext, prescription.Id).ToList();
                }
            }
            else
            {
                // The navigation collections are read directly here. Each strength's unit and
                // value become a PQ with the value converted to double, and Order is copied
                // without sorting.
                vibItem.SortedStrength = prescriptionVersion.PrescriptionSortedStrengthEntities
                    .Select(strength => new SortedStrength
                    {
                        Order = strength.Order,
                        Strength = new FM.Common.DataModel.Stds.PQ
                        {
                            U = strength.StrengthUnit,
                            V = Convert.ToDouble(strength.StrengthValue)
                        }
                    })
                    .ToList();
                // Ingredient and warning-ignore lists come from the prescription's own
                // collections, so they are shared by all versions of that prescription.
                vibItem.VirkestoffList = prescription.PrescriptionActiveIngredientEntities.Select(x => new ActiveIngredient(x.ActiveIngredientId, x.Name)).ToList<IActiveIngredient>();
                vibItem.MedicationWarningIgnoreList = prescription.PrescriptionMedicationWarningIgnoreListEntities.Select(x => x.DiscontinuationId).ToList();
            }

            // The free-text fallback applies only when no ingredient was found and the free-text
            // medication entity is actually loaded, not merely referenced by id.
            if (vibItem.IsFreeTextMedicationPrescription &&
                !vibItem.VirkestoffList.Any() &&
                prescriptionVersion.FreetextMedicationId.HasValue &&
                prescriptionVersion.FreeTextMedicationEntity != null)
            {
                // The free-text record holds the ingredient as plain text, so only a name is
                // available.
                var virkestoff = prescriptionVersion.FreeTextMedicationEntity.ActiveIngredient;

                // Blank or whitespace-only text adds nothing, leaving the list empty.
                if (!string.IsNullOrWhiteSpace(virkestoff))
                {
                    // The fallback ingredient has a null id, so the id list built next can contain
                    // null entries.
                    vibItem.VirkestoffList.Add(new ActiveIngredient((string)null, virkestoff));
                }
            }

            // The null-conditional keeps a null ingredient list from throwing; in that case a null
            // id sequence is passed on.
            var activeIngredientIds = vibItem.VirkestoffList?.Select(x => x.VirkestoffId);
            // Whether the item can be anticoagulant depends on the ATC code, the ingredient ids
            // and whether a preparation is chosen, and is checked against the system configuration
            // repository.
            vibItem.CanBeAnticoagulant = systemConfigurationAkItemRepository.GetCanBeAntiCoagulantByIds(prescription.Atc, activeIngredientIds, prescriptionVersion.PreparationId.HasValue);

            // The prescription document is read once and reused for the anticoagulant dosing
            // check, the Dssn fallback and the mismatch check; every later use tolerates it being
            // null.
            var prescriptionDoc = vibItem.Prescription;
            vibItem.IsValidAkDosering = anticoagulantDosingValidator.IsValidAkDosering(prescriptionDoc);

            // The short dose text is filled only when none is stored on the version and the
            // document has a Forskrivning section.
            if (string.IsNullOrWhiteSpace(vibItem.PrescriptionProperties.Dssn) &&
                prescriptionDoc?.ReseptDokLegemiddel?.Forskrivning != null)
            {
                // A non-empty DosVeiledEnkel in the document is copied as it is; otherwise the
                // text is computed from structured dosing.
                if (string.IsNullOrEmpty(prescriptionDoc.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel)) //Only calculate the dssn, if there is no dssn already
                {
                    var doseKatalog = prescriptionDoc.ReseptDokLegemiddel.Forskrivning.Dosering;

                    // With no structured dosing entries, Dssn is left blank.
                    if (doseKatalog != null && doseKatalog.Any())
                    {
                        // Each structured dosing entry is converted to the dose converter's format
                        // before the short dose text is computed.
                        var dssnKortdose = new Thula.DoseConverter.DoseConverter().GetDssnKortdose(doseKatalog.Select(x => x.ToDoseConverterDosering()).ToList());
                        // Only an Ok result is shown as computed; any other result shows the
                        // localized text I18NProperties.Instance.S01To05SeeStrukturedDosing.
                        vibItem.PrescriptionProperties.Dssn = dssnKortdose.DssnKortdoseResult == DssnKortdoseResult.Ok ? dssnKortdose.Dssn : I18NProperties.Instance.S01To05SeeStrukturedDosing;
                    }
                }
                else
                {
                    vibItem.PrescriptionProperties.Dssn = prescriptionDoc.ReseptDokLegemiddel.Forskrivning.DosVeiledEnkel;
                }
            }

            // A missing document or ReseptDokLegemiddel passes null into the mismatch check.
            vibItem.HasMismatchingDosing = HasMismatchingDosing(prescriptionDoc?.ReseptDokLegemiddel);

            // The history is attached only when it contains this item's RF id, so unrelated
            // history never appears on the item.
            if (rfIdHistoryInfo != null && rfIdHistoryInfo.HasRfId(vibItem.RfId))
            {
                vibItem.RfIdHistoryInfo = rfIdHistoryInfo;
            }

            // The returned item is complete: all later assignments (lists, flags, Dssn, history)
            // happen before this point.
            return vibItem;
        }
    }
}
