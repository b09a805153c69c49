/*
 * Status icons for a prescription's state in RF, covering sending, recall, dispatch, fax, phone,
 * drafts, expiry and SLV rejection. Members have implicit values from 0 in declared order, with
 * Unknown as 0 and therefore the default for an unset field. Adding a member anywhere but at the
 * end shifts every value after it.
 */
namespace FM.Common.DataModel
{
    public enum RfStatusIcon
    {
        Unknown,
        NotInRf,
        K,
        ReadyToBeSent,
        ReadyToBeSentWithKOnTop,
        ReadyToBeSentWithDeliveryRequest,
        ReadyToBeSentAfterError,
        ReadyToBeRecalled,
        ReadyToBeRecalledAfterError,
        CurrentlySending,
        EkspederbarCurrentSession,
        Ekspederbar,
        UnderEkspedering,
        PrescriptionCompleted,
        PrescriptionExpired,
        PrescriptionRecalled,
        PrescriptionRecallPending,
        LocalRegistration,
        PrescriptionRejectedBySlv,
        Printed,
        Fax,
        Phone,
        FaxDraft,
        PhoneDraft,
        RfUnknown,
        FaxPrinted,
        RfRenewed,
        UnderEkspederingWillBeRecalled,
        DontShowAnIcon,
        DraftReadyToBeSent,
        Draft,
        RegistrationNotInRf,
        FaxReadyToBePrinted,
        PhonePrescription,
        SentInCurrentSession,
        UnderDispatchNotRecalled,
        ReseptAvsluttet,
        Tilbakekalt,
        Foreldet,
        AvslattSoknadFraSlv,
        RecallPending,
        SendFailed,
        RecallFailed,
        PllNotInRf,
        RunningTreatment,
        IntermissionTreatment
    }
}
