/*
 * Replays opening a patient as three server calls in a row: the patient record, its pending
 * actions and its warnings. All three use one patient id from the patient test data, which
 * Initialize must load before Run is called.
 */
using FM.Common.ClientServerApi;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Replays opening a patient: the patient, its pending actions and its warnings are loaded.
    /// </summary>
    public class StartPasientOperation : IStartPasientOperation
    {
        private readonly IWcfPatientService patientService;
        private readonly IWcfWarningService warningService;
        private readonly IPatientTestData patientTestData;

        public StartPasientOperation(IWcfPatientService patientService, IWcfWarningService warningService, IPatientTestData patientTestData)
        {
            this.patientService = patientService;
            this.warningService = warningService;
            this.patientTestData = patientTestData;
        }

        public void Initialize()
        {
            patientTestData.Initalize();
        }

        public void Run()
        {
            // The id is read once and reused, so the three calls are sure to concern the same
            // patient, whatever GetPatient returns on each call.
            var patientId = patientTestData.GetPatient().Id;
            patientService.GetPatient(patientId);
            patientService.GetPatientPendingActions(patientId);
            warningService.GetWarningsForPatient(patientId);
        }
    }
}
