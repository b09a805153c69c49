/*
 * Declares asynchronous checks over exported data: a command-timeout check yields a bool, and each
 * coverage check takes a patient id and that patient's exported items and yields an int.
 */
using FM.FhirDataExporter.ExportLogic;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using FM.DataExporter.ExportLogic;
using dordetor.xmlstds.eresept.forskrivningsmodul.export._2019_11_13;


namespace FM.DataExporter.ExportTests
{
    public interface ITestExportDuringExport
    {
        void StarTests();
        /// <summary>
        /// This returns a pass or fail flag rather than a count like the coverage checks.
        /// </summary>
        Task<bool> TestCommandTimeout();
        Task<int> TestCaveItemIdCoverage(Guid patientId, HashSet<Guid> caveItemIdSet);
        /// <summary>
        /// The items arrive in a TwoIdList of ExportPatientMessage rather than a set of ids.
        /// </summary>
        Task<int> TestActiveM1DocumentCoverage(Guid patientId, TwoIdList<ExportPatientMessage> twoIdList);
        Task<int> TestM2IdCoverage(Guid patientId, PasientExport.HelfoSoknaderLocalType helfoApplicationItems);
        Task<int> TestTreatmentIdCoverage(Guid patientId, PasientExport.BehandlingerLocalType treatmentItems);

    }
}
