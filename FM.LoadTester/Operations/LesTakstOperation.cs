/*
 * Replays reading one patient's rates for the current day. Initialize loads the patient test data,
 * and each Run asks the rate service for the rates of whichever patient that data hands out.
 */
using FM.Common.ClientServerApi;
using FM.Common.Framework;
using FM.LoadTester.TestData;

namespace FM.LoadTester.Operations
{
    /// <summary>
    /// Replays reading a patient's rates (takster) for today.
    /// </summary>
    public class LesTakstOperation : ILesTakstOperation
    {
        private readonly IWcfRateService rateService;
        private readonly IPatientTestData patientTestData;
        private readonly IClock clock;

        public LesTakstOperation(IWcfRateService rateService, IPatientTestData patientTestData, IClock clock)
        {
            this.rateService = rateService;
            this.patientTestData = patientTestData;
            this.clock = clock;
        }

        public void Initialize()
        {
            patientTestData.Initalize();
        }

        public void Run()
        {
            // The day is clock.Today rather than the system date, so it follows whatever IClock
            // the container supplies.
            rateService.GetRatesForPatientAndDay(patientTestData.GetPatient().Id, clock.Today);
        }
    }
}
