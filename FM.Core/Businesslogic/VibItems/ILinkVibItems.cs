/*
 * Declares four linking calls: one by local and remote ids that returns LinkInfo, a samstemming
 * variant that returns LinkOperationInfo, and two that return a VibItem, one from a remote item
 * and one from patient, head and item ids.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.VibItems
{
    public interface ILinkVibItems
    {
        /// <summary>
        /// Only the first four arguments are required and the rest are optional, so named arguments
        /// keep the many bools from being passed in the wrong position.
        /// </summary>
        LinkInfo LinkToVibItem(
                                Guid localVibItemId, Guid remoteVibItemId, bool recallLocalPrescription, bool preventRecalls,
                                Guid? questionId = null, string comment = null, Guid patientId = default(Guid), Guid? externalId = null,
                                bool localPrescriptionIsHead = false, bool userIsLibansvarlig = false, bool linkAsDelivery = false, bool isRegisteringAsLibAnsvarlig = false, bool inVibLinking = false, bool keepPrescriptionTypeOnDischarge = false, bool undoRemoved = false);

        LinkOperationInfo LinkVibItemsInSamstemming(Guid localVibItemId, Guid remoteVibItemId, VibItem matchedVibItem,
                                           Guid patientId, bool localIsHead, bool preventRecalls, bool updateToReg,
                                           IList<Guid?> listOfLibsInM25 = null, bool isRegisteringAsLibAnsvarlig = false);
        VibItem LinkRemoteAsHeadInVibForCommonLibId(VibItem remoteVibItem);
        /// <summary>
        /// undoRemoved defaults to false here, as it does on LinkToVibItem.
        /// </summary>
        VibItem LinkRemoteItemsAutomatically(
            Guid patientId,
            Guid headItemId,
            Guid vibItemId,
            Guid? externalId,
            bool userIsLibAnsvarlig, bool undoRemoved = false);
    }
}
