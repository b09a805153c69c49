/*
 * For each run, takes a patient from the patient test data and sends that patient's XML to the
 * patient service as an update from EPJ. It then asks the VIB service for that patient's active,
 * future-stopped and pending-recall VIB item info. Initialize only forwards to the test data's
 * Initalize, and Run draws its patient from that same test data.
 */
using FM.Common.ClientServerApi;

namespace FM.LoadTester.Operations
{
    public class LesVarerIBrukOperationOperation : ILesVarerIBrukOperation
    {
        private readonly IWcfPatientService patientService;
        private readonly TestData.IPatientTestData patientTestData;
        private readonly IWcfVibService vibService;

        /// <summary>
        /// Initializes a new instance of the <see cref="LesVarerIBrukOperationOperation"/> class.
        /// </summary>
        /// <param name="patientService">The patient service.</param>
        /// <param name="patientTestData">The patient test data.</param>
        /// <param name="vibService">The VIB service.</param>
        public LesVarerIBrukOperationOperation(IWcfPatientService patientService, TestData.IPatientTestData patientTestData, IWcfVibService vibService)
        {
            this.patientService = patientService;
            this.patientTestData = patientTestData;
            this.vibService = vibService;
        }

        public void Initialize()
        {
            this.patientTestData.Initalize();
        }

        public void Run()
        {
            var patient = this.patientTestData.GetPatient();
            var epjPatientXml = patient.Patient.Untyped;

            // The typed patient's Untyped form is sent rather than the wrapper object, with false
            // as the second argument; the VIB load below reuses the Id of the same patient.
            this.patientService.UpdatePatientFromEpj(epjPatientXml, false);

            this.vibService.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient(patient.Id);
        }


    }
}
