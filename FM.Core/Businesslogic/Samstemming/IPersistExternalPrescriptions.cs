/*
 * Declares storage calls for external data about a patient: a void one for VibItems tagged with a
 * CodedString source, two that return PersistM25Result, one that returns VibItems from an M96
 * MsgHead, and one that returns a SamstemmingItem for a single external item.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;
using System.Collections.Generic;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IPersistExternalPrescriptions
    {
        void PersistExternalPrescriptions(PatientLimitedInfo patient, List<VibItem> externalVibItems, IList<VibItemInfoBase> allVibItemsFromExternalSource, CodedString source);
        PersistM25Result FetchPrescriptionsFromM25(M25Item m25, PatientItem patient, IList<VibItem> vibItemsFromRf, bool fromKj);
        /// <summary>
        /// m25 is typed object, so the compiler accepts any message type for it.
        /// </summary>
        PersistM25Result PersistM25Message(PatientItem patient, object m25, IList<VibItem> vibItemsFromRf, bool isAsync, bool fromKj, bool isRegisteringAsLibansvarlig, MsgHead m25MsgHead, bool m25WasNeverProcessedBefore, IList<EnkeltoppforingLIB> stoppedList, bool persistStopInfo, DateTime? m25Date);
        List<VibItem> PersistM96Message(MsgHead m96, PatientItem patient);
        SamstemmingItem PersistSingleExternalItemIfNeeded(SamstemmingItem externalItem, List<Guid> treatmentExternalIdResets, PatientLimitedInfo patientLimitedInfo, DateTime? lastKnownM96Query);
    }
}
