/*
 * Contract for one prescription item in the VIB. It covers identity and history links, treatment
 * dates, recall, pause, deletion and draft state, delivery and SLV application data, anticoagulant
 * data and several MsgHead views of the prescription. Most members are settable, so services
 * update an item in place. Derived members such as IsDeleted, Prescription and the MsgHead views
 * are read-only through this interface. Changes to the M1 message and to stop data go through
 * methods rather than setters.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.M1.V2013_10_08;
using Xml.Schema.Linq;

namespace FM.Common.DataModel
{
    public interface IVibItem
    {
        /// <summary>
        /// The version the prescription was read as; it cannot be changed through this interface.
        /// </summary>
        ReseptVersion OriginalReseptVersion { get; }
        Guid Id { get; set; }
        string Atc { get; }
        MedicationType MedicationType { get; }
        string MedicationId { get; }

        /// <summary>
        /// Nullable; null means no first delivery date is set.
        /// </summary>
        DateTime? FirstDeliveryDate { get; }

        bool CanUndo { get; set; }
        DateTime PrescriptionCreateTime { get; set; }

        DateTime? TreatmentStartDate { get; set; }

        TreatmentStop TreatmentStop { get; set; }

        /// <summary>
        /// RecalledRfDate, RecalledRfComment and RecallRequestedByUserId describe a recall in RF.
        /// The date and the user id are nullable and stay null until they are set.
        /// </summary>
        DateTime? RecalledRfDate { get; set; }

        string RecalledRfComment { get; set; }

        Guid? RecallRequestedByUserId { get; set; }

        CodedString PrescriptionType { get; set; }

        CodedString MultidosePrescriptionType { get; set; }

        bool IsLaterEdit { get; set; }

        /// <summary>
        /// PreviousVibItemId is a plain Guid while UndoParentVibItemId is nullable. An item can
        /// therefore lack an undo parent, but it always carries some previous id, which may be
        /// Guid.Empty.
        /// </summary>
        Guid PreviousVibItemId { get; set; }
        Guid? UndoParentVibItemId { get; set; }

        string NewReseptId { get; set; }
        Guid HistoryGroupId { get; set; }

        Guid? ExternalId { get; set; }

        bool IsHeadOfHistoryChain { get; set; }

        IList<Guid> MedicationWarningIgnoreList { get; set; }
        DateTime? ReplacedByNewHeadDate { get; set; }
        Guid PatientId { get; set; }
        bool InVib { get; set; }
        bool NotImportedToVib { get; set; }
        CodedString CurrentState { get; set; }
        DateTime StateChangeDate { get; set; }
        PrescriptionProperties PrescriptionProperties { get; set; }
        AntiCoagulantDosingProperties AntiCoagulantDosingProperties { get; set; }
        List<AntiCoagulantJournalEntryBase> AntiCoagulantJournal { get; set; }
        IList<IActiveIngredient> VirkestoffList { get; set; }
        DeliveryInfo DeliveryInfo { get; set; }
        List<DeliverySummaryInfo> DeliverySummaries { get; set; }
        ErrorInfo ErrorInfo { get; set; }
        IList<M15Item> M15Item { get; set; }
        M5Info M5Info { get; set; }
        CodedString ReseptStatus { get; set; }
        SlvApplicationStatus SlvApplicationStatus { get; set; }
        bool IsSlvApplicationSent { get; set; }
        IList<SortedStrength> SortedStrength { get; set; }
        DeletionInfo DeletionInfo { get; set; }
        /// <summary>
        /// IsDeleted has no setter here, unlike IsDiscarded, so deletion state cannot be flipped
        /// directly through this interface.
        /// </summary>
        bool IsDeleted { get; }
        bool IsDiscarded { get; set; }
        string DiscardComment { get; set; }
        AuthoringInfo AuthoringInfo { get; set; }
        bool IsTemplate { get; set; }
        Guid? DeliveryAgentId { get; set; }
        DateTime? DischargeDate { get; set; }
        string ChangeReason { get; set; }
        string Comment { get; set; }
        CodedString MultidoseStatus { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: unset, true and false.
        /// </summary>
        bool? UndoCheckpoint { get; set; }
        IList<ClientServerApi.PrescriptionQuestion> Questions { get; set; }
        /// <summary>
        /// Nullable; null when no recall reason is set.
        /// </summary>
        RecallReasonCodes? RecallReason { get; set; }
        bool IsPaused { get; set; }
        string PauseReason { get; set; }
        bool CanPause { get; set; }
        bool NotRecalledInRF { get; set; }
        bool KnowPrescriptionForAnotherPatient { get; set; }
        bool PreviousRecallFailed { get; set; }
        string RequestedBy { get; set; }
        Prescriber Prescriber { get; set; }
        bool IsAnticoagulant { get; set; }
        bool IsValidAkDosering { get; set; }
        bool CurrentVersionHasAkJournal { get; }
        bool CanBeAnticoagulant { get; set; }
        /// <summary>
        /// Four read-only MsgHead views of the same item: converted clone, outgoing, local and
        /// public. Replacing the message goes through UpdateM1 rather than through these views.
        /// </summary>
        MsgHead.V2006_05_24.MsgHead M1ConvertedClone { get; }
        MsgHead.V2006_05_24.MsgHead OutgoingMsgHead { get; }
        MsgHead.V2006_05_24.MsgHead LocalMsgHead { get; }
        MsgHead.V2006_05_24.MsgHead PublicMsgHead { get; }
        XTypedElement OutgoingResept { get; }
        string RfId { get; }
        string Fnr { get; }
        string Dnr { get; }
        bool IsLib { get; }
        bool IsNib { get; }
        bool IsFib { get; }
        bool IsVaccine { get; }
        /// <summary>
        /// A tuple of a flag, a Type and a string that callers read as Item1, Item2 and Item3.
        /// </summary>
        Tuple<bool, Type, string> PrescriptionLegemiddelInfo { get; }
        string PrescriptionName { get; }
        bool RfReseptIsSeponertButNotRecalled { get; set; }
        Resept Prescription { get; }

        /// <summary>
        /// This property is ONLY relevant when we are in server context and inspect a set of VIB-items
        /// that is received in an incoming synch.
        /// A VIB-item returns null if it is a new item received in last incoming synch, 
        /// and therfore is not synched to signing terminal
        /// Otherwise it returns a value
        /// </summary>
        string SenderHprId { get; }

        bool HasBeenDelivered { get; }

        /// <summary>
        /// SisteUtlevering?.LeverDato if utlevert, otherwise null
        /// </summary>
        DateTime? LastDeliveryDate { get; }

        /// <summary>
        /// Returns latest SisteUtleveringInfo.
        /// </summary>
        SisteUtleveringInfo LatestSisteUtlevering { get; }
        bool IsFreeTextMedicationPrescription { get; }
        bool IsPreparationPrescription { get; }

        string InstitutedByName { get; }
        /// <summary>
        /// IsDraft is read-only while CurrentDraftState is settable, so callers change draft status
        /// through the state.
        /// </summary>
        bool IsDraft { get; }
        ClientServerApi.DraftStates CurrentDraftState { get; set; }
        bool IsMerged { get; set; }
        bool IsEpjMerged { get; set; }
        CodedString ItemSource { get; }
        DateTime? MergeDate { get; set; }

        bool DisableAutomaticCalculations { get; set; }
        bool IsIncomingEpjResept { get; set; }
        /// <summary>
        /// UpdateM1 takes a whole MsgHead, whereas UpdateRefNr, UpdateSpesialitet and
        /// UpdateIndividuellRefusjon each change a single value.
        /// </summary>
        void UpdateM1(MsgHead.V2006_05_24.MsgHead m1);
        /// <summary>
        /// The name order is passed in on each call rather than read from item state.
        /// </summary>
        string PrescriberName(bool showLastNameFirst);
        string PrescriberHpr();

        /// <summary>
        /// Takes both a free-text reason and a CodedString reason, together with the stop date, the
        /// time of the action and the acting user's id.
        /// </summary>
        void SetStopPrescriptionValues(DateTime stopDate, string reason, CodedString codedReason,
            DateTime actionTime,
            Guid userId);
        /// <summary>
        /// Returns true in the scenario that the automatic stop
        /// valid to date has been reached
        /// </summary>
        /// <param name="clock">Clock instance to access time</param>
        bool IsStoppedButPendingRecall(IClock clock);

        void UpdateRefNr(string refNr);
        void UpdateSpesialitet(CodedValue spesialitet);
        void UpdateIndividuellRefusjon(bool? individuellRefusjon);
        string DssnWithForholdsRegel { get; }
        /// <summary>
        /// PublicM1DocumentId is nullable and settable; MsgHeadNeedsAPublicVersion is read-only and
        /// sits beside PublicMsgHead.
        /// </summary>
        Guid? PublicM1DocumentId { get; set; }
        bool MsgHeadNeedsAPublicVersion { get; }
        bool AutomaticallyStopped { get; }
        RfIdHistoryInfo RfIdHistoryInfo { get; set; }
    }
}
