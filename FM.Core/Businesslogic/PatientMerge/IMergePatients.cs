/*
 * Merges two Pasient records given as primary and secondary with an ansvarligLegeHprId, or merges
 * from merge file text returning a string; isEpjMerged defaults to false.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Businesslogic.PatientMerge
{
    public interface IMergePatients
    {
        PatientMergeResultInfo Merge(Pasient primary, Pasient secondary, string ansvarligLegeHprId, bool isEpjMerged = false);
        string Merge(string patientMergeFileContents, bool isEpjMerged = false);
    }
}
