/*
 * Declares two operations on a PatientItem: one returns DischargeHandlingResult items from a
 * LookupResponse, and the other is void and takes M96 VibItems, M25 SamstemmingItems and such
 * results.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Samstemming
{
    public interface IHandleDischargePrescriptions
    {
        List<DischargeHandlingResult> HandlePatientDischargeRevised(LookupResponse result, PatientItem patient);
        void HandleChangedAndStoppedPrescriptionsNotLocallyKnown(PatientItem patient, List<VibItem> m96VibItems, List<SamstemmingItem> m25Items, List<DischargeHandlingResult> notLocallyKnownItems);
    }
}
