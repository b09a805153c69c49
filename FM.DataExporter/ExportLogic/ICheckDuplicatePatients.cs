/*
 * Contract that returns a list of strings for duplicate patient ids found.
 */
using System.Collections.Generic;

namespace FM.DataExporter.ExportLogic
{
    public interface ICheckDuplicatePatients
    {
        List<string> CheckForDuplicatePatientIds();
    }
}
