/*
 * Parses the text of a patient merge file into a list of PatientMerge entries.
 */
using System.Collections.Generic;

namespace FM.Core.Businesslogic.PatientMerge
{
    public interface IPatientMergeFileReader
    {
        IList<PatientMerge> ParsePatientMergeFile(string patientMergeFileContents);
    }
}
