/*
 * Two recall decisions made when linking. The remote side is decided from coded statuses and the
 * prescription type; the local side is decided from a proposal flag, coded statuses and the remote
 * EpjStatus.
 */
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public interface ICheckRecallConditionsWhenLinking
    {
        bool RemotePrescriptionShouldBeRecalled(CodedString remoteReseptStatus, CodedString localReseptStatus, CodedString currentState, CodedString prescriptionType);
        bool LocalPrescriptionShouldBeRecalled(bool isProposedToSeponate, CodedString reseptStatus, CodedString currentState, EpjStatus remoteEpjStatus);
    }
}
