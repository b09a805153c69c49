/*
 * Compares address data from an M912 and an M25Item with a PatientItem and updates the patient.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.M912.V2018_07_01;

namespace FM.Core.Businesslogic.MultidoseHandlers
{
    public interface ICompareAndUpdatePatientAddresses
    {
        void CompareAndUpdate(M912 m912, M25Item m25, PatientItem patient);
    }
}
