/*
 * Declares three entry points that return a LookupResponse for a patient, each from a different
 * source: an M911 reply with an on-hold M95 item, a FinnLegemidlerResponse, or an M25Item with
 * external VibItems. A fourth entry point handles async M25 messages.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M25.V2013_10_08;
using FM.Core.Businesslogic.ReseptFormidler;
using MsgHead = FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Interface for processing samstemming, should handle kj, rf and sync and async messages.
    /// </summary>
    public interface IProcessSamstemming
    {
        LookupResponse ProcessWithM912(MsgHead m911Response, M95ResponseOnHoldItem m95Response, Guid patientId, bool isRegisteringAsLibResponsible, User currentUser, string m911MsgId, bool isAutomaticLookup, IList<string> referenceNumbers);
        LookupResponse ProcessWithKjernejournalResponse(FinnLegemidlerResponse kjResponse, Guid patientId, bool isAutomaticLookup, bool kjLookupOnly);
        LookupResponse ProcessWithExternalPrescriptions(M25Item m25, IList<VibItem> externalItems, PatientItem patient,
            bool fromKj, bool isAutomaticLookup, bool isRegisteringAsLibResponsible);
        /// <summary>
        /// Returns a Tuple that pairs a VibItemInfoBase list with a bool, while the other three
        /// calls return a LookupResponse.
        /// </summary>
        Tuple<List<VibItemInfoBase>, bool> ProcessAsyncM25(MsgHead message, PatientItem patient, M25MessageType messageType);
    }
}
