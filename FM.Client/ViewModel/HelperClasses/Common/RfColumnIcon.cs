/*
 * Lists every icon the RF grid column can show. RfColumnInformationProvider picks one per
 * prescription from its state, type and RF status. Unknown is the first member, so it is the value
 * an unset field of this enum holds.
 */
namespace FM.Client.ViewModel.HelperClasses.Common
{
    public enum RfColumnIcon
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
    }
}
