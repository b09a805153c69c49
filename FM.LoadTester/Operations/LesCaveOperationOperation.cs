using FM.Common.ClientServerApi;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Replays reading a patient's CAVE: the patient is loaded and the names of its CAVE entries
    /// are fetched for display.
    /// </summary>
    public class LesCaveOperationOperation : ILesCaveOperation
    {
        private readonly IWcfPatientService patientService;
        private readonly IWcfCaveService caveService;
        private readonly IPatientTestData patientTestData;

        public LesCaveOperationOperation(IWcfPatientService patientService, IWcfCaveService caveService, IPatientTestData patientTestData)
        {
            this.patientService = patientService;
            this.caveService = caveService;
            this.patientTestData = patientTestData;
        }

        public void Initialize()
        {
            patientTestData.Initalize();
        }

        public void Run()
        {
            var patient = patientService.GetPatient(patientTestData.GetPatient().Id);
            caveService.GetCaveItemNames(patient.CaveInfo, 3, string.Empty, string.Empty, false);
        }
    }
}
