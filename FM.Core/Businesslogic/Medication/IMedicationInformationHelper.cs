/*
 * Updates a ReseptDokLegemiddel's medication information with FEST data and returns the result.
 */
using FM.Common.DataModel.M1.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface IMedicationInformationHelper
    {
        ReseptDokLegemiddel UpdateMedicationInformationWithFestData(ReseptDokLegemiddel delivery);
    }
}
