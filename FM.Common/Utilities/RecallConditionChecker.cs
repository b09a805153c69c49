/*
 * Decides, when a local and a remote prescription are linked, whether either one should be
 * recalled, based on dispensing status, item state and prescription type.
 */
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Common.Utilities
{
	public class RecallConditionChecker : ICheckRecallConditionsWhenLinking
	{
		public bool RemotePrescriptionShouldBeRecalled(CodedString remoteReseptStatus, CodedString localReseptStatus, CodedString currentState, CodedString prescriptionType)
		{
			bool remoteReseptStatusBad = remoteReseptStatus == ReseptStatus.Ekspederbar 
											|| remoteReseptStatus == ReseptStatus.UnderEkspedering;

			bool localReseptStatusBad = localReseptStatus == ReseptStatus.Ekspederbar 
											|| localReseptStatus == ReseptStatus.UnderEkspedering
											|| localReseptStatus == ReseptStatus.Tilbakekalt;

			bool drafOrM1 = currentState == VibItemStates.Draft || currentState == VibItemStates.M1Pending;

			bool notEprescription = prescriptionType == PrescriptionType.PrintoutPrescription
			                        || prescriptionType == PrescriptionType.PhonePrescription 
									|| prescriptionType == PrescriptionType.FaxPrescription
									|| prescriptionType == PrescriptionType.RegistrationOnly;

			// The remote one is recalled only while it is Ekspederbar or UnderEkspedering, and
			// then only if the local one is Ekspederbar, UnderEkspedering or Tilbakekalt, is a
			// draft or pending M1, or is a printout, phone, fax or registration-only prescription.
			return remoteReseptStatusBad && (localReseptStatusBad || drafOrM1 || notEprescription);
		}

		public bool LocalPrescriptionShouldBeRecalled(
			bool isProposedToSeponate, 
			CodedString reseptStatus, 
			CodedString currentState,
			EpjStatus remoteEpjStatus)
		{
			var isReseptStatusBad = reseptStatus == ReseptStatus.Ekspederbar || reseptStatus == ReseptStatus.UnderEkspedering;
			// The local one is recalled only when it is Ekspederbar or UnderEkspedering, not
			// proposed to seponate, not NotInRf, and the remote EPJ status is not Endret.
			return !isProposedToSeponate && isReseptStatusBad && currentState != VibItemStates.NotInRf && !(remoteEpjStatus == EpjStatus.Endret);
		}
	}
}
