/*
 * Declares, for the partial PrescriptionVersionEntity, a parameterless creation hook and a
 * Changing and Changed pair of partial methods for each named member. Each Changing hook takes one
 * value of that member's type, and each Changed hook takes none. Another part of the class can add
 * behaviour by implementing any hook with exactly the same signature. The pairs are listed in
 * ordinal name order, where capitals sort before lower case, so CreateTime precedes Created and
 * InVib precedes Indikasjon.
 */
namespace FM.Core.Repositories.Impl
{
    using System;

    /// <summary>
    /// The extensibility hooks PrescriptionVersionEntity's setters and constructor call; nothing
    /// implements them, so the calls compile away.
    /// </summary>
    public partial class PrescriptionVersionEntity
    {
        /// <summary>
        /// Takes no arguments and, like every partial method declared without an access modifier,
        /// must return void and is private. An implementation can therefore act only on the
        /// instance's own state, and derived classes cannot override it.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// A Changing hook receives only the value it is given, and its Changed partner receives
        /// nothing. An implementation of a Changed hook must read the new state from the instance
        /// itself.
        /// </summary>
        partial void OnAmountInPackagesUnitChanging(string value);

        partial void OnAmountInPackagesUnitChanged();

        /// <summary>
        /// The parameter is Nullable&lt;decimal&gt;, so an implementation must handle null as well
        /// as a number. An implementing declaration typed as plain decimal would not match this one
        /// and is rejected.
        /// </summary>
        partial void OnAmountInPackagesValueChanging(System.Nullable<decimal> value);

        partial void OnAmountInPackagesValueChanged();

        /// <summary>
        /// Nullable&lt;Guid&gt; here, unlike CreatedBy and LastEditedBy, which take a plain Guid. A
        /// hook on this member can receive null.
        /// </summary>
        partial void OnApprovedByChanging(System.Nullable<System.Guid> value);

        partial void OnApprovedByChanged();

        /// <summary>
        /// Nullable&lt;bool&gt; admits three states, so a hook must treat null separately from
        /// false. Compare CanUndo, whose hook takes a plain bool.
        /// </summary>
        partial void OnAutomaticallyStoppedChanging(System.Nullable<bool> value);

        partial void OnAutomaticallyStoppedChanged();

        partial void OnBegrunnelseGeneriskBytteChanging(string value);

        partial void OnBegrunnelseGeneriskBytteChanged();

        /// <summary>
        /// A plain bool parameter, so this hook never sees null.
        /// </summary>
        partial void OnCanUndoChanging(bool value);

        partial void OnCanUndoChanged();

        partial void OnChangeReasonChanging(string value);

        partial void OnChangeReasonChanged();

        partial void OnCommentChanging(string value);

        partial void OnCommentChanged();

        partial void OnConfirmedIsNotFertileChanging(System.Nullable<bool> value);

        partial void OnConfirmedIsNotFertileChanged();

        /// <summary>
        /// CreateTime and Created are distinct pairs, both taking a non-nullable DateTime, so
        /// implementing one does not cover the other.
        /// </summary>
        partial void OnCreateTimeChanging(System.DateTime value);

        partial void OnCreateTimeChanged();

        partial void OnCreatedChanging(System.DateTime value);

        partial void OnCreatedChanged();

        partial void OnCreatedByChanging(System.Guid value);

        partial void OnCreatedByChanged();

        /// <summary>
        /// CurrentDraftState takes Nullable&lt;short&gt; while CurrentState takes a string. Each
        /// hook holds its own type and is not interchangeable with the other.
        /// </summary>
        partial void OnCurrentDraftStateChanging(System.Nullable<short> value);

        partial void OnCurrentDraftStateChanged();

        partial void OnCurrentStateChanging(string value);

        partial void OnCurrentStateChanged();

        partial void OnDeliveryAgentIdChanging(System.Nullable<System.Guid> value);

        partial void OnDeliveryAgentIdChanged();

        /// <summary>
        /// Nullable&lt;char&gt; carries a single character or null. An implementation comparing it
        /// must allow for null first.
        /// </summary>
        partial void OnDeliveryModeChanging(System.Nullable<char> value);

        partial void OnDeliveryModeChanged();

        /// <summary>
        /// DiagnosisS and DiagnosisV are separate pairs with the same string type. A hook added for
        /// one does not run for the other.
        /// </summary>
        partial void OnDiagnosisSChanging(string value);

        partial void OnDiagnosisSChanged();

        partial void OnDiagnosisVChanging(string value);

        partial void OnDiagnosisVChanged();

        partial void OnDisableAutomaticCalculationsChanging(System.Nullable<bool> value);

        partial void OnDisableAutomaticCalculationsChanged();

        partial void OnDischargeDateChanging(System.Nullable<System.DateTime> value);

        partial void OnDischargeDateChanged();

        partial void OnDischargeStateChanging(System.Nullable<short> value);

        partial void OnDischargeStateChanged();

        partial void OnDoseUnitVChanging(string value);

        partial void OnDoseUnitVChanged();

        partial void OnDssnChanging(string value);

        partial void OnDssnChanged();

        partial void OnDurationTextChanging(string value);

        partial void OnDurationTextChanged();

        partial void OnEpjIdChanging(string value);

        partial void OnEpjIdChanged();

        /// <summary>
        /// Nullable&lt;short&gt; limits the passed value to the short range, from -32768 to 32767,
        /// or null.
        /// </summary>
        partial void OnEpjStatusChanging(System.Nullable<short> value);

        partial void OnEpjStatusChanged();

        partial void OnFestConditionLatestUpdateTimeChanging(System.Nullable<System.DateTime> value);

        partial void OnFestConditionLatestUpdateTimeChanged();

        partial void OnFestRecordIdChanging(string value);

        partial void OnFestRecordIdChanged();

        partial void OnFestSlvNotificationLatestUpdateTimeChanging(System.Nullable<System.DateTime> value);

        partial void OnFestSlvNotificationLatestUpdateTimeChanged();

        /// <summary>
        /// The DN, S and V variants of this name are three independent pairs of hooks.
        /// </summary>
        partial void OnForholdsregelVedInntakDNChanging(string value);

        partial void OnForholdsregelVedInntakDNChanged();

        partial void OnForholdsregelVedInntakSChanging(string value);

        partial void OnForholdsregelVedInntakSChanged();

        partial void OnForholdsregelVedInntakVChanging(string value);

        partial void OnForholdsregelVedInntakVChanged();

        partial void OnFreetextMedicationIdChanging(System.Nullable<System.Guid> value);

        partial void OnFreetextMedicationIdChanged();

        partial void OnHasAkJournalChanging(System.Nullable<bool> value);

        partial void OnHasAkJournalChanged();

        partial void OnHasNoFestConditionChanging(System.Nullable<bool> value);

        partial void OnHasNoFestConditionChanged();

        partial void OnHasNoFestSlvNotificationChanging(System.Nullable<bool> value);

        partial void OnHasNoFestSlvNotificationChanged();

        partial void OnHasReferenceNumberChanging(bool value);

        partial void OnHasReferenceNumberChanged();

        partial void OnHelfoApplicationIdChanging(System.Nullable<System.Guid> value);

        partial void OnHelfoApplicationIdChanged();

        /// <summary>
        /// The key hook takes a plain Guid. Its partner OnIdChanged takes nothing, so code reacting
        /// to a new key reads it from the instance.
        /// </summary>
        partial void OnIdChanging(System.Guid value);

        partial void OnIdChanged();

        /// <summary>
        /// Sorted before Indikasjon because the ordinal order places the capital V before the
        /// lower-case d.
        /// </summary>
        partial void OnInVibChanging(bool value);

        partial void OnInVibChanged();

        partial void OnIndikasjonChanging(string value);

        partial void OnIndikasjonChanged();

        partial void OnInstitutedByFreetextChanging(string value);

        partial void OnInstitutedByFreetextChanged();

        partial void OnInstitutedByHelsepersonChanging(string value);

        partial void OnInstitutedByHelsepersonChanged();

        partial void OnInstitutedByOrganizationChanging(string value);

        partial void OnInstitutedByOrganizationChanged();

        partial void OnIsActiveChanging(bool value);

        partial void OnIsActiveChanged();

        partial void OnIsDraftRecallChanging(System.Nullable<bool> value);

        partial void OnIsDraftRecallChanged();

        partial void OnIsEpjMergedChanging(System.Nullable<bool> value);

        partial void OnIsEpjMergedChanged();

        partial void OnIsLockedChanging(bool value);

        partial void OnIsLockedChanged();

        partial void OnIsMergedChanging(System.Nullable<bool> value);

        partial void OnIsMergedChanged();

        partial void OnIsProposedToSeponateChanging(System.Nullable<bool> value);

        partial void OnIsProposedToSeponateChanged();

        partial void OnIsSlvApplicationSentChanging(bool value);

        partial void OnIsSlvApplicationSentChanged();

        partial void OnIsTreatmentPausedChanging(System.Nullable<bool> value);

        partial void OnIsTreatmentPausedChanged();

        partial void OnItemSourceChanging(string value);

        partial void OnItemSourceChanged();

        partial void OnLastEditedByChanging(System.Guid value);

        partial void OnLastEditedByChanged();

        /// <summary>
        /// M1DocumentId takes a non-nullable Guid, while M5DocumentId and PublicM1DocumentId take
        /// Nullable&lt;Guid&gt;. Only the latter two hooks can receive null.
        /// </summary>
        partial void OnM1DocumentIdChanging(System.Guid value);

        partial void OnM1DocumentIdChanged();

        partial void OnM1RfErrorChanging(string value);

        partial void OnM1RfErrorChanged();

        partial void OnM1RfTechnicalErrorChanging(string value);

        partial void OnM1RfTechnicalErrorChanged();

        /// <summary>
        /// A Nullable&lt;char&gt; code, held apart from the string-typed M1RfTechnicalError and
        /// M1RfTechnicalErrorMessage hooks beside it.
        /// </summary>
        partial void OnM1RfTechnicalErrorCodeChanging(System.Nullable<char> value);

        partial void OnM1RfTechnicalErrorCodeChanged();

        partial void OnM1RfTechnicalErrorMessageChanging(string value);

        partial void OnM1RfTechnicalErrorMessageChanged();

        /// <summary>
        /// A plain bool, so this hook sees only true or false.
        /// </summary>
        partial void OnM253ChangedDeliveryModeChanging(bool value);

        partial void OnM253ChangedDeliveryModeChanged();

        partial void OnM5DocumentIdChanging(System.Nullable<System.Guid> value);

        partial void OnM5DocumentIdChanged();

        partial void OnM5RfErrorChanging(string value);

        partial void OnM5RfErrorChanged();

        partial void OnM5RfTechnicalErrorChanging(string value);

        partial void OnM5RfTechnicalErrorChanged();

        partial void OnM5RfTechnicalErrorCodeChanging(System.Nullable<char> value);

        partial void OnM5RfTechnicalErrorCodeChanged();

        partial void OnM5RfTechnicalErrorMessageChanging(string value);

        partial void OnM5RfTechnicalErrorMessageChanged();

        partial void OnM8PrescriberHprIdChanging(string value);

        partial void OnM8PrescriberHprIdChanged();

        partial void OnM8PrescriberNameChanging(string value);

        partial void OnM8PrescriberNameChanged();

        partial void OnMergeDateChanging(System.Nullable<System.DateTime> value);

        partial void OnMergeDateChanged();

        partial void OnMultidoseStatusChanging(string value);

        partial void OnMultidoseStatusChanged();

        partial void OnNotRecalledInRfChanging(System.Nullable<bool> value);

        partial void OnNotRecalledInRfChanged();

        /// <summary>
        /// Nullable&lt;short&gt;, so the passed count is null or lies between -32768 and 32767.
        /// </summary>
        partial void OnNumberOfBloodsugarTestsChanging(System.Nullable<short> value);

        partial void OnNumberOfBloodsugarTestsChanged();

        partial void OnOwnerUserRoleChanging(string value);

        partial void OnOwnerUserRoleChanged();

        partial void OnPreparationIdChanging(System.Nullable<System.Guid> value);

        partial void OnPreparationIdChanged();

        partial void OnPrescriptionIdChanging(System.Guid value);

        partial void OnPrescriptionIdChanged();

        partial void OnPrescriptionTypeChanging(string value);

        partial void OnPrescriptionTypeChanged();

        partial void OnPreviousDraftCreatedByChanging(System.Nullable<System.Guid> value);

        partial void OnPreviousDraftCreatedByChanged();

        partial void OnProductChanging(string value);

        partial void OnProductChanged();

        partial void OnProductGroupChanging(string value);

        partial void OnProductGroupChanged();

        partial void OnPublicM1DocumentIdChanging(System.Nullable<System.Guid> value);

        partial void OnPublicM1DocumentIdChanged();

        partial void OnReasonForIgnoringCaveWarningChanging(string value);

        partial void OnReasonForIgnoringCaveWarningChanged();

        /// <summary>
        /// Nullable&lt;char&gt;, like DeliveryMode and the two technical error codes, so it may be
        /// a single character or null.
        /// </summary>
        partial void OnRecallReasonChanging(System.Nullable<char> value);

        partial void OnRecallReasonChanged();

        partial void OnRecallRequestedByChanging(System.Nullable<System.Guid> value);

        partial void OnRecallRequestedByChanged();

        partial void OnRecalledRfCommentChanging(string value);

        partial void OnRecalledRfCommentChanged();

        partial void OnRecalledRfDateChanging(System.Nullable<System.DateTime> value);

        partial void OnRecalledRfDateChanged();

        partial void OnRefKodeDNChanging(string value);

        partial void OnRefKodeDNChanged();

        partial void OnRefKodeSChanging(string value);

        partial void OnRefKodeSChanged();

        partial void OnRefKodeVChanging(string value);

        partial void OnRefKodeVChanged();

        /// <summary>
        /// The digit belongs to the name as declared, and an implementation must spell it the same
        /// way to bind.
        /// </summary>
        partial void OnRefusjon3ApplicationConfigurationChanging(System.Nullable<bool> value);

        partial void OnRefusjon3ApplicationConfigurationChanged();

        partial void OnReplacedByLinkingChanging(System.Nullable<bool> value);

        partial void OnReplacedByLinkingChanged();

        partial void OnReplacedByNewHeadDateChanging(System.Nullable<System.DateTime> value);

        partial void OnReplacedByNewHeadDateChanged();

        partial void OnReseptStatusChanging(string value);

        partial void OnReseptStatusChanged();

        partial void OnReservedForDeliveryByChanging(string value);

        partial void OnReservedForDeliveryByChanged();

        partial void OnResponsibleOrganisationChanging(string value);

        partial void OnResponsibleOrganisationChanged();

        partial void OnShortDosingDNChanging(string value);

        partial void OnShortDosingDNChanged();

        partial void OnShortDosingVChanging(string value);

        partial void OnShortDosingVChanged();

        /// <summary>
        /// An implementing declaration must use exactly this spelling, Treament, or it finds no
        /// defining declaration and is rejected.
        /// </summary>
        partial void OnTreamentStoppedActivelyByUserChanging(System.Nullable<bool> value);

        partial void OnTreamentStoppedActivelyByUserChanged();

        partial void OnTreatmentDiscontinuationIdChanging(System.Nullable<System.Guid> value);

        partial void OnTreatmentDiscontinuationIdChanged();

        partial void OnTreatmentPausedReasonChanging(string value);

        partial void OnTreatmentPausedReasonChanged();

        partial void OnTreatmentStartDateChanging(System.Nullable<System.DateTime> value);

        partial void OnTreatmentStartDateChanged();

        partial void OnTreatmentStopActionTimeChanging(System.Nullable<System.DateTime> value);

        partial void OnTreatmentStopActionTimeChanged();

        partial void OnTreatmentStopCommentChanging(string value);

        partial void OnTreatmentStopCommentChanged();

        partial void OnTreatmentStopDateChanging(System.Nullable<System.DateTime> value);

        partial void OnTreatmentStopDateChanged();

        partial void OnTreatmentStopReasonChanging(string value);

        partial void OnTreatmentStopReasonChanged();

        partial void OnTreatmentStoppedByExternalNameChanging(string value);

        partial void OnTreatmentStoppedByExternalNameChanged();

        /// <summary>
        /// Nullable&lt;Guid&gt;, paired in meaning with the string-typed
        /// TreatmentStoppedByExternalName hook above. The two are independent and may both be
        /// implemented.
        /// </summary>
        partial void OnTreatmentStoppedByUserIdChanging(System.Nullable<System.Guid> value);

        partial void OnTreatmentStoppedByUserIdChanged();

        partial void OnTreatmentStoppedRemotelyChanging(System.Nullable<bool> value);

        partial void OnTreatmentStoppedRemotelyChanged();

        /// <summary>
        /// Sorted before UndoableVibItemId because the capital C precedes the lower-case a in
        /// ordinal order.
        /// </summary>
        partial void OnUndoCheckpointChanging(System.Nullable<bool> value);

        partial void OnUndoCheckpointChanged();

        partial void OnUndoableVibItemIdChanging(System.Nullable<System.Guid> value);

        partial void OnUndoableVibItemIdChanged();

        /// <summary>
        /// Nullable&lt;DateTime&gt;, so an implementation must handle a missing date as well as a
        /// present one.
        /// </summary>
        partial void OnVarerTillChanging(System.Nullable<System.DateTime> value);

        partial void OnVarerTillChanged();
    }
}
