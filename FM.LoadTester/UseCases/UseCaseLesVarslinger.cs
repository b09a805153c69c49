/*
 * Use case that times one server call: reading the warnings of a patient taken from the patient
 * test data. Initialize loads that data and must come before Run.
 */
using FM.Common.ClientServerApi;
using FM.LoadTester.TestData;

namespace FM.LoadTester.UseCases
{
    /// <summary>
    /// Use case that reads a patient's warnings (varslinger).
    /// </summary>
    internal class UseCaseLesVarslinger : IUseCase
    {
        public const string Name = "LesVarslinger";

        private readonly IWcfWarningService warningService;
        private readonly IPatientTestData patientTestData;

        public UseCaseLesVarslinger(IWcfWarningService warningService, IPatientTestData patientTestData)
        {
            this.warningService = warningService;
            this.patientTestData = patientTestData;
        }

        public void Run()
        {
            // The patient is not loaded first, unlike in the open-patient use case, so the timing
            // covers the warning call alone.
            warningService.GetWarningsForPatient(patientTestData.GetPatient().Id);
        }

        public string UsecaseName
        {
            get { return Name; }
        }

        public void Initialize()
        {
            patientTestData.Initalize();
        }
    }
}
