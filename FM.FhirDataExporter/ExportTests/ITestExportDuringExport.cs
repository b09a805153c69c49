/*
 * Declares checks that run while an export is in progress. One check reports whether the command
 * timeout holds. The others each take a patient id and return an integer coverage result for cave
 * item ids, active M1 documents, M2 ids or treatment ids. The types for these checks come from the
 * export schema namespace imported statically.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FM.FhirDataExporter.ExportLogic;
using static dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13.PasientExport;

namespace FM.FhirDataExporter.ExportTests
{
    public interface ITestExportDuringExport
    {
        void StarTests();

        Task<bool> TestCommandTimeout();

        Task<int> TestCaveItemIdCoverage(Guid patientId, HashSet<Guid> caveItemIdSet);

        Task<int> TestActiveM1DocumentCoverage(Guid patientId, TwoIdList<ExportPatientMessage> twoIdList);

        Task<int> TestM2IdCoverage(Guid patientId, HelfoSoknaderLocalType helfoApplicationItems);

        Task<int> TestTreatmentIdCoverage(Guid patientId, BehandlingerLocalType treatmentItems);
    }
}
